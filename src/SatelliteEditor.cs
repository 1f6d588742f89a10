using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    /// <summary>
    /// This form enables the user to change the settings of a satellite.
    /// This is a generic class which is used for all receiver types.
    /// </summary>
    #region Class SatelliteEditor

    public class SatelliteEditor : System.Windows.Forms.Form
    {
        // The channel list
        private ChannelList m_ChannelList = null;

        // The channel list views
        private ListView m_SatellitesListView = null;
        private ListView m_TranspondersListView = null;
        private ListView m_TVListView = null;
        private ListView m_RadioListView = null;

        // The Satellite related members
        private ListViewItem m_SatelliteItem = null;
        private Satellite m_Satellite = null;

        // Create new or change existing satellite
        bool m_bCreateNewSatellite = false;

        // Controls
        private System.Windows.Forms.Button m_OKButton;
        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.GroupBox m_SatelliteGroupBox;
        private System.Windows.Forms.TextBox m_LongitudeTextBox;
        private System.Windows.Forms.TextBox m_NameTextBox;
        private System.Windows.Forms.Label m_LongitudeLabel;
        private System.Windows.Forms.Label m_NameLabel;
        private ErrorProvider m_ErrorProvider;
        private TextBox m_BandTextBox;
        private Label m_BandLabel;
        private System.ComponentModel.IContainer components;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteEditor"/> class for new satellites.
        /// </summary>
        /// <param name="channelList">The channel list object.</param>
        /// <param name="satellitesListView">The ListView instance.</param>
        public SatelliteEditor(ChannelList channelList, ListView satellitesListView)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Translate controls
            //
            InitLanguageTexts();

            //
            // Remember members
            //
            m_ChannelList = channelList;
            // The edit constructor chains to this one and then clears the flag, so the flag must
            // stay set here for the new-satellite case.
            m_SatellitesListView = satellitesListView;
            m_bCreateNewSatellite = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteEditor"/> class for existing satellites.
        /// </summary>
        /// <param name="channelList">The channel list object.</param>
        /// <param name="satellite">The satellite object.</param>
        /// <param name="satelliteItem">The ListView item object of the selected satellite.</param>
        /// <param name="satellitesListView">The ListView instance for satellites.</param>
        /// <param name="transpondersListView">The ListView instance for transponders.</param>
        /// <param name="tvListView">The ListView object for TV.</param>
        /// <param name="radioListView">The ListView object for radio.</param>
        public SatelliteEditor(ChannelList channelList, Satellite satellite,
            ListViewItem satelliteItem,
            ListView satellitesListView,
            ListView transpondersListView,
            ListView tvListView,
            ListView radioListView)
            :
            this(channelList, satellitesListView)
        {
            // Indicate that an existing satellite should be changed
            m_bCreateNewSatellite = false;

            //
            // Remember members
            //
            m_Satellite = satellite;
            // These views are set only by this constructor. ChangeExistingSatellite relies on
            // them, so it may run only for an existing satellite.
            m_SatelliteItem = satelliteItem;
            m_TranspondersListView = transpondersListView;
            m_TVListView = tvListView;
            m_RadioListView = radioListView;

            //
            // Show the current satellite properties
            //
            m_NameTextBox.Text = m_Satellite.Name;
            // This runs after the chained constructor has called InitializeComponent, so the text
            // boxes already exist.
            m_LongitudeTextBox.Text = m_Satellite.Longitude.ToString();
            m_BandTextBox.Text = m_Satellite.Band;
        }
        #endregion

        /// <summary>
        /// Init fixed texts for localization.
        /// </summary>
        private void InitLanguageTexts()
        {
            // Form
            Text = Properties.Resources.SatelliteEditorTitle;

            // Groupox
            m_SatelliteGroupBox.Text = Properties.Resources.Satellite;

            // Label
            m_NameLabel.Text = Properties.Resources.Name;
            m_LongitudeLabel.Text = Properties.Resources.Position;
            m_BandLabel.Text = Properties.Resources.Band;

            // Buttons
            m_OKButton.Text = Properties.Resources.OK;
            m_CancelButton.Text = Properties.Resources.Cancel;

        }

        /// <summary>
        /// Init the error for the specified text box (with common error text).
        /// </summary>
        /// <param name="textBox">The text box to mark.</param>
        private void SetErrorProviderForTextBox(TextBox textBox)
        {
            // Set error provider.
            textBox.Select(0, textBox.Text.Length);
            // The whole text is selected first, so the user can type over the bad value at once.
            m_ErrorProvider.SetError(textBox, Properties.Resources.ErrorProviderValidValue);
        }

        /// <summary>
        /// Init the error for the specified text box (with specific error text).
        /// </summary>
        /// <param name="textBox">The text box to mark.</param>
        /// <param name="strErrorProviderText">The error message to display.</param>
        private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
        {
            // Set error provider.
            textBox.Select(0, textBox.Text.Length);
            m_ErrorProvider.SetError(textBox, strErrorProviderText);
        }

        /// <summary>
        /// Reset the error provider for the specified control.
        /// </summary>
        /// <param name="textBox">The text box to reset.</param>
        private void ResetErrorProviderForTextBox(TextBox textBox)
        {
            // Reset error provider.
            m_ErrorProvider.SetError(textBox, string.Empty);
        }

        /// <summary>
        /// Validates the user input.
        /// </summary>
        /// <returns><b>true</b> in case the user input is valid; <b>false</b> otherwise</returns>
        private bool ValidateUserInput()
        {
            //
            // Name
            //
            string strName = m_NameTextBox.Text;

            //
            // Longitude
            //
            string strLongitude = m_LongitudeTextBox.Text;
            // Only the longitude is checked for form; name and band may be empty. It must parse as
            // a whole number, so "19.2" is rejected.
            int iLongitude;
            if (!Int32.TryParse(strLongitude, out iLongitude))
            {
                //
                // No valid number -> error!
                //
                SetErrorProviderForTextBox(m_LongitudeTextBox);
                return false;
            }

            //
            // Band

            string strBand = m_BandTextBox.Text;

            //
            // Check whether the satellite already exists
            //
            foreach (Satellite satellite in m_ChannelList.Satellites)
            {
                // A duplicate needs name, longitude and band to be equal. "Astra" at 192 and
                // "Astra" at 130 may therefore coexist.
                if (satellite.Name == strName && satellite.Longitude == iLongitude && satellite.Band == strBand)
                {
                    // When editing, a match with the satellite itself is allowed, so saving
                    // without any change passes.
                    if (m_bCreateNewSatellite)
                    {
                        //
                        // Satellite already exists -> error
                        //
                        SetErrorProviderForTextBox(m_NameTextBox, Properties.Resources.SatelliteAlreadyExists);
                        return false;
                    }
                    else if (satellite != m_Satellite)
                    {
                        //
                        // We've found a different satellite with the same name
                        // -> error
                        //
                        SetErrorProviderForTextBox(m_NameTextBox, Properties.Resources.SatelliteAlreadyExists);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds a new satellite.
        /// </summary>
        private void AddNewSatellite()
        {
            //
            // Find the first unused index
            //
            int iIndex = -1;
            // Takes the lowest free index from 1 to 99. With indexes 1, 2 and 4 in use, the new
            // satellite gets 3. Index 0 and values of 100 or more are never chosen.
            for (int i = 1; i < 100; i++)
            {
                bool bIndexFound = false;
                foreach (Satellite satellite in m_ChannelList.Satellites)
                {
                    if (i == satellite.Index)
                    {
                        bIndexFound = true;
                    }
                }

                if (!bIndexFound)
                {
                    iIndex = i;
                    break;
                }
            }

            // If 1 to 99 are all in use, nothing is added; the OK handler closes the dialog either
            // way.
            if (iIndex != -1)
            {
                //
                // Name
                //
                string strName = m_NameTextBox.Text;
                
                //
                // Longitude
                //
                string strLongitude = m_LongitudeTextBox.Text;
                int iLongitude;
                // The result is ignored because ValidateUserInput has already accepted this text
                // in the same click.
                Int32.TryParse(strLongitude, out iLongitude);
                
                //
                // Band
                //
                string strBand = m_BandTextBox.Text;

                //
                // Create the new satellite and add it to the channel list
                //
                Satellite satellite = CreateSatellite(iIndex, strName, iLongitude, strBand);

                m_ChannelList.Satellites.Add(satellite);

                //
                // Add it also to the ListView
                //
                ListViewItem listViewItem = satellite.ToListViewItem();

                m_SatellitesListView.Items.Add(listViewItem);

                //
                // Select new item
                //
                foreach (ListViewItem item in m_SatellitesListView.Items) { item.Selected = false; }
                // All other items were deselected on the line above, so the new satellite becomes
                // the only selection and is scrolled into view.
                listViewItem.Selected = true;
                listViewItem.EnsureVisible();
            }
        }

        /// <summary>
        /// Creates a new satellite; receivers with their own satellite type override this.
        /// </summary>
        protected virtual Satellite CreateSatellite(int iIndex, string strName, int iLongitude, string strBand)
        {
            return new Satellite(iIndex, strName, iLongitude, strBand);
        }

        /// <summary>
        /// Changes an existing satellite.
        /// </summary>
        private void ChangeExistingSatellite()
        {
            //
            // Name

            bool bNameHasChanged = false;
            // Each field is compared with the current value; the satellite and the dependent items
            // are touched only if at least one field differs.
            string strName = m_NameTextBox.Text;
            if (m_Satellite.Name != strName)
            {
                bNameHasChanged = true;
            }

            //
            // Longitude

            bool bLongitudeHasChanged = false;
            string strLongitude = m_LongitudeTextBox.Text;
            int iLongitude;
            // This text was validated in the same click, so the parse succeeds here.
            Int32.TryParse(strLongitude, out iLongitude);
            if (m_Satellite.Longitude != iLongitude)
            {
                bLongitudeHasChanged = true;
            }

            //
            // Band

            bool bBandHasChanged = false;
            string strBand = m_BandTextBox.Text;
            if (m_Satellite.Band != strBand)
            {
                bBandHasChanged = true;
            }

            //
            // Update the satellite only if anything has changed
            //
            if (bNameHasChanged || bLongitudeHasChanged || bBandHasChanged)
            {
                //
                // Update the satellite object
                //
                m_Satellite.Name = strName;
                // The shared Satellite object is changed in place, so every transponder and
                // channel that refers to it sees the new values at once.
                m_Satellite.Longitude = iLongitude;
                m_Satellite.Band = strBand;

                //
                // Update the ListViewItem
                //
                m_Satellite.UpdateSatelliteListViewItem(m_SatelliteItem);

                //
                // Select hour glass
                //
                Cursor.Current = Cursors.WaitCursor;

                //
                // Update the ListViewItems of all available transponders
                //
                foreach (ListViewItem listViewItem in m_TranspondersListView.Items)
                {
                    // Every transponder item is refreshed, not only those of this satellite. Items
                    // whose Tag is not a Transponder are skipped.
                    Transponder transponder = listViewItem.Tag as Transponder;
                    if (transponder != null)
                    {
                        transponder.UpdateTransponderListViewItem(listViewItem);
                    }
                }

                //
                // Update the satellite infos for all channels
                //
                foreach (Channel channel in m_ChannelList.TVChannels)
                {
                    // Channels store their own satellite name and position, so these are copied
                    // explicitly. A band change alone copies nothing but still refreshes the item.
                    if (channel.ParentTransponder != null &&
                        channel.ParentTransponder.ParentSatellite != null &&
                        channel.ParentTransponder.ParentSatellite == m_Satellite)
                    {
                        // We've got a hit
                        if (bNameHasChanged)
                        {
                            channel.Satellite = m_Satellite.Name;
                        }
                        if (bLongitudeHasChanged)
                        {
                            channel.Position = m_Satellite.Longitude;
                        }
                        channel.UpdateChannelListViewItem(null);
                    }
                }
                // Update the satellite infos for all channels
                foreach (Channel channel in m_ChannelList.RadioChannels)
                {
                    if (channel.ParentTransponder != null &&
                        channel.ParentTransponder.ParentSatellite != null &&
                        channel.ParentTransponder.ParentSatellite == m_Satellite)
                    {
                        // We've got a hit
                        if (bNameHasChanged)
                        {
                            channel.Satellite = m_Satellite.Name;
                        }
                        if (bLongitudeHasChanged)
                        {
                            channel.Position = m_Satellite.Longitude;
                        }
                        channel.UpdateChannelListViewItem(null);
                    }
                }

                //
                // Select standard cursor
                //
                Cursor.Current = Cursors.Default;
            }
        }
        #region Control event handler
        /// <summary>
        /// Changes go straight into the shared channel list and list views; nothing is handed back
        /// to the caller. If validation fails, the dialog stays open with the error mark shown.
        /// </summary>
        private void m_OKButton_Click(object sender, System.EventArgs e)
        {
            // Validate the user input
            if (!ValidateUserInput())
            {
                // Validation failed -> do nothing
                return;
            }

            // Decide whether we have to add a new satellite or changing an existing one
            if (m_bCreateNewSatellite)
            {
                // Add a new satellite
                AddNewSatellite();
            }
            else
            {
                // Change an existing satellite
                ChangeExistingSatellite();
            }

            // Close the form
            Close();
        }

        /// <summary>
        /// Closes without touching the channel list. Escape does the same, because this button is
        /// the form's CancelButton.
        /// </summary>
        private void m_CancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_SatelliteGroupBox = new System.Windows.Forms.GroupBox();
            this.m_BandLabel = new System.Windows.Forms.Label();
            this.m_BandTextBox = new System.Windows.Forms.TextBox();
            this.m_LongitudeLabel = new System.Windows.Forms.Label();
            this.m_NameLabel = new System.Windows.Forms.Label();
            this.m_LongitudeTextBox = new System.Windows.Forms.TextBox();
            this.m_NameTextBox = new System.Windows.Forms.TextBox();
            this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_SatelliteGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_OKButton
            // 
            this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_OKButton.Location = new System.Drawing.Point(12, 156);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 0;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(205, 156);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 1;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
            // 
            // m_SatelliteGroupBox
            // 
            this.m_SatelliteGroupBox.Controls.Add(this.m_BandLabel);
            this.m_SatelliteGroupBox.Controls.Add(this.m_BandTextBox);
            this.m_SatelliteGroupBox.Controls.Add(this.m_LongitudeLabel);
            this.m_SatelliteGroupBox.Controls.Add(this.m_NameLabel);
            this.m_SatelliteGroupBox.Controls.Add(this.m_LongitudeTextBox);
            this.m_SatelliteGroupBox.Controls.Add(this.m_NameTextBox);
            this.m_SatelliteGroupBox.Location = new System.Drawing.Point(12, 16);
            this.m_SatelliteGroupBox.Name = "m_SatelliteGroupBox";
            this.m_SatelliteGroupBox.Size = new System.Drawing.Size(268, 128);
            this.m_SatelliteGroupBox.TabIndex = 2;
            this.m_SatelliteGroupBox.TabStop = false;
            this.m_SatelliteGroupBox.Text = "Satellite";
            // 
            // m_BandLabel
            // 
            this.m_BandLabel.Location = new System.Drawing.Point(16, 94);
            this.m_BandLabel.Name = "m_BandLabel";
            this.m_BandLabel.Size = new System.Drawing.Size(75, 13);
            this.m_BandLabel.TabIndex = 5;
            this.m_BandLabel.Text = "Band";
            // 
            // m_BandTextBox
            // 
            this.m_BandTextBox.Location = new System.Drawing.Point(97, 91);
            this.m_BandTextBox.Name = "m_BandTextBox";
            this.m_BandTextBox.Size = new System.Drawing.Size(152, 20);
            this.m_BandTextBox.TabIndex = 4;
            // 
            // m_LongitudeLabel
            // 
            this.m_LongitudeLabel.Location = new System.Drawing.Point(16, 61);
            this.m_LongitudeLabel.Name = "m_LongitudeLabel";
            this.m_LongitudeLabel.Size = new System.Drawing.Size(75, 13);
            this.m_LongitudeLabel.TabIndex = 3;
            this.m_LongitudeLabel.Text = "Longitude";
            // 
            // m_NameLabel
            // 
            this.m_NameLabel.Location = new System.Drawing.Point(16, 28);
            this.m_NameLabel.Name = "m_NameLabel";
            this.m_NameLabel.Size = new System.Drawing.Size(75, 13);
            this.m_NameLabel.TabIndex = 2;
            this.m_NameLabel.Text = "Name";
            // 
            // m_LongitudeTextBox
            // 
            this.m_LongitudeTextBox.Location = new System.Drawing.Point(97, 58);
            this.m_LongitudeTextBox.Name = "m_LongitudeTextBox";
            this.m_LongitudeTextBox.Size = new System.Drawing.Size(152, 20);
            this.m_LongitudeTextBox.TabIndex = 1;
            // 
            // m_NameTextBox
            // 
            this.m_NameTextBox.Location = new System.Drawing.Point(97, 25);
            this.m_NameTextBox.Name = "m_NameTextBox";
            this.m_NameTextBox.Size = new System.Drawing.Size(152, 20);
            this.m_NameTextBox.TabIndex = 0;
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // SatelliteEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(292, 191);
            this.Controls.Add(this.m_SatelliteGroupBox);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SatelliteEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Satellite";
            this.m_SatelliteGroupBox.ResumeLayout(false);
            this.m_SatelliteGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

    #endregion
}
