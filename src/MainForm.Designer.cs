namespace SatChannelListEditor
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The events are static, so a disposed form would otherwise stay subscribed.
                SatChannelListEditor.Configuration.LanguageSettingChanged -= Configuration_LanguageSettingChanged;
                SatChannelListEditor.Configuration.ReceiverSelectedChanged -= Configuration_ReceiverSelectedChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_MenuStrip = new System.Windows.Forms.MenuStrip();
            this.m_FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FileToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FileToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_DownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_UploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FileToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_PageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PrintPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FileToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_LanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ReceiverProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MainControl = new SatChannelListEditor.MainControl();
            this.m_MenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_MenuStrip
            // 
            this.m_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_FileToolStripMenuItem,
            this.m_OptionsToolStripMenuItem,
            this.m_HelpToolStripMenuItem});
            this.m_MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.m_MenuStrip.Name = "m_MenuStrip";
            this.m_MenuStrip.Size = new System.Drawing.Size(984, 24);
            this.m_MenuStrip.TabIndex = 0;
            // 
            // m_FileToolStripMenuItem
            // 
            this.m_FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_NewToolStripMenuItem,
            this.m_OpenToolStripMenuItem,
            this.m_SaveToolStripMenuItem,
            this.m_SaveAsToolStripMenuItem,
            this.m_FileToolStripSeparator1,
            this.m_ImportToolStripMenuItem,
            this.m_FileToolStripSeparator2,
            this.m_DownloadToolStripMenuItem,
            this.m_UploadToolStripMenuItem,
            this.m_FileToolStripSeparator3,
            this.m_PageSetupToolStripMenuItem,
            this.m_PrintPreviewToolStripMenuItem,
            this.m_PrintToolStripMenuItem,
            this.m_FileToolStripSeparator4,
            this.m_ExitToolStripMenuItem});
            this.m_FileToolStripMenuItem.Name = "m_FileToolStripMenuItem";
            // 
            // m_NewToolStripMenuItem
            // 
            this.m_NewToolStripMenuItem.Name = "m_NewToolStripMenuItem";
            this.m_NewToolStripMenuItem.Click += new System.EventHandler(this.m_NewToolStripMenuItem_Click);
            // 
            // m_OpenToolStripMenuItem
            // 
            this.m_OpenToolStripMenuItem.Name = "m_OpenToolStripMenuItem";
            this.m_OpenToolStripMenuItem.Click += new System.EventHandler(this.m_OpenToolStripMenuItem_Click);
            // 
            // m_SaveToolStripMenuItem
            // 
            this.m_SaveToolStripMenuItem.Name = "m_SaveToolStripMenuItem";
            this.m_SaveToolStripMenuItem.Click += new System.EventHandler(this.m_SaveToolStripMenuItem_Click);
            // 
            // m_SaveAsToolStripMenuItem
            // 
            this.m_SaveAsToolStripMenuItem.Name = "m_SaveAsToolStripMenuItem";
            this.m_SaveAsToolStripMenuItem.Click += new System.EventHandler(this.m_SaveAsToolStripMenuItem_Click);
            // 
            // m_FileToolStripSeparator1
            // 
            this.m_FileToolStripSeparator1.Name = "m_FileToolStripSeparator1";
            // 
            // m_ImportToolStripMenuItem
            // 
            this.m_ImportToolStripMenuItem.Name = "m_ImportToolStripMenuItem";
            this.m_ImportToolStripMenuItem.Click += new System.EventHandler(this.m_ImportToolStripMenuItem_Click);
            // 
            // m_FileToolStripSeparator2
            // 
            this.m_FileToolStripSeparator2.Name = "m_FileToolStripSeparator2";
            // 
            // m_DownloadToolStripMenuItem
            // 
            this.m_DownloadToolStripMenuItem.Name = "m_DownloadToolStripMenuItem";
            this.m_DownloadToolStripMenuItem.Click += new System.EventHandler(this.m_DownloadToolStripMenuItem_Click);
            // 
            // m_UploadToolStripMenuItem
            // 
            this.m_UploadToolStripMenuItem.Name = "m_UploadToolStripMenuItem";
            this.m_UploadToolStripMenuItem.Click += new System.EventHandler(this.m_UploadToolStripMenuItem_Click);
            // 
            // m_FileToolStripSeparator3
            // 
            this.m_FileToolStripSeparator3.Name = "m_FileToolStripSeparator3";
            // 
            // m_PageSetupToolStripMenuItem
            // 
            this.m_PageSetupToolStripMenuItem.Name = "m_PageSetupToolStripMenuItem";
            this.m_PageSetupToolStripMenuItem.Click += new System.EventHandler(this.m_PageSetupToolStripMenuItem_Click);
            // 
            // m_PrintPreviewToolStripMenuItem
            // 
            this.m_PrintPreviewToolStripMenuItem.Name = "m_PrintPreviewToolStripMenuItem";
            this.m_PrintPreviewToolStripMenuItem.Click += new System.EventHandler(this.m_PrintPreviewToolStripMenuItem_Click);
            // 
            // m_PrintToolStripMenuItem
            // 
            this.m_PrintToolStripMenuItem.Name = "m_PrintToolStripMenuItem";
            this.m_PrintToolStripMenuItem.Click += new System.EventHandler(this.m_PrintToolStripMenuItem_Click);
            // 
            // m_FileToolStripSeparator4
            // 
            this.m_FileToolStripSeparator4.Name = "m_FileToolStripSeparator4";
            // 
            // m_ExitToolStripMenuItem
            // 
            this.m_ExitToolStripMenuItem.Name = "m_ExitToolStripMenuItem";
            this.m_ExitToolStripMenuItem.Click += new System.EventHandler(this.m_ExitToolStripMenuItem_Click);
            // 
            // m_OptionsToolStripMenuItem
            // 
            this.m_OptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_SettingsToolStripMenuItem,
            this.m_LanguageToolStripMenuItem,
            this.m_ReceiverProfileToolStripMenuItem});
            this.m_OptionsToolStripMenuItem.Name = "m_OptionsToolStripMenuItem";
            // 
            // m_SettingsToolStripMenuItem
            // 
            this.m_SettingsToolStripMenuItem.Name = "m_SettingsToolStripMenuItem";
            this.m_SettingsToolStripMenuItem.Click += new System.EventHandler(this.m_SettingsToolStripMenuItem_Click);
            // 
            // m_LanguageToolStripMenuItem
            // 
            this.m_LanguageToolStripMenuItem.Name = "m_LanguageToolStripMenuItem";
            this.m_LanguageToolStripMenuItem.Click += new System.EventHandler(this.m_LanguageToolStripMenuItem_Click);
            // 
            // m_ReceiverProfileToolStripMenuItem
            // 
            this.m_ReceiverProfileToolStripMenuItem.Name = "m_ReceiverProfileToolStripMenuItem";
            // 
            // m_HelpToolStripMenuItem
            // 
            this.m_HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_AboutToolStripMenuItem});
            this.m_HelpToolStripMenuItem.Name = "m_HelpToolStripMenuItem";
            // 
            // m_AboutToolStripMenuItem
            // 
            this.m_AboutToolStripMenuItem.Name = "m_AboutToolStripMenuItem";
            this.m_AboutToolStripMenuItem.Click += new System.EventHandler(this.m_AboutToolStripMenuItem_Click);
            // 
            // m_MainControl
            // 
            this.m_MainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_MainControl.Location = new System.Drawing.Point(0, 24);
            this.m_MainControl.Name = "m_MainControl";
            this.m_MainControl.Size = new System.Drawing.Size(984, 638);
            this.m_MainControl.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.m_MainControl);
            this.Controls.Add(this.m_MenuStrip);
            this.MainMenuStrip = this.m_MenuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.m_MenuStrip.ResumeLayout(false);
            this.m_MenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip m_MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_NewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_SaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_SaveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator m_FileToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_ImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator m_FileToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_DownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_UploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator m_FileToolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem m_PageSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_PrintPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_PrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator m_FileToolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem m_ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_OptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_SettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_LanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ReceiverProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_AboutToolStripMenuItem;
        private MainControl m_MainControl;
    }
}
