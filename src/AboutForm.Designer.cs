namespace SatChannelListEditor
{
    partial class AboutForm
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
            this.m_AssemblyVersionLabel = new System.Windows.Forms.Label();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_ApplicationNameLabel = new System.Windows.Forms.Label();
            this.m_TranslationCreditsLabel = new System.Windows.Forms.Label();
            this.m_FtpClientCreditsLabel = new System.Windows.Forms.Label();
            this.m_FtpClientCreditsLinkLabel = new System.Windows.Forms.LinkLabel();
            this.m_VersionGroupBox = new System.Windows.Forms.GroupBox();
            this.m_CreditsGroupBox = new System.Windows.Forms.GroupBox();
            this.m_VersionGroupBox.SuspendLayout();
            this.m_CreditsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_AssemblyVersionLabel
            // 
            this.m_AssemblyVersionLabel.Location = new System.Drawing.Point(6, 45);
            this.m_AssemblyVersionLabel.Name = "m_AssemblyVersionLabel";
            this.m_AssemblyVersionLabel.Size = new System.Drawing.Size(209, 13);
            this.m_AssemblyVersionLabel.TabIndex = 0;
            this.m_AssemblyVersionLabel.Text = "V";
            // 
            // m_OKButton
            // 
            this.m_OKButton.Location = new System.Drawing.Point(94, 219);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(53, 23);
            this.m_OKButton.TabIndex = 1;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
            // 
            // m_ApplicationNameLabel
            // 
            this.m_ApplicationNameLabel.Location = new System.Drawing.Point(6, 25);
            this.m_ApplicationNameLabel.Name = "m_ApplicationNameLabel";
            this.m_ApplicationNameLabel.Size = new System.Drawing.Size(209, 13);
            this.m_ApplicationNameLabel.TabIndex = 2;
            this.m_ApplicationNameLabel.Text = "AppName";
            // 
            // m_TranslationCreditsLabel
            // 
            this.m_TranslationCreditsLabel.Location = new System.Drawing.Point(6, 25);
            this.m_TranslationCreditsLabel.Name = "m_TranslationCreditsLabel";
            this.m_TranslationCreditsLabel.Size = new System.Drawing.Size(209, 23);
            this.m_TranslationCreditsLabel.TabIndex = 4;
            this.m_TranslationCreditsLabel.Text = "Translation Credits";
            // 
            // m_FtpClientCreditsLabel
            // 
            this.m_FtpClientCreditsLabel.Location = new System.Drawing.Point(6, 59);
            this.m_FtpClientCreditsLabel.Name = "m_FtpClientCreditsLabel";
            this.m_FtpClientCreditsLabel.Size = new System.Drawing.Size(209, 29);
            this.m_FtpClientCreditsLabel.TabIndex = 5;
            this.m_FtpClientCreditsLabel.Text = "This software uses the \"Alex FTPS Client\"\r\nwhich is available at\r\n";
            // 
            // m_FtpClientCreditsLinkLabel
            // 
            this.m_FtpClientCreditsLinkLabel.Location = new System.Drawing.Point(6, 88);
            this.m_FtpClientCreditsLinkLabel.Name = "m_FtpClientCreditsLinkLabel";
            this.m_FtpClientCreditsLinkLabel.Size = new System.Drawing.Size(210, 20);
            this.m_FtpClientCreditsLinkLabel.TabIndex = 6;
            this.m_FtpClientCreditsLinkLabel.TabStop = true;
            this.m_FtpClientCreditsLinkLabel.Text = "http://ftps.codeplex.com/";
            this.m_FtpClientCreditsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_FtpClientCreditsLinkLabel_LinkClicked);
            // 
            // m_VersionGroupBox
            // 
            this.m_VersionGroupBox.Controls.Add(this.m_ApplicationNameLabel);
            this.m_VersionGroupBox.Controls.Add(this.m_AssemblyVersionLabel);
            this.m_VersionGroupBox.Location = new System.Drawing.Point(12, 12);
            this.m_VersionGroupBox.Name = "m_VersionGroupBox";
            this.m_VersionGroupBox.Size = new System.Drawing.Size(222, 74);
            this.m_VersionGroupBox.TabIndex = 7;
            this.m_VersionGroupBox.TabStop = false;
            this.m_VersionGroupBox.Text = "Version";
            // 
            // m_CreditsGroupBox
            // 
            this.m_CreditsGroupBox.Controls.Add(this.m_TranslationCreditsLabel);
            this.m_CreditsGroupBox.Controls.Add(this.m_FtpClientCreditsLabel);
            this.m_CreditsGroupBox.Controls.Add(this.m_FtpClientCreditsLinkLabel);
            this.m_CreditsGroupBox.Location = new System.Drawing.Point(12, 92);
            this.m_CreditsGroupBox.Name = "m_CreditsGroupBox";
            this.m_CreditsGroupBox.Size = new System.Drawing.Size(222, 121);
            this.m_CreditsGroupBox.TabIndex = 8;
            this.m_CreditsGroupBox.TabStop = false;
            this.m_CreditsGroupBox.Text = "Credits";
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 255);
            this.Controls.Add(this.m_CreditsGroupBox);
            this.Controls.Add(this.m_VersionGroupBox);
            this.Controls.Add(this.m_OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AboutForm";
            this.m_VersionGroupBox.ResumeLayout(false);
            this.m_CreditsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_AssemblyVersionLabel;
        private System.Windows.Forms.Button m_OKButton;
        private System.Windows.Forms.Label m_ApplicationNameLabel;
        private System.Windows.Forms.Label m_TranslationCreditsLabel;
        private System.Windows.Forms.Label m_FtpClientCreditsLabel;
        private System.Windows.Forms.LinkLabel m_FtpClientCreditsLinkLabel;
        private System.Windows.Forms.GroupBox m_VersionGroupBox;
        private System.Windows.Forms.GroupBox m_CreditsGroupBox;
    }
}
