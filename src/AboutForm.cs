/*
 * Sets the dialog title and labels from resources and the running assembly's version when
 * constructed; OK closes the form, and clicking the credits link starts the link label's text as a
 * process.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            // Must run first, because it creates the labels assigned below.
            InitializeComponent();

            this.Text = Properties.Resources.About + " " + Properties.Resources.ApplicationName;

            m_ApplicationNameLabel.Text = Properties.Resources.ApplicationName + " by Sample Author";
            m_AssemblyVersionLabel.Text = "V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            m_TranslationCreditsLabel.Text = Properties.Resources.TranslationCredits;
        }

        private void m_OKButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_FtpClientCreditsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string linkText = m_FtpClientCreditsLinkLabel.Text;
            if (linkText != null)
            {
                // Only text starting with "www" or "http" reaches Process.Start.
                if (linkText.StartsWith("www") || linkText.StartsWith("http"))
                {
                    Process.Start( linkText );
                }
            }
        }
    }
}
