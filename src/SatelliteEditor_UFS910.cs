/*
 * Dialog that either creates a new UFS910 satellite in the channel list or edits an existing one's
 * name, LO1, LO2 and band-switch frequency. The short constructor sets up create mode, and the
 * long one chains to it, switches to edit mode and fills the text boxes from the satellite. OK
 * runs ValidateUserInput, then AddNewSatellite or ChangeExistingSatellite, and then closes. A
 * failed check keeps the dialog open with an error icon on the first bad field. In edit mode the
 * new values are written into the satellite object, and then the satellite row, the transponder
 * rows and the items of TV and radio channels under that satellite are refreshed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class SatelliteEditor_UFS910 : Form
    {
        private ChannelList m_ChannelList;
        private ListView m_SatellitesListView;
        /// <summary>
        /// This and the next two views are only assigned by the editing constructor, so they stay
        /// null in create mode.
        /// </summary>
        private ListView m_TranspondersListView;
        private ListView m_TVListView;
        private ListView m_RadioListView;
        /// <summary>
        /// Row in m_SatellitesListView that shows m_Satellite, refreshed after an edit; null in
        /// create mode.
        /// </summary>
        private ListViewItem m_SatelliteItem;
        private Satellite_UFS910 m_Satellite;
        /// <summary>
        /// True from the short constructor, false once the editing constructor runs; it picks the
        /// OK path and relaxes the duplicate check.
        /// </summary>
        private bool m_bCreateNewSatellite;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_OKButton;
        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.GroupBox m_SatelliteGroupBox;
        private System.Windows.Forms.TextBox m_NameTextBox;
        private System.Windows.Forms.Label m_NameLabel;
        private System.Windows.Forms.ErrorProvider m_ErrorProvider;
        private System.Windows.Forms.Label m_BandSwitchFreqLabel;
        private System.Windows.Forms.Label m_LO2FrequencyLabel;
        private System.Windows.Forms.Label m_LO1FrequencyLabel;
        private System.Windows.Forms.TextBox m_BandSwitchFreqTextBox;
        private System.Windows.Forms.TextBox m_LO2FrequencyTextBox;
        private System.Windows.Forms.TextBox m_LO1FrequencyTextBox;

        public SatelliteEditor_UFS910(ChannelList channelList, ListView satellitesListView)
        {
            // Must run before InitLanguageTexts and before any text box is filled, because those
            // steps write to controls created here.
            InitializeComponent();

            InitLanguageTexts();

            m_ChannelList = channelList;
            m_SatellitesListView = satellitesListView;

            m_bCreateNewSatellite = true;
        }

        public SatelliteEditor_UFS910(ChannelList channelList, Satellite_UFS910 satellite, ListViewItem satelliteItem, ListView satellitesListView,
                                      ListView transpondersListView, ListView tvListView, ListView radioListView)
            : this(channelList, satellitesListView)
        {
            // Overrides the true set by the chained constructor, which runs first.
            m_bCreateNewSatellite = false;

            m_Satellite = satellite;
            m_SatelliteItem = satelliteItem;

            m_TranspondersListView = transpondersListView;
            m_TVListView = tvListView;
            m_RadioListView = radioListView;

            m_NameTextBox.Text = m_Satellite.Name;
            m_LO1FrequencyTextBox.Text = satellite.LO1Frequency.ToString();
            m_LO2FrequencyTextBox.Text = satellite.LO2Frequency.ToString();
            m_BandSwitchFreqTextBox.Text = satellite.BandSwitchFrequency.ToString();
        }

        /// <summary>
        /// Replaces the designer's fixed English captions with localized resource strings.
        /// </summary>
        private void InitLanguageTexts()
        {
            this.Text = Properties.Resources.SatelliteEditorTitle;
            m_SatelliteGroupBox.Text = Properties.Resources.Satellite;
            m_NameLabel.Text = Properties.Resources.Name;
            m_LO1FrequencyLabel.Text = Properties.Resources.LO1Frequency;
            m_LO2FrequencyLabel.Text = Properties.Resources.LO2Frequency;
            m_BandSwitchFreqLabel.Text = Properties.Resources.BandSwitchFrequency;
            m_OKButton.Text = Properties.Resources.OK;
            m_CancelButton.Text = Properties.Resources.Cancel;
        }

        /// <summary>
        /// Selects the whole text so the user can type over the bad value, and shows the generic
        /// invalid-value message.
        /// </summary>
        private void SetErrorProviderForTextBox(TextBox textBox)
        {
            textBox.Select(0, textBox.Text.Length);
            m_ErrorProvider.SetError(textBox, Properties.Resources.ErrorProviderValidValue);
        }

        private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
        {
            textBox.Select(0, textBox.Text.Length);
            m_ErrorProvider.SetError(textBox, strErrorProviderText);
        }

        /// <summary>
        /// An empty string clears the error icon for that control.
        /// </summary>
        private void ResetErrorProviderForTextBox(TextBox textBox)
        {
            m_ErrorProvider.SetError(textBox, string.Empty);
        }

        /// <summary>
        /// The number fields are checked in the order LO1, LO2, band switch, and the first failure
        /// returns at once, so only one field is flagged per click. The name is only checked as
        /// part of the duplicate test.
        /// </summary>
        private bool ValidateUserInput()
        {
            string strName = m_NameTextBox.Text;
            string strLO1 = m_LO1FrequencyTextBox.Text;
            int iLO1 = 0;
            // Rejects empty text, non-digits and values outside the Int32 range.
            if (!Int32.TryParse(strLO1, out iLO1))
            {
                SetErrorProviderForTextBox(m_LO1FrequencyTextBox);
                return false;
            }

            string strLO2 = m_LO2FrequencyTextBox.Text;
            int iLO2 = 0;
            if (!Int32.TryParse(strLO2, out iLO2))
            {
                SetErrorProviderForTextBox(m_LO2FrequencyTextBox);
                return false;
            }

            string strBSFreq = m_BandSwitchFreqTextBox.Text;
            int iBSFreq = 0;
            if (!Int32.TryParse(strBSFreq, out iBSFreq))
            {
                SetErrorProviderForTextBox(m_BandSwitchFreqTextBox);
                return false;
            }
            //name already exists: Satellites with same name but another LO, will not prevent adding!
            foreach (Satellite satellite in m_ChannelList.Satellites)
            {
                // Relies on every entry in Satellites being a Satellite_UFS910; for any other type
                // the as-cast yields null.
                Satellite_UFS910 satellite_ufs910 = satellite as Satellite_UFS910;
                if (satellite_ufs910.Name == strName && 
                    satellite_ufs910.LO1Frequency == iLO1 && satellite_ufs910.LO2Frequency == iLO2 &&
                    satellite_ufs910.BandSwitchFrequency == iBSFreq)
                {
                    if (m_bCreateNewSatellite)
                    {
                        SetErrorProviderForTextBox(m_NameTextBox, Properties.Resources.SatelliteAlreadyExists);
                        return false;
                    }
                    else
                    {
                        // A reference comparison, so in edit mode matching the satellite being
                        // edited is allowed, and saving unchanged values passes.
                        if (satellite_ufs910 != m_Satellite)
                        {
                            SetErrorProviderForTextBox(m_NameTextBox, Properties.Resources.SatelliteAlreadyExists);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Takes the lowest free index from 1 to 99. For example, with indices 1, 2 and 4 in use, i
        /// = 3 is the first unused value.
        /// </summary>
        private void AddNewSatellite()
        {
            int iIndex = -1;

            for (int i = 1; i < 100; i++ )
            {
                bool bIndexAlreadyUsed = false;
                foreach (Satellite satellite in m_ChannelList.Satellites)
                {
                    if (i == satellite.Index)
                    {
                        bIndexAlreadyUsed = true;
                    }
                }

                if (!bIndexAlreadyUsed)
                {
                    iIndex = i;
                    break;
                }
            }

            // If all of 1 to 99 are taken, nothing is added, yet the caller still closes the
            // dialog.
            if (iIndex != -1)
            {
                string strName = m_NameTextBox.Text;

                string strLO1 = m_LO1FrequencyTextBox.Text;
                int iLO1 = 0;
                // The parse result is not checked here, because ValidateUserInput has already
                // parsed this same text successfully.
                Int32.TryParse(strLO1, out iLO1);

                string strLO2 = m_LO2FrequencyTextBox.Text;
                int iLO2 = 0;
                Int32.TryParse(strLO2, out iLO2);

                string strBSFreq = m_BandSwitchFreqTextBox.Text;
                int iBSFreq = 0;
                Int32.TryParse(strBSFreq, out iBSFreq);

                Satellite_UFS910 satellite = new Satellite_UFS910(iIndex, strName, iLO1, iLO2, iBSFreq, 0, 0);
                m_ChannelList.Satellites.Add(satellite);

                ListViewItem satelliteItem = satellite.ToListViewItem();
                m_SatellitesListView.Items.Add(satelliteItem);
                // Clears every selection so that only the new row ends up selected and scrolled
                // into view.
                foreach (ListViewItem item in m_SatellitesListView.Items)
                {
                    item.Selected = false;
                }
                satelliteItem.Selected = true;
                satelliteItem.EnsureVisible();
            }
        }

        /// <summary>
        /// Compares each field with the satellite and, only if at least one differs, writes all
        /// four values back before refreshing the dependent list items.
        /// </summary>
        private void ChangeExistingSatellite()
        {
            bool bSatelliteChanged = false;
            //Name
            string strName = m_NameTextBox.Text;
            if (m_Satellite.Name != strName)
            {
                bSatelliteChanged = true;
            }
            //LO1
            bool bLO1Changed = false;
            string strLO1 = m_LO1FrequencyTextBox.Text;
            int iLO1 = 0;
            Int32.TryParse(strLO1, out iLO1);
            if (m_Satellite.LO1Frequency != iLO1)
            {
                bLO1Changed = true;
            }
            //LO2
            bool bLO2Changed = false;
            string strLO2 = m_LO2FrequencyTextBox.Text;
            int iLO2 = 0;
            Int32.TryParse(strLO2, out iLO2);
            if (m_Satellite.LO2Frequency != iLO2)
            {
                bLO2Changed = true;
            }
            //Band Switch
            bool bBSFreqChanged = false;
            string strBSFreq = m_BandSwitchFreqTextBox.Text;
            int iBSFreq = 0;
            Int32.TryParse(strBSFreq, out iBSFreq);
            if (m_Satellite.BandSwitchFrequency != iBSFreq)
            {
                bBSFreqChanged = true;
            }

            // When nothing changed, no object or list item is touched.
            if (bSatelliteChanged || bLO1Changed || bLO2Changed || bBSFreqChanged)
            {
                m_Satellite.Name = strName;
                m_Satellite.LO1Frequency = iLO1;
                m_Satellite.LO2Frequency = iLO2;
                m_Satellite.BandSwitchFrequency = iBSFreq;
                m_Satellite.UpdateSatelliteListViewItem(m_SatelliteItem);

                // The wait cursor covers the loops below, which can walk the whole transponder and
                // channel lists.
                Cursor.Current = Cursors.WaitCursor;

                //Update ChannelList UFS910-Version: m_Satellite can now hold multiple LO/BandSwitch combos under one <name>! 
                //Update the transponders even if name is the same, due to new LO/BS combo!
              
                foreach (ListViewItem transponderItem in m_TranspondersListView.Items)
                {
                    // Rows whose Tag is not a Transponder_UFS910 are skipped. Every matching row
                    // is refreshed, whichever satellite it belongs to.
                    Transponder_UFS910 transponder_ufs910 = transponderItem.Tag as Transponder_UFS910;      //Tag contains the object
                    
                   if (transponder_ufs910 != null)
                    {
                        transponder_ufs910.UpdateTransponderListViewItem(transponderItem);
                    }
                }
                foreach (Channel tvChannel in m_ChannelList.TVChannels)
                {
                    // Channels are linked to this satellite by reference through their parent
                    // transponder, so a renamed satellite still matches.
                    if (tvChannel.ParentTransponder != null && tvChannel.ParentTransponder.ParentSatellite != null
                        && tvChannel.ParentTransponder.ParentSatellite == m_Satellite)
                    {
                        // The channel's copy of the satellite name is rewritten only when the name
                        // changed. Its list item is refreshed for any change.
                        if (bSatelliteChanged)
                        {
                            tvChannel.Satellite = m_Satellite.Name;
                        }
                        tvChannel.UpdateChannelListViewItem(null);
                    }
                }
                foreach (Channel radioChannel in m_ChannelList.RadioChannels)
                {
                    // Same matching and refresh as for TV channels above.
                    if (radioChannel.ParentTransponder != null && radioChannel.ParentTransponder.ParentSatellite != null
                        && radioChannel.ParentTransponder.ParentSatellite == m_Satellite)
                    {
                        if (bSatelliteChanged)
                        {
                            radioChannel.Satellite = m_Satellite.Name;
                        }
                        radioChannel.UpdateChannelListViewItem(null);
                    }
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Validation must come first. Both save paths read the text boxes with unchecked TryParse
        /// and depend on it having passed.
        /// </summary>
        private void m_OKButton_Click(object sender, EventArgs e)
        {
            if (!ValidateUserInput())
            {
                return;
            }

            if (m_bCreateNewSatellite)
            {
                AddNewSatellite();
            }
            else
            {
                ChangeExistingSatellite();
            }

            // Reached after either save path, including an add that found no free index.
            Close();
        }

        private void m_CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// components owns the ErrorProvider, which was created with this.components, so it is
        /// disposed here.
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
        /// Designer layout. The captions set here are overwritten by InitLanguageTexts.
        /// CancelButton maps Esc to m_CancelButton, and the ErrorProvider is attached to this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_SatelliteGroupBox = new System.Windows.Forms.GroupBox();
            this.m_BandSwitchFreqLabel = new System.Windows.Forms.Label();
            this.m_LO2FrequencyLabel = new System.Windows.Forms.Label();
            this.m_LO1FrequencyLabel = new System.Windows.Forms.Label();
            this.m_BandSwitchFreqTextBox = new System.Windows.Forms.TextBox();
            this.m_LO2FrequencyTextBox = new System.Windows.Forms.TextBox();
            this.m_LO1FrequencyTextBox = new System.Windows.Forms.TextBox();
            this.m_NameLabel = new System.Windows.Forms.Label();
            this.m_NameTextBox = new System.Windows.Forms.TextBox();
            this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_SatelliteGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_OKButton
            // 
            this.m_OKButton.Location = new System.Drawing.Point(12, 169);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 0;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(205, 169);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 1;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
            // 
            // m_SatelliteGroupBox
            // 
            this.m_SatelliteGroupBox.Controls.Add(this.m_BandSwitchFreqLabel);
            this.m_SatelliteGroupBox.Controls.Add(this.m_LO2FrequencyLabel);
            this.m_SatelliteGroupBox.Controls.Add(this.m_LO1FrequencyLabel);
            this.m_SatelliteGroupBox.Controls.Add(this.m_BandSwitchFreqTextBox);
            this.m_SatelliteGroupBox.Controls.Add(this.m_LO2FrequencyTextBox);
            this.m_SatelliteGroupBox.Controls.Add(this.m_LO1FrequencyTextBox);
            this.m_SatelliteGroupBox.Controls.Add(this.m_NameLabel);
            this.m_SatelliteGroupBox.Controls.Add(this.m_NameTextBox);
            this.m_SatelliteGroupBox.Location = new System.Drawing.Point(12, 16);
            this.m_SatelliteGroupBox.Name = "m_SatelliteGroupBox";
            this.m_SatelliteGroupBox.Size = new System.Drawing.Size(268, 138);
            this.m_SatelliteGroupBox.TabIndex = 2;
            this.m_SatelliteGroupBox.TabStop = false;
            this.m_SatelliteGroupBox.Text = "Satellite";
            // 
            // m_BandSwitchFreqLabel
            // 
            this.m_BandSwitchFreqLabel.Location = new System.Drawing.Point(16, 106);
            this.m_BandSwitchFreqLabel.Name = "m_BandSwitchFreqLabel";
            this.m_BandSwitchFreqLabel.Size = new System.Drawing.Size(127, 29);
            this.m_BandSwitchFreqLabel.TabIndex = 9;
            this.m_BandSwitchFreqLabel.Text = "BandSwitchFrequency";
            // 
            // m_LO2FrequencyLabel
            // 
            this.m_LO2FrequencyLabel.Location = new System.Drawing.Point(16, 80);
            this.m_LO2FrequencyLabel.Name = "m_LO2FrequencyLabel";
            this.m_LO2FrequencyLabel.Size = new System.Drawing.Size(127, 13);
            this.m_LO2FrequencyLabel.TabIndex = 8;
            this.m_LO2FrequencyLabel.Text = "LO2Frequency";
            // 
            // m_LO1FrequencyLabel
            // 
            this.m_LO1FrequencyLabel.Location = new System.Drawing.Point(16, 54);
            this.m_LO1FrequencyLabel.Name = "m_LO1FrequencyLabel";
            this.m_LO1FrequencyLabel.Size = new System.Drawing.Size(127, 13);
            this.m_LO1FrequencyLabel.TabIndex = 7;
            this.m_LO1FrequencyLabel.Text = "LO1Frequency";
            // 
            // m_BandSwitchFreqTextBox
            // 
            this.m_BandSwitchFreqTextBox.Location = new System.Drawing.Point(149, 103);
            this.m_BandSwitchFreqTextBox.Name = "m_BandSwitchFreqTextBox";
            this.m_BandSwitchFreqTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_BandSwitchFreqTextBox.TabIndex = 6;
            // 
            // m_LO2FrequencyTextBox
            // 
            this.m_LO2FrequencyTextBox.Location = new System.Drawing.Point(149, 77);
            this.m_LO2FrequencyTextBox.Name = "m_LO2FrequencyTextBox";
            this.m_LO2FrequencyTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_LO2FrequencyTextBox.TabIndex = 5;
            // 
            // m_LO1FrequencyTextBox
            // 
            this.m_LO1FrequencyTextBox.Location = new System.Drawing.Point(149, 51);
            this.m_LO1FrequencyTextBox.Name = "m_LO1FrequencyTextBox";
            this.m_LO1FrequencyTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_LO1FrequencyTextBox.TabIndex = 4;
            // 
            // m_NameLabel
            // 
            this.m_NameLabel.Location = new System.Drawing.Point(16, 28);
            this.m_NameLabel.Name = "m_NameLabel";
            this.m_NameLabel.Size = new System.Drawing.Size(127, 13);
            this.m_NameLabel.TabIndex = 2;
            this.m_NameLabel.Text = "Name";
            // 
            // m_NameTextBox
            // 
            this.m_NameTextBox.Location = new System.Drawing.Point(149, 25);
            this.m_NameTextBox.Name = "m_NameTextBox";
            this.m_NameTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_NameTextBox.TabIndex = 0;
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // SatelliteEditor_UFS910
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(292, 203);
            this.Controls.Add(this.m_SatelliteGroupBox);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SatelliteEditor_UFS910";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Satellite";
            this.m_SatelliteGroupBox.ResumeLayout(false);
            this.m_SatelliteGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
