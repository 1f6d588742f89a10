/*
 * A dialog that lists the TV and radio channels it is given, one number-and-name row per channel,
 * in two list views. InitializeComponent creates the controls, InitLanguageTexts then adds two
 * localized columns to each view, and rows with two values are added to match them. The OK button
 * closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
    public class ChannelsOnTransponderDialog : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private ListView m_ListViewTV;
        private ListView m_ListViewRadio;
        private Button m_OKButton;

        public ChannelsOnTransponderDialog(List<Channel> tvChannels, List<Channel> radioChannels)
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the list views do not exist until
            // then.
            InitLanguageTexts();

            foreach (Channel channel in tvChannels)
            {
                ListViewItem item = new ListViewItem(new string[] { channel.DisplayIndex, channel.DisplayName });
                m_ListViewTV.Items.Add(item);
            }

            foreach (Channel channel in radioChannels)
            {
                ListViewItem item = new ListViewItem(new string[] { channel.DisplayIndex, channel.DisplayName });
                m_ListViewRadio.Items.Add(item);
            }

            m_ListViewTV.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            m_ListViewRadio.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void InitLanguageTexts()
        {
            m_ListViewTV.Columns.Add(Resources.Number);
            m_ListViewTV.Columns.Add(Resources.Name);
            m_ListViewRadio.Columns.Add(Resources.Number);
            m_ListViewRadio.Columns.Add(Resources.Name);
        }

        /// <summary>
        /// The button also carries DialogResult.OK.
        /// </summary>
        private void m_OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The component container is disposed only on an explicit dispose, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio list is anchored on all four sides, so it takes up any extra height when the
        /// form is resized, while the TV list keeps its height.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            m_ListViewTV = new System.Windows.Forms.ListView();
            m_ListViewRadio = new System.Windows.Forms.ListView();
            m_OKButton = new System.Windows.Forms.Button();
            SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "TV:";

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 210);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Radio:";
            
            this.m_ListViewTV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.m_ListViewTV.FullRowSelect = true;
            this.m_ListViewTV.Location = new System.Drawing.Point(15, 25);
            this.m_ListViewTV.Name = "m_ListViewTV";
            this.m_ListViewTV.Size = new System.Drawing.Size(284, 182);
            this.m_ListViewTV.TabIndex = 2;
            this.m_ListViewTV.UseCompatibleStateImageBehavior = false;
            this.m_ListViewTV.View = System.Windows.Forms.View.Details;

            this.m_ListViewRadio.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.m_ListViewRadio.FullRowSelect = true;
            this.m_ListViewRadio.Location = new System.Drawing.Point(15, 226);
            this.m_ListViewRadio.Name = "m_ListViewRadio";
            this.m_ListViewRadio.Size = new System.Drawing.Size(284, 182);
            this.m_ListViewRadio.TabIndex = 3;
            this.m_ListViewRadio.UseCompatibleStateImageBehavior = false;
            this.m_ListViewRadio.View = System.Windows.Forms.View.Details;

            this.m_OKButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OKButton.Location = new System.Drawing.Point(113, 414);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 4;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);

            this.AcceptButton = this.m_OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(317, 446);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_ListViewRadio);
            this.Controls.Add(this.m_ListViewTV);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelsOnTransponderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
