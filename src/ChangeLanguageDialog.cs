/*
 * Lets the user pick one of the configuration's available cultures and stores the choice in the
 * shared Configuration object. The constructor fills the list box from AvailableCultures, then
 * replaces the designer's fixed captions with resource strings, then wires the button handlers. OK
 * writes Configuration.CurrentCulture only when a culture is selected and its LCID differs from
 * the current thread culture; Cancel leaves the configuration unchanged.
 */
using System;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class ChangeLanguageDialog : Form
    {
        #region Initialize Dialog

        /// <summary>
        /// Configuration passed in by the caller; the OK handler writes the chosen culture back
        /// into this same instance.
        /// </summary>
        Configuration m_Configuration;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.m_LanguagesListBox = new System.Windows.Forms.ListBox();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_LanguagesGroupBox = new System.Windows.Forms.GroupBox();
            this.m_LanguagesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LanguagesListBox
            // 
            this.m_LanguagesListBox.FormattingEnabled = true;
            this.m_LanguagesListBox.Location = new System.Drawing.Point(26, 19);
            this.m_LanguagesListBox.Name = "m_LanguagesListBox";
            this.m_LanguagesListBox.Size = new System.Drawing.Size(169, 160);
            this.m_LanguagesListBox.TabIndex = 0;
            // 
            // m_OKButton
            // 
            this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OKButton.Location = new System.Drawing.Point(13, 231);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 1;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(160, 231);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 2;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // m_LanguagesGroupBox
            // 
            this.m_LanguagesGroupBox.Controls.Add(this.m_LanguagesListBox);
            this.m_LanguagesGroupBox.Location = new System.Drawing.Point(15, 12);
            this.m_LanguagesGroupBox.Name = "m_LanguagesGroupBox";
            this.m_LanguagesGroupBox.Size = new System.Drawing.Size(220, 200);
            this.m_LanguagesGroupBox.TabIndex = 3;
            this.m_LanguagesGroupBox.TabStop = false;
            this.m_LanguagesGroupBox.Text = "Languages";
            // 
            // ChangeLanguageDialog
            // 
            this.AcceptButton = this.m_OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(254, 268);
            this.Controls.Add(this.m_LanguagesGroupBox);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeLanguageDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ChangeLanguageForm";
            this.m_LanguagesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ListBox m_LanguagesListBox;
        private System.Windows.Forms.Button m_OKButton;
        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.GroupBox m_LanguagesGroupBox;
        #endregion

        public ChangeLanguageDialog(Configuration config)
        {
            // Must run first, because the list box and buttons are null until the designer code
            // creates them.
            InitializeComponent();
			
			m_Configuration = config;

            foreach(string cn in m_Configuration.AvailableCultures.Keys)
            {
			    // The dictionary is looked up by key and its value is cast, so every value must be
			    // a CultureInfo or the cast throws.
			    System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)m_Configuration.AvailableCultures[cn];

                ListBoxItem item = new ListBoxItem(ci);
                this.m_LanguagesListBox.Items.Add(item);
            }

			// Runs after InitializeComponent so the resource texts replace the designer captions
			// such as "OK" and "ChangeLanguageForm".
			InitLanguageTexts();
			InitEvents();
        }

        private void InitLanguageTexts()
        {
            this.Text = Properties.Resources.ChangeLanguageDialogTitle;
            this.m_LanguagesGroupBox.Text = Properties.Resources.Languages;
            this.m_OKButton.Text = Properties.Resources.OK;
            this.m_CancelButton.Text = Properties.Resources.Cancel;
        }

        private void InitEvents()
        {
			m_OKButton.Click += new EventHandler(m_OKButton_Click);
			m_CancelButton.Click += new EventHandler(m_CancelButton_Click);
        }

		void m_OKButton_Click(object sender, EventArgs e)
		{
            if (m_LanguagesListBox.SelectedItem != null)
            {
                System.Globalization.CultureInfo newCI = ((ListBoxItem)m_LanguagesListBox.SelectedItem).Culture;

                if (newCI != null) 
                {
                    // Compares against the thread's culture, not the configuration's, so picking
                    // the language already in effect writes nothing.
                    if (newCI.LCID != System.Threading.Thread.CurrentThread.CurrentCulture.LCID)
                    {
                        m_Configuration.CurrentCulture = newCI;
                    }
                }
            }

			// Both buttons also carry a DialogResult, so the caller's ShowDialog still sees OK or
			// Cancel after this Close.
			Close();
		}

		void m_CancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region Helper Methods
        /// <summary>
        /// Wraps a culture so the list box, which shows each item's ToString, displays a readable
        /// language name.
        /// </summary>
        private class ListBoxItem
        {
            private System.Globalization.CultureInfo m_Ci;

            internal ListBoxItem(System.Globalization.CultureInfo ci)
            {
                this.m_Ci = ci;
            }
            internal System.Globalization.CultureInfo Culture
            {
                get { return m_Ci; }
            }
            public override string ToString()
            {
                     // A fresh en-US culture is built on each call just to compare LCIDs; en-US
                     // shows only its parent's native name, while any other culture also shows its
                     // parent's English name in parentheses.
                     if (this.m_Ci.LCID == (new System.Globalization.CultureInfo("en-US", false).LCID))
                {
                     return m_Ci.Parent.NativeName;
                }
                else
                {
                     return m_Ci.Parent.NativeName + " (" + m_Ci.Parent.EnglishName + ")";
                }
            }
        }
		#endregion
	}
}
