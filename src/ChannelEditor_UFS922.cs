/*
 * Creates a new channel or edits an existing Channel_UFS922 of a ChannelList, showing its
 * satellite, transponder and channel settings. The parameterless constructor builds the controls,
 * localizes their texts and wires the two combo box handlers. The add constructor then maps each
 * satellite to its transponders, fills the combo boxes and loads default values; the edit
 * constructor reruns that filling and loading once the channel is set. Choosing a satellite
 * refills the transponder combo box, and choosing a transponder copies its settings into read-only
 * boxes. Pressing OK validates the input, then either changes the channel in place or appends a
 * new one to the list and the list view, and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace SatChannelListEditor
{
    /// <summary>
    /// Dialog for adding or changing a channel.
    /// </summary>
    public partial class ChannelEditor_UFS922 : System.Windows.Forms.Form
    {
        #region Members

        /// <summary>
        /// True when the dialog adds a channel. The add constructor sets it and the edit
        /// constructor resets it to false. It decides whether OK calls AddNewChannel or
        /// ChangeExistingChannel, and whether a duplicate match with the edited channel itself is
        /// allowed.
        /// </summary>
        private bool m_bCreateNewChannel;
        /// <summary>
        /// Highest index ValidateUserInput accepts, set by InitData: the channel count when
        /// editing, one more than the count when adding.
        /// </summary>
        private int m_iMaxIndexValue;

        /// <summary>
        /// Built once per dialog by the add constructor; each satellite maps to the transponders
        /// whose ParentSatellite is that satellite. The satellite handler sorts these lists in
        /// place.
        /// </summary>
        private Dictionary<Satellite, List<Transponder>> m_dicSatelliteToTransponders;

        /// <summary>
        /// Supplies the edit permissions used by InitControls and the current channel type, which
        /// picks the TV or radio list when adding and when checking for duplicates.
        /// </summary>
        private Configuration m_Configuration;
        private ChannelList m_ChannelList;
        /// <summary>
        /// Null while adding until AddNewChannel creates the channel; set by the edit constructor
        /// when editing.
        /// </summary>
        private Channel_UFS922 m_Channel;

        /// <summary>
        /// List view that AddNewChannel appends the new channel's item to.
        /// </summary>
        private ListView m_ChannelListView;
        private ListViewItem m_ChannelItem;

        #endregion Members

        /// <summary>
        /// Constructor
        /// </summary>
        public ChannelEditor_UFS922()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //!!!Warning: the order of calls made to methods from here, must be kept!!!

            //
            // Initialize language specific text
            //
            InitLanguageTexts();

            //
            // Register events handlers
            //
            InitEvents();
        }

        /// <summary>
        /// Constructor for adding new channel operations
        /// </summary>
        /// <param name="channelList"></param>
        /// <param name="configuration"></param>
        /// <param name="channelListView"></param>
        public ChannelEditor_UFS922(ChannelList channelList, Configuration configuration, ListView channelListView)
            : this()
        {
            // Both other constructors pass through here, so the edit constructor must overwrite
            // this flag afterwards.
            m_bCreateNewChannel = true;

            m_ChannelList = channelList;
            m_Configuration = configuration;
            m_ChannelListView = channelListView;

            //Initilaize the Satellites to Trnaponders mapping
            m_dicSatelliteToTransponders = new Dictionary<Satellite, List<Transponder>>();
            // Every satellite gets an empty list first, so a satellite without transponders still
            // has an entry and its selection clears the transponder combo box.
            List<Transponder> lstTransponders;

            //Create new entry for each satellite
            foreach (Satellite tempSatellite in m_ChannelList.Satellites)
            {
                lstTransponders = new List<Transponder>();
                m_dicSatelliteToTransponders.Add(tempSatellite, lstTransponders);
            }

            List<Transponder> lstSatelliteTransponders;

            //Fill in the list of transponders for every satellite
            foreach (Transponder tempTransponder in m_ChannelList.Transponders)
            {
                // Transponders without a parent satellite are left out of the map and so can never
                // be chosen in this dialog.
                if (tempTransponder.ParentSatellite != null)
                {
                    // A ParentSatellite that is not among m_ChannelList.Satellites makes this
                    // indexer throw KeyNotFoundException.
                    lstSatelliteTransponders = m_dicSatelliteToTransponders[tempTransponder.ParentSatellite];

                    if (lstSatelliteTransponders != null)
                    {
                        lstSatelliteTransponders.Add(tempTransponder);
                    }
                }
            }

            //
            // Initilize the combo boxes
            //
            InitControls();

            //
            // Initialize data
            //
            InitData();

            // The designer gives OK the result OK, which would close the dialog on every click;
            // with None the dialog stays open and m_OKButton_Click closes it only after validation
            // passes.
            m_OKButton.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Constructor for changing channels operations
        /// </summary>
        /// <param name="chan"></param>
        /// <param name="channelList"></param>
        /// <param name="configuration"></param>
        /// <param name="channelItem"></param>
        /// <param name="channelListView"></param>
        public ChannelEditor_UFS922(Channel_UFS922 chan, ChannelList channelList, Configuration configuration, ListViewItem channelItem, ListView channelListView)
            : this(channelList, configuration, channelListView)
        {
            // The chained constructor already ran InitControls and InitData with m_Channel null,
            // so the combo boxes and index box hold new-channel defaults until the calls below
            // replace them.
            m_bCreateNewChannel = false;
            m_Channel = chan;
            m_ChannelItem = channelItem;

            //
            // Initilize the combo boxes
            //
            InitControls();

            //
            // Initialize data
            //
            InitData();
        }

        /// <summary>
        /// Prepare controls
        /// </summary>
        private void InitControls()
        {
            // Clearing is needed because the edit constructor calls this method a second time;
            // otherwise every satellite and type entry would appear twice. The satellite handler
            // ignores the empty selection this leaves.
            m_SatelliteComboBox.Items.Clear();
            m_TransponderComboBox.Items.Clear();
            m_TypeComboBox.Items.Clear();

            //Sort the satellite lsit
            List<Satellite> lstSatellites = new List<Satellite>(m_ChannelList.Satellites);
            // Sorts a copy, so the order of m_ChannelList.Satellites is unchanged.
            lstSatellites.Sort(ChannelEditor.CompareSatellitesByName);

            //Fill in the satellites
            foreach (Satellite tempSatellite in lstSatellites)
            {
                m_SatelliteComboBox.Items.Add(tempSatellite);
            }

            //Enable/disable controls
            if (m_Configuration.CanEditAdvancedSatelliteSettings)
            {
                // Disabling a group box disables every control inside it, so the satellite combo
                // box can only be changed with this permission.
                m_SatelliteSettingsGroupBox.Enabled = true;
            }
            else
            {
                m_SatelliteSettingsGroupBox.Enabled = false;
            }

            if (m_Configuration.CanEditAdvancedTransponderSettings)
            {
                m_TransponderSettingsGroupBox.Enabled = true;
            }
            else
            {
                m_TransponderSettingsGroupBox.Enabled = false;
            }

            // The type combo box holds the resource strings themselves; InitData and AddNewChannel
            // find the type by comparing against these same strings.
            m_TypeComboBox.Items.Add(Properties.Resources.TV);
            m_TypeComboBox.Items.Add(Properties.Resources.Radio);

            if (m_Configuration.CanEditAdvancedChannelSettings)
            {
                // Index, name and the Encrypted check box are not switched here and stay editable
                // whatever the configuration allows.
                m_TypeComboBox.Enabled = true;
                m_LockCheckBox.Enabled = true;
                m_SkipCheckBox.Enabled = true;
                m_SIDTextBox.Enabled = true;
                m_VPIDTextBox.Enabled = true;
                m_APIDTextBox.Enabled = true;
                m_PPIDTextBox.Enabled = true;
            }
            else
            {
                m_TypeComboBox.Enabled = false;
                m_LockCheckBox.Enabled = false;
                m_SkipCheckBox.Enabled = false;
                m_SIDTextBox.Enabled = false;
                m_VPIDTextBox.Enabled = false;
                m_APIDTextBox.Enabled = false;
                m_PPIDTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Initialize language specific texts
        /// </summary>
        private void InitLanguageTexts()
        {
            //
            // Localization support
            //
            this.Text = Properties.Resources.ChannelEditorTitle;

            // Replaces the designer texts, so it must run after InitializeComponent has created
            // the controls.
            m_SatelliteSettingsGroupBox.Text = Properties.Resources.SatelliteSettings;
            m_TransponderSettingsGroupBox.Text = Properties.Resources.TransponderSettings;
            m_ChannelSettingsGroupBox.Text = Properties.Resources.ChannelSettings;

            m_SatelliteNameLabel.Text = Properties.Resources.EditChannelDialog_SatelliteName;
            m_FrequencyLabel.Text = Properties.Resources.EditChannelDialog_Frequency;
            m_SRLabel.Text = Properties.Resources.EditChannelDialog_SymbolRate;
            m_PolarizationLabel.Text = Properties.Resources.EditChannelDialog_Polarization;

            // These two resources get a colon appended here, while the other label resources are
            // used as they are.
            m_IndexLabel.Text = Properties.Resources.Number + ":";
            m_ChannelNameLabel.Text = Properties.Resources.Name + ":";
            m_TypeLabel.Text = Properties.Resources.EditChannelDialog_Type;
            m_EncryptedCheckBox.Text = Properties.Resources.Encrypted;
            m_LockCheckBox.Text = Properties.Resources.EditChannelDialog_Lock;
            m_SkipCheckBox.Text = Properties.Resources.EditChannelDialog_Skip;

            m_OKButton.Text = Properties.Resources.OK;
            m_CancelButton.Text = Properties.Resources.Cancel;
        }

        /// <summary>
        /// Register events
        /// </summary>
        private void InitEvents()
        {
            // Registered before InitControls and InitData run, so the selections made there
            // already fire these handlers and fill the transponder list and read-only boxes.
            m_SatelliteComboBox.SelectedIndexChanged += new EventHandler(m_SatelliteComboBox_SelectedIndexChanged);
            m_TransponderComboBox.SelectedIndexChanged += new EventHandler(m_TransponderComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Initialize data
        /// </summary>
        private void InitData()
        {
            // With m_Channel set the fields show that channel; otherwise they get new-channel
            // defaults.
            if (m_Channel != null)
            {
                //Select current satellite for the channel
                if (m_Channel.ParentTransponder != null && m_Channel.ParentTransponder.ParentSatellite != null)
                {
                    // The satellite must be selected first: its handler clears and refills the
                    // transponder combo box, which would drop a transponder selected earlier.
                    m_SatelliteComboBox.SelectedItem = m_Channel.ParentTransponder.ParentSatellite;
                    m_TransponderComboBox.SelectedItem = m_Channel.ParentTransponder;
                }

                // If the channel has no parent transponder or satellite, the first satellite and
                // transponder chosen by the earlier new-channel pass stay selected, and
                // ChangeExistingChannel would then assign them to the channel.
                m_ChannelIndexTextBox.Text = m_Channel.Index.ToString();
                m_ChannelNameTextBox.Text = m_Channel.Name;

                if (m_Channel.Type == ChannelType.TV)
                {
                    m_TypeComboBox.SelectedItem = Properties.Resources.TV;
                    // An edited channel may only move within the existing range, so with 10 TV
                    // channels the index must lie in 1 - 10.
                    m_iMaxIndexValue = m_ChannelList.TVChannels.Count;
                }
                else
                {
                    m_TypeComboBox.SelectedItem = Properties.Resources.Radio;
                    m_iMaxIndexValue = m_ChannelList.RadioChannels.Count;
                }
                // The type is fixed once loaded, even when advanced channel settings may be
                // edited.
                m_TypeComboBox.Enabled = false;

                if (m_Channel.Lock == false)
                {
                    m_LockCheckBox.Checked = false;
                }
                else
                {
                    m_LockCheckBox.Checked = true;
                }

                if (m_Channel.Skip == false)
                {
                    m_SkipCheckBox.Checked = false;
                }
                else
                {
                    m_SkipCheckBox.Checked = true;
                }

                if (m_Channel.Encrypted)
                {
                    m_EncryptedCheckBox.Checked = true;
                }
                else
                {
                    m_EncryptedCheckBox.Checked = false;
                }

                m_SIDTextBox.Text = m_Channel.SID.ToString();
                m_VPIDTextBox.Text = m_Channel.VPID.ToString();
                m_APIDTextBox.Text = m_Channel.APID.ToString();
                m_PPIDTextBox.Text = m_Channel.PPID.ToString();
            }
            else
            {
                // Selecting index 0 fires the satellite handler, which fills the transponder combo
                // box and already selects its first entry.
                if (m_SatelliteComboBox.Items.Count > 0)
                {
                    m_SatelliteComboBox.SelectedIndex = 0;
                }

                if (m_TransponderComboBox.Items.Count > 0)
                {
                    m_TransponderComboBox.SelectedIndex = 0;
                }

                if (m_Configuration.CurrentChannelType == ChannelType.TV)
                {
                    m_TypeComboBox.SelectedItem = Properties.Resources.TV;
                    // A new channel defaults to the next free position: with 10 TV channels the
                    // box shows 11 and the accepted range becomes 1 - 11.
                    m_ChannelIndexTextBox.Text = (m_ChannelList.TVChannels.Count + 1).ToString();
                    m_iMaxIndexValue = m_ChannelList.TVChannels.Count + 1;
                }
                else
                {
                    m_TypeComboBox.SelectedItem = Properties.Resources.Radio;
                    m_ChannelIndexTextBox.Text = (m_ChannelList.RadioChannels.Count + 1).ToString();
                    m_iMaxIndexValue = m_ChannelList.RadioChannels.Count + 1;
                }
                m_TypeComboBox.Enabled = false;

                m_LockCheckBox.Checked = false;
                m_SkipCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Set up the error provider for the specified textbox
        /// </summary>
        /// <param name="textBox">Specified text box</param>
        private void SetErrorProviderForTextBox(TextBox textBox)
        {
            // Selecting the whole text lets the user type a new value straight over the rejected
            // one.
            textBox.Select(0, textBox.Text.Length);

            if (textBox == m_ChannelIndexTextBox)
            {
                // Appends the accepted range, for example " (1 - 11)", to the message so the user
                // sees the bounds.
                m_ErrorProvider.SetError(textBox, Properties.Resources.ErrorProviderValidValue + " (1 - " + m_iMaxIndexValue.ToString() + ")");
            }
            else
            {
                m_ErrorProvider.SetError(textBox, Properties.Resources.ErrorProviderValidValue);
            }
        }

        /// <summary>
        /// Same as above, but with a caller-supplied message such as the duplicate-channel text.
        /// </summary>
        private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
        {
            textBox.Select(0, textBox.Text.Length);
            m_ErrorProvider.SetError(textBox, strErrorProviderText);
        }

        private void ResetErrorProviderForTextBox(TextBox textBox)
        {
            // An empty message removes the error icon from the text box.
            m_ErrorProvider.SetError(textBox, String.Empty);
        }

        /// <summary>
        /// Add new channel
        /// </summary>
        private void AddNewChannel()
        {
            // Runs only after ValidateUserInput succeeded, which ensures a Transponder is selected
            // when adding.
            Satellite parentSatellite = m_SatelliteComboBox.SelectedItem as Satellite;
            Transponder parentTransponder = m_TransponderComboBox.SelectedItem as Transponder;

            int iIndex;
            // Parse failures cannot occur here after validation; a failed TryParse would leave 0.
            int.TryParse(m_ChannelIndexTextBox.Text, out iIndex);
            string strName = m_ChannelNameTextBox.Text;
            ChannelType type;
            string strSelType = m_TypeComboBox.SelectedItem as string;
            if (strSelType == Properties.Resources.TV)
            {
                type = ChannelType.TV;
            }
            else
            {
                type = ChannelType.Radio;
            }
            bool bLock;
            if (m_LockCheckBox.Checked)
            {
                bLock = true;
            }
            else
            {
                bLock = false;
            }
            bool bSkip;
            if (m_SkipCheckBox.Checked)
            {
                bSkip = true;
            }
            else
            {
                bSkip = false;
            }

            bool bEncrypted = false;
            if (m_EncryptedCheckBox.Checked)
            {
                bEncrypted = true;
            }
            else
            {
                bEncrypted = false;
            }

            int iService;
            int.TryParse(m_SIDTextBox.Text, out iService);
            int iVPID;
            int.TryParse(m_VPIDTextBox.Text, out iVPID);
            int iAPID;
            int.TryParse(m_APIDTextBox.Text, out iAPID);
            int iPPID;
            int.TryParse(m_PPIDTextBox.Text, out iPPID);


            m_Channel = new Channel_UFS922(iIndex, strName, type, parentSatellite.Name, parentSatellite.Longitude,
                                    string.Empty, parentTransponder.Pol, "____", bEncrypted, bLock, bSkip,
                                    parentTransponder.Frequency, parentTransponder.SR, iService,
                                    parentTransponder.ONID, parentTransponder.TID,
                                    iVPID, iAPID, iPPID);

            // Links the channel to the chosen transponder so later duplicate checks and edits can
            // compare against it.
            m_Channel.ParentTransponder = parentTransponder;

            // The list is chosen by the current channel type, the same source InitData used to
            // select the type in the combo box.
            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                // The channel is appended to the end of the list whatever index was entered; this
                // method moves no other channel.
                m_ChannelList.TVChannels.Add(m_Channel);
            }
            else
            {
                m_ChannelList.RadioChannels.Add(m_Channel);
            }

            ListViewItem liTemp = m_Channel.ToListViewItem(null);
            m_ChannelListView.Items.Add(liTemp);

            // Clears every other selection so only the new row is selected, then scrolls it into
            // view.
            foreach (ListViewItem item in m_ChannelListView.Items)
            {
                item.Selected = false;
            }
            liTemp.Selected = true;
            liTemp.EnsureVisible();

        }

        /// <summary>
        /// Change existing channel
        /// </summary>
        private void ChangeExistingChannel()
        {
            // Each group of settings is taken over only when its combo box holds an item of the
            // expected type; otherwise the channel keeps its current values.
            Satellite parentSatellite = m_SatelliteComboBox.SelectedItem as Satellite;
            //Take over the selected satellite
            if (parentSatellite != null)
            {
                m_Channel.Satellite = parentSatellite.Name;
                m_Channel.Position = parentSatellite.Longitude;
            }

            Transponder parentTransponder = m_TransponderComboBox.SelectedItem as Transponder;
            //Take over the selected transponder
            if (parentTransponder != null)
            {
                m_Channel.ParentTransponder = parentTransponder;
                m_Channel.Frequency = parentTransponder.Frequency;
                m_Channel.SR = parentTransponder.SR;
                m_Channel.Polarization = parentTransponder.Pol;
                m_Channel.TID = parentTransponder.TID;
                m_Channel.ONID = parentTransponder.ONID;
            }

            int iNum;
            // Validation already confirmed the index lies in 1 to m_iMaxIndexValue.
            int.TryParse(m_ChannelIndexTextBox.Text, out iNum);
            m_Channel.Index = iNum;
            m_Channel.Name = m_ChannelNameTextBox.Text;

            if (m_LockCheckBox.Checked)
            {
                m_Channel.Lock = true;
            }
            else
            {
                m_Channel.Lock = false;
            }

            if (m_SkipCheckBox.Checked)
            {
                m_Channel.Skip = true;
            }
            else
            {
                m_Channel.Skip = false;
            }

            if (m_EncryptedCheckBox.Checked)
            {
                m_Channel.Encrypted = true;
            }
            else
            {
                m_Channel.Encrypted = false;
            }

            int iSID;
            // Each PID is written only when it parses, so an unparsable box leaves the old value
            // in place.
            if (int.TryParse(m_SIDTextBox.Text, out iSID))
            {
                m_Channel.SID = iSID;
            }

            int iVPID;
            if (int.TryParse(m_VPIDTextBox.Text, out iVPID))
            {
                m_Channel.VPID = iVPID;
            }

            int iAPID;
            if (int.TryParse(m_APIDTextBox.Text, out iAPID))
            {
                m_Channel.APID = iAPID;
            }

            int iPPID;
            if (int.TryParse(m_PPIDTextBox.Text, out iPPID))
            {
                m_Channel.PPID = iPPID;
            }

            //Update the change to the underlying item of the ListView
            if (m_Channel.Type == ChannelType.TV)
            {
                // Refreshes the channel's list view item, passing the favorites list that matches
                // the channel's own type.
                this.Channel.UpdateChannelListViewItem(m_ChannelList.TVFavorites);
            }
            else
            {
                this.Channel.UpdateChannelListViewItem(m_ChannelList.RadioFavorites);
            }
        }

        /// <summary>
        /// Validate user input
        /// </summary>
        /// <returns>true if the mandatory parameters are entered in the right way</returns>
        private bool ValidateUserInput()
        {
            // Clears the icons left from an earlier OK press; each check below stops at its first
            // failure, so at most one error is shown at a time.
            ResetErrorProviderForTextBox(m_ChannelIndexTextBox);
            ResetErrorProviderForTextBox(m_SIDTextBox);
            ResetErrorProviderForTextBox(m_VPIDTextBox);
            ResetErrorProviderForTextBox(m_APIDTextBox);
            ResetErrorProviderForTextBox(m_PPIDTextBox);
            m_ErrorProvider.SetError(m_TransponderComboBox, String.Empty);

            // A new channel needs a transponder to take its frequency and other settings from.
            if (m_bCreateNewChannel && !(m_TransponderComboBox.SelectedItem is Transponder))
            {
                // When editing, no transponder is required here, since ChangeExistingChannel keeps
                // the old one when none is selected.
                m_ErrorProvider.SetError(m_TransponderComboBox, Properties.Resources.ErrorProviderValidValue);
                return false;
            }

            int iNum;
            if (!int.TryParse(m_ChannelIndexTextBox.Text, out iNum))
            {
                SetErrorProviderForTextBox(m_ChannelIndexTextBox);
                return false;
            }
            // The index must lie in 1 to m_iMaxIndexValue, the range InitData set for the current
            // mode.
            if (iNum < 1 || iNum > m_iMaxIndexValue)
            {
                SetErrorProviderForTextBox(m_ChannelIndexTextBox);
                return false;
            }

            //Check for a valid service ID value
            int iService;
            if (!int.TryParse(m_SIDTextBox.Text, out iService))
            {
                SetErrorProviderForTextBox(m_SIDTextBox);
                return false;
            }
            else
            {
                try
                {
                    // Both the low part (value % 256) and the high part (value / 256) must fit in
                    // a byte, which allows 0 to 65535. For 300 the parts are 44 and 1 and pass;
                    // for 70000 the high part is 273 and Convert.ToByte throws OverflowException;
                    // for -5 the low part is -5 and also throws.
                    Convert.ToByte(iService % 256);
                    Convert.ToByte(iService / 256);
                }
                catch (Exception)
                {
                    SetErrorProviderForTextBox(m_SIDTextBox);
                    return false;
                }
            }

            //Check for a valid VPID value
            int iVPID;
            if (!int.TryParse(m_VPIDTextBox.Text, out iVPID))
            {
                SetErrorProviderForTextBox(m_VPIDTextBox);
                return false;
            }
            else
            {
                try
                {
                    // Same two-byte range check as for the service ID.
                    Convert.ToByte(iVPID % 256);
                    Convert.ToByte(iVPID / 256);
                }
                catch (Exception)
                {
                    SetErrorProviderForTextBox(m_VPIDTextBox);
                    return false;
                }
            }

            //Check for a valid APID value
            int iAPID;
            if (!int.TryParse(m_APIDTextBox.Text, out iAPID))
            {
                SetErrorProviderForTextBox(m_APIDTextBox);
                return false;
            }
            else
            {
                try
                {
                    // Same two-byte range check as for the service ID.
                    Convert.ToByte(iAPID % 256);
                    Convert.ToByte(iAPID / 256);
                }
                catch (Exception)
                {
                    SetErrorProviderForTextBox(m_APIDTextBox);
                    return false;
                }
            }

            //Check for a valid PPID value
            int iPPID;
            if (!int.TryParse(m_PPIDTextBox.Text, out iPPID))
            {
                SetErrorProviderForTextBox(m_PPIDTextBox);
                return false;
            }
            else
            {
                try
                {
                    // Same two-byte range check as for the service ID.
                    Convert.ToByte(iPPID % 256);
                    Convert.ToByte(iPPID / 256);
                }
                catch (Exception)
                {
                    SetErrorProviderForTextBox(m_PPIDTextBox);
                    return false;
                }
            }

            // Searches the list of the current channel type for another channel with the same
            // service ID, video, audio and PCR PIDs.
            List<Channel> channelList;
            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                channelList = m_ChannelList.TVChannels;
            }
            else
            {
                channelList = m_ChannelList.RadioChannels;
            }
            foreach (Channel tempChannel in channelList)
            {
                // Transponders are compared as the same object, not by their field values.
                if (tempChannel.SID == iService &&
                    tempChannel.VPID == iVPID &&
                    tempChannel.APID == iAPID &&
                    tempChannel.PPID == iPPID &&
                    tempChannel.ParentTransponder == m_TransponderComboBox.SelectedItem)
                {
                    if (m_bCreateNewChannel)
                    {
                        SetErrorProviderForTextBox(m_SIDTextBox, Properties.Resources.ChannelAlreadyExists);
                        return false;
                    }
                    else
                    {
                        // When editing, the channel being changed matches itself and is allowed;
                        // any other match is a duplicate.
                        if (tempChannel != m_Channel)
                        {
                            SetErrorProviderForTextBox(m_SIDTextBox, Properties.Resources.ChannelAlreadyExists);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        #region Event Handlers

        /// <summary>
        /// Generates the transpondr list for the new selected satellite.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_SatelliteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null after the items were cleared; the transponder list is then left as it is.
            Satellite tempSatellite = m_SatelliteComboBox.SelectedItem as Satellite;

            if (tempSatellite != null)
            {
                m_TransponderComboBox.Items.Clear();

                //Get the transponders of the specified satellite and
                //Sort the transponders list
                List<Transponder> lstTransponders = m_dicSatelliteToTransponders[tempSatellite];
                // Sorts the list stored in the map, so it stays ordered by frequency for later
                // selections as well.
                lstTransponders.Sort(ChannelEditor.CompareTransponderByFrequency);

                if (lstTransponders != null)
                {
                    //Fill in all the transponders of the specified satellite
                    foreach (Transponder tempTransponder in lstTransponders)
                    {
                        m_TransponderComboBox.Items.Add(tempTransponder);
                    }

                    if (m_TransponderComboBox.Items.Count > 0)
                    {
                        // Selecting the first transponder fires its handler, so the read-only
                        // boxes always show the satellite's first transponder after a change.
                        m_TransponderComboBox.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// On transponder change updates the controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TransponderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Transponder_UFS922 items fill the boxes; for any other selected item the boxes
            // keep their previous values.
            Transponder_UFS922 tempTransponder = m_TransponderComboBox.SelectedItem as Transponder_UFS922;

            if (tempTransponder != null)
            {
                m_SRTextBox.Text = tempTransponder.SR.ToString();
                m_PolarizationTextBox.Text = tempTransponder.Pol.ToString();
                m_TIDTextBox.Text = tempTransponder.TID.ToString();
                m_ONIDTextBox.Text = tempTransponder.ONID.ToString();
                m_NIDTextBox.Text = tempTransponder.NID.ToString();
            }
        }

        #endregion Event Handlers

        #region System Event Handlers

        #region Buttons Event Handlers

        private void m_OKButton_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open with the error icon shown, because the OK button's
            // dialog result is None.
            if (!ValidateUserInput())
            {
                return;
            }

            if (!m_bCreateNewChannel)
            {
                ChangeExistingChannel();
            }
            else
            {
                AddNewChannel();
            }

            this.Close();
        }

        #endregion Buttons Event Handlers

        #region Properties

        /// <summary>
        /// The channel being edited, or the one created by AddNewChannel after a successful OK;
        /// null when adding and OK was never completed.
        /// </summary>
        public Channel Channel
        {
            get { return m_Channel; }
        }

        #endregion Properties

        #endregion System Event Handlers
    }
}
