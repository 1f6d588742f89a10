/*
 * The constructor fills one row per channel from the two lists it is given, and the caller reads
 * ConfirmationResult once the dialog has closed. OK turns the radio button choice into
 * ApplyChangesToChannels or DeleteChannels, and Cancel sets DiscardAllChanges. Both buttons also
 * carry a DialogResult, so ShowDialog returns OK or Cancel to match. InitLanguageTexts runs after
 * InitializeComponent, because it sets texts on those controls and adds the list columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
    /// <summary>
    /// Asks what to do with the channels of a transponder that is being changed: take the new
    /// transponder values over into them, or delete them. Lists the TV and radio channels it is
    /// given. OK closes with DialogResult.OK, Cancel with DialogResult.Cancel.
    /// </summary>
    public class TransponderEditConfirmation : Form
    {
        #region Enums
        /// <summary>
        /// Closing through the title bar sets neither value in the handlers, so the result stays
        /// Undefined while ShowDialog returns Cancel.
        /// </summary>
        public enum Result
        {
            Undefined,
            ApplyChangesToChannels,
            DeleteChannels,
            DiscardAllChanges
        }
        #endregion

        private IContainer components;
        private Label m_TextLabel;
        private Label m_TVLabel;
        private Label m_RadioLabel;
        private ListView m_ListViewTV;
        private ListView m_ListViewRadio;
        private GroupBox m_GroupBox;
        private RadioButton m_ApplyChangesRadioButton;
        private RadioButton m_DeleteChannelsRadioButton;
        private Button m_OKButton;
        private Button m_CancelButton;

        /// <summary>
        /// Stays Undefined until OK or Cancel is pressed.
        /// </summary>
        private Result m_eResult = Result.Undefined;

        /// <summary>
        /// Only meaningful after ShowDialog has returned.
        /// </summary>
        public Result ConfirmationResult
        {
            get { return m_eResult; }
        }

        public TransponderEditConfirmation(List<Channel> tvChannels, List<Channel> radioChannels)
        {
            InitializeComponent();
            InitLanguageTexts();

            foreach (Channel channel in tvChannels)
            {
                // Sub-items are number, then name, the order of the columns added in
                // InitLanguageTexts.
                ListViewItem item = new ListViewItem(new string[] { channel.DisplayIndex, channel.DisplayName });
                m_ListViewTV.Items.Add(item);
            }

            foreach (Channel channel in radioChannels)
            {
                ListViewItem item = new ListViewItem(new string[] { channel.DisplayIndex, channel.DisplayName });
                m_ListViewRadio.Items.Add(item);
            }

            // Columns are resized after the rows are added, so the sizing uses the filled lists.
            m_ListViewTV.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            m_ListViewRadio.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void InitLanguageTexts()
        {
            Text = Resources.TransponderEditConfirmation_Title;
            m_TextLabel.Text = Resources.TransponderEditConfirmation_Text;
            m_TVLabel.Text = Resources.TV;
            m_RadioLabel.Text = Resources.Radio;
            m_GroupBox.Text = Resources.TransponderEditConfirmation_GroupBoxText;
            m_ApplyChangesRadioButton.Text = Resources.TransponderEditConfirmation_ApplyChangesToChannels;
            m_DeleteChannelsRadioButton.Text = Resources.TransponderEditConfirmation_DeleteChannels;
            m_OKButton.Text = Resources.OK;
            m_CancelButton.Text = Resources.Cancel;

            m_ListViewTV.Columns.Add(Resources.Number);
            m_ListViewTV.Columns.Add(Resources.Name);
            m_ListViewRadio.Columns.Add(Resources.Number);
            m_ListViewRadio.Columns.Add(Resources.Name);
        }

        private void m_OKButton_Click(object sender, EventArgs e)
        {
            // The group holds only two radio buttons and Apply is checked at first, so any state
            // other than Delete means Apply.
            if (m_DeleteChannelsRadioButton.Checked)
            {
                m_eResult = Result.DeleteChannels;
            }
            else
            {
                m_eResult = Result.ApplyChangesToChannels;
            }
            // The button's DialogResult makes ShowDialog return OK; m_eResult is set before
            // closing so the caller can read it.
            Close();
        }

        private void m_CancelButton_Click(object sender, EventArgs e)
        {
            // Escape triggers this handler as well, because this button is the form's
            // CancelButton.
            m_eResult = Result.DiscardAllChanges;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Apply is the checked option at first, and OK is the AcceptButton, so pressing Enter
        /// right away keeps the channels and applies the changes to them.
        /// </summary>
        private void InitializeComponent()
        {
            m_TextLabel = new System.Windows.Forms.Label();
            m_TVLabel = new System.Windows.Forms.Label();
            m_RadioLabel = new System.Windows.Forms.Label();
            m_ListViewTV = new System.Windows.Forms.ListView();
            m_ListViewRadio = new System.Windows.Forms.ListView();
            m_GroupBox = new System.Windows.Forms.GroupBox();
            m_ApplyChangesRadioButton = new System.Windows.Forms.RadioButton();
            m_DeleteChannelsRadioButton = new System.Windows.Forms.RadioButton();
            m_OKButton = new System.Windows.Forms.Button();
            m_CancelButton = new System.Windows.Forms.Button();
            m_GroupBox.SuspendLayout();
            SuspendLayout();

            this.m_TextLabel.Location = new System.Drawing.Point(12, 9);
            this.m_TextLabel.Name = "m_TextLabel";
            this.m_TextLabel.Size = new System.Drawing.Size(293, 39);
            this.m_TextLabel.TabIndex = 0;
            this.m_TextLabel.Text = "m_TextLabel";

            this.m_TVLabel.AutoSize = true;
            this.m_TVLabel.Location = new System.Drawing.Point(12, 52);
            this.m_TVLabel.Name = "m_TVLabel";
            this.m_TVLabel.Size = new System.Drawing.Size(24, 13);
            this.m_TVLabel.TabIndex = 1;
            this.m_TVLabel.Text = "TV";

            this.m_ListViewTV.FullRowSelect = true;
            this.m_ListViewTV.Location = new System.Drawing.Point(15, 68);
            this.m_ListViewTV.Name = "m_ListViewTV";
            this.m_ListViewTV.Size = new System.Drawing.Size(290, 120);
            this.m_ListViewTV.TabIndex = 2;
            this.m_ListViewTV.UseCompatibleStateImageBehavior = false;
            this.m_ListViewTV.View = System.Windows.Forms.View.Details;

            this.m_RadioLabel.AutoSize = true;
            this.m_RadioLabel.Location = new System.Drawing.Point(12, 192);
            this.m_RadioLabel.Name = "m_RadioLabel";
            this.m_RadioLabel.Size = new System.Drawing.Size(35, 13);
            this.m_RadioLabel.TabIndex = 3;
            this.m_RadioLabel.Text = "Radio";

            this.m_ListViewRadio.FullRowSelect = true;
            this.m_ListViewRadio.Location = new System.Drawing.Point(15, 208);
            this.m_ListViewRadio.Name = "m_ListViewRadio";
            this.m_ListViewRadio.Size = new System.Drawing.Size(290, 120);
            this.m_ListViewRadio.TabIndex = 4;
            this.m_ListViewRadio.UseCompatibleStateImageBehavior = false;
            this.m_ListViewRadio.View = System.Windows.Forms.View.Details;

            this.m_ApplyChangesRadioButton.AutoSize = true;
            this.m_ApplyChangesRadioButton.Checked = true;
            this.m_ApplyChangesRadioButton.Location = new System.Drawing.Point(15, 20);
            this.m_ApplyChangesRadioButton.Name = "m_ApplyChangesRadioButton";
            this.m_ApplyChangesRadioButton.Size = new System.Drawing.Size(150, 17);
            this.m_ApplyChangesRadioButton.TabIndex = 0;
            this.m_ApplyChangesRadioButton.TabStop = true;
            this.m_ApplyChangesRadioButton.UseVisualStyleBackColor = true;

            this.m_DeleteChannelsRadioButton.AutoSize = true;
            this.m_DeleteChannelsRadioButton.Location = new System.Drawing.Point(15, 43);
            this.m_DeleteChannelsRadioButton.Name = "m_DeleteChannelsRadioButton";
            this.m_DeleteChannelsRadioButton.Size = new System.Drawing.Size(150, 17);
            this.m_DeleteChannelsRadioButton.TabIndex = 1;
            this.m_DeleteChannelsRadioButton.UseVisualStyleBackColor = true;

            this.m_GroupBox.Controls.Add(this.m_ApplyChangesRadioButton);
            this.m_GroupBox.Controls.Add(this.m_DeleteChannelsRadioButton);
            this.m_GroupBox.Location = new System.Drawing.Point(15, 336);
            this.m_GroupBox.Name = "m_GroupBox";
            this.m_GroupBox.Size = new System.Drawing.Size(290, 70);
            this.m_GroupBox.TabIndex = 5;
            this.m_GroupBox.TabStop = false;

            this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OKButton.Location = new System.Drawing.Point(149, 415);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 6;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);

            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(230, 415);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 7;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);

            this.AcceptButton = this.m_OKButton;
            this.CancelButton = this.m_CancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 450);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_GroupBox);
            this.Controls.Add(this.m_ListViewRadio);
            this.Controls.Add(this.m_RadioLabel);
            this.Controls.Add(this.m_ListViewTV);
            this.Controls.Add(this.m_TVLabel);
            this.Controls.Add(this.m_TextLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransponderEditConfirmation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            m_GroupBox.ResumeLayout(false);
            m_GroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
