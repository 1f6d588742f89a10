using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    /// <summary>
    /// Common part of the satellite editors for name, position and (optionally) band:
    /// SatelliteEditor_UFS922 and SatelliteEditor_NeutrinoHD. A derived editor only chooses
    /// whether the band is shown and which satellite type a new satellite gets.
    /// </summary>
    #region Class SatelliteEditorBase

    public abstract class SatelliteEditorBase : System.Windows.Forms.Form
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
        /// Initializes the editor for a new satellite.
        /// </summary>
        /// <param name="channelList">The channel list object.</param>
        /// <param name="satellitesListView">The ListView instance.</param>
        /// <param name="bShowBand">Whether the band can be edited (it stays empty otherwise).</param>
        protected SatelliteEditorBase(ChannelList channelList, ListView satellitesListView, bool bShowBand)
        {
            InitializeComponent();
            InitLanguageTexts();

            if (!bShowBand)
            {
                // Hide the band row and shrink the form by its height
                m_BandLabel.Visible = false;
                m_BandTextBox.Visible = false;
                m_SatelliteGroupBox.Height -= 33;
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - 33);
            }

            m_ChannelList = channelList;
            m_SatellitesListView = satellitesListView;
            m_bCreateNewSatellite = true;
        }

        /// <summary>
        /// Switches the editor to an existing satellite. Called by the edit constructors of the
        /// derived editors after they chained to the new-satellite constructor.
        /// </summary>
        protected void InitExistingSatellite(Satellite satellite, ListViewItem satelliteItem,
            ListView transpondersListView, ListView tvListView, ListView radioListView)
        {
            // Indicate that an existing satellite should be changed
            m_bCreateNewSatellite = false;

            m_Satellite = satellite;
            m_SatelliteItem = satelliteItem;
            m_TranspondersListView = transpondersListView;
            m_TVListView = tvListView;
            m_RadioListView = radioListView;

            //
            // Show the current satellite properties
            //
            m_NameTextBox.Text = m_Satellite.Name;
            m_LongitudeTextBox.Text = m_Satellite.Longitude.ToString();
            m_BandTextBox.Text = m_Satellite.Band;
        }
        #endregion

        /// <summary>
        /// Creates a satellite of the receiver's type.
        /// </summary>
        protected abstract Satellite CreateSatellite(int iIndex, string strName, int iLongitude, string strBand);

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
        /// Marks the specified text box with an error text.
        /// </summary>
        /// <param name="textBox">The text box to mark.</param>
        /// <param name="strErrorProviderText">The error message to display.</param>
        private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
        {
            // The whole text is selected first, so the user can type over the bad value at once.
            textBox.Select(0, textBox.Text.Length);
            m_ErrorProvider.SetError(textBox, strErrorProviderText);
        }

        /// <summary>
        /// Validates the user input.
        /// </summary>
        /// <returns><b>true</b> in case the user input is valid; <b>false</b> otherwise</returns>
        private bool ValidateUserInput()
        {
            int iLongitude;
            if (!Int32.TryParse(m_LongitudeTextBox.Text, out iLongitude))
            {
                //
                // No valid number -> error!
                //
                SetErrorProviderForTextBox(m_LongitudeTextBox, Properties.Resources.ErrorProviderValidValue);
                return false;
            }

            //
            // Check whether the satellite already exists (a hidden band is always empty, as is
            // the band of every satellite of such a receiver)
            //
            foreach (Satellite satellite in m_ChannelList.Satellites)
            {
                if (satellite.Name == m_NameTextBox.Text && satellite.Longitude == iLongitude &&
                    satellite.Band == m_BandTextBox.Text && satellite != m_Satellite)
                {
                    //
                    // Satellite already exists -> error
                    //
                    SetErrorProviderForTextBox(m_NameTextBox, Properties.Resources.SatelliteAlreadyExists);
                    return false;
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
            // Find the first unused index from 1 to 99
            //
            int iIndex = -1;
            for (int i = 1; i < 100 && iIndex == -1; i++)
            {
                if (!m_ChannelList.Satellites.Exists(satellite => satellite.Index == i))
                {
                    iIndex = i;
                }
            }

            // If 1 to 99 are all in use, nothing is added; the dialog closes either way.
            if (iIndex != -1)
            {
                int iLongitude;
                Int32.TryParse(m_LongitudeTextBox.Text, out iLongitude);

                //
                // Create the new satellite and add it to the channel list
                //
                Satellite satellite = CreateSatellite(iIndex, m_NameTextBox.Text, iLongitude, m_BandTextBox.Text);

                m_ChannelList.Satellites.Add(satellite);

                //
                // Add it also to the ListView and select it as the only item
                //
                ListViewItem listViewItem = satellite.ToListViewItem();

                m_SatellitesListView.Items.Add(listViewItem);

                foreach (ListViewItem item in m_SatellitesListView.Items) { item.Selected = false; }
                listViewItem.Selected = true;
                listViewItem.EnsureVisible();
            }
        }

        /// <summary>
        /// Changes an existing satellite.
        /// </summary>
        private void ChangeExistingSatellite()
        {
            int iLongitude;
            Int32.TryParse(m_LongitudeTextBox.Text, out iLongitude);

            bool bNameHasChanged = m_Satellite.Name != m_NameTextBox.Text;
            bool bLongitudeHasChanged = m_Satellite.Longitude != iLongitude;
            bool bBandHasChanged = m_Satellite.Band != m_BandTextBox.Text;

            //
            // Update the satellite only if anything has changed
            //
            if (bNameHasChanged || bLongitudeHasChanged || bBandHasChanged)
            {
                //
                // Update the satellite object and its ListViewItem
                //
                m_Satellite.Name = m_NameTextBox.Text;
                m_Satellite.Longitude = iLongitude;
                m_Satellite.Band = m_BandTextBox.Text;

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
                    Transponder transponder = listViewItem.Tag as Transponder;
                    if (transponder != null)
                    {
                        transponder.UpdateTransponderListViewItem(listViewItem);
                    }
                }

                //
                // Update the satellite infos of all TV and radio channels on this satellite
                //
                List<Channel> channels = new List<Channel>(m_ChannelList.TVChannels);
                channels.AddRange(m_ChannelList.RadioChannels);
                foreach (Channel channel in channels)
                {
                    if (channel.ParentTransponder != null &&
                        channel.ParentTransponder.ParentSatellite == m_Satellite)
                    {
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
        /// Changes go straight into the shared channel list and list views. If validation fails,
        /// the dialog stays open with the error mark shown.
        /// </summary>
        private void m_OKButton_Click(object sender, System.EventArgs e)
        {
            // Validate the user input
            if (!ValidateUserInput())
            {
                return;
            }

            // Decide whether we have to add a new satellite or changing an existing one
            if (m_bCreateNewSatellite)
            {
                AddNewSatellite();
            }
            else
            {
                ChangeExistingSatellite();
            }

            // Close the form
            Close();
        }

        /// <summary>
        /// Closes without touching the channel list.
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
            this.m_ErrorProvider = new ErrorProvider(this.components) { BlinkStyle = ErrorBlinkStyle.AlwaysBlink, ContainerControl = this };

            this.m_NameLabel = new Label { Location = new Point(16, 28), Size = new Size(75, 13) };
            this.m_NameTextBox = new TextBox { Name = "m_NameTextBox", Location = new Point(97, 25), Size = new Size(152, 20), TabIndex = 0 };
            this.m_LongitudeLabel = new Label { Location = new Point(16, 61), Size = new Size(75, 13) };
            this.m_LongitudeTextBox = new TextBox { Name = "m_LongitudeTextBox", Location = new Point(97, 58), Size = new Size(152, 20), TabIndex = 1 };
            this.m_BandLabel = new Label { Location = new Point(16, 94), Size = new Size(75, 13) };
            this.m_BandTextBox = new TextBox { Name = "m_BandTextBox", Location = new Point(97, 91), Size = new Size(152, 20), TabIndex = 2 };

            this.m_SatelliteGroupBox = new GroupBox { Location = new Point(12, 16), Size = new Size(268, 128), TabIndex = 0, TabStop = false };
            this.m_SatelliteGroupBox.Controls.AddRange(new Control[] {
                this.m_NameLabel, this.m_NameTextBox, this.m_LongitudeLabel, this.m_LongitudeTextBox, this.m_BandLabel, this.m_BandTextBox });

            // OK closes the form itself after the input is accepted; Cancel closes it at once
            this.m_OKButton = new Button { Name = "m_OKButton", Location = new Point(12, 156), Size = new Size(75, 23), TabIndex = 1,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
            this.m_CancelButton = new Button { Location = new Point(205, 156), Size = new Size(75, 23), TabIndex = 2,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new Size(292, 191);
            this.Controls.AddRange(new Control[] { this.m_SatelliteGroupBox, this.m_OKButton, this.m_CancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        #endregion
    }

    #endregion
}
