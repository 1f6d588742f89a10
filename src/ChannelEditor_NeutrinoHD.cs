/*
 * Shows a modal dialog that either creates a new Neutrino HD channel or edits an existing one in a
 * ChannelList. The constructors build a satellite-to-transponder map. InitControls then loads and
 * enables the controls, and InitData fills them from the edited channel or with defaults. Picking
 * a satellite refills the transponder list, and picking a transponder shows its read-only values.
 * On OK, ValidateUserInput must pass first. Then ChangeExistingChannel writes the edits back, or
 * AddNewChannel appends a new channel to the TV or radio list and to the list view, and the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
    public partial class ChannelEditor_NeutrinoHD : Form
    {
        /// <summary>
        /// True while the dialog creates a channel. The edit constructor first runs the create
        /// constructor and only then sets this to false, so it is briefly true in both modes.
        /// </summary>
        private bool m_bCreateNewChannel;
        /// <summary>
        /// In create mode, the index given to the new channel: the current TV or radio channel
        /// count plus one. It is 0 in edit mode, and it also sets the upper bound shown in the
        /// index error text.
        /// </summary>
        private int m_iMaxIndexValue;
        /// <summary>
        /// Maps each satellite of the channel list to its transponders. The satellite combo box
        /// handler reads it to fill the transponder combo box.
        /// </summary>
        private Dictionary<Satellite, List<Transponder>> m_dicSatelliteToTransponders;
        private Configuration m_Configuration;
        private ChannelList m_ChannelList;
        private Channel_NeutrinoHD m_Channel;
        private ListView m_ChannelListView;
        private ListViewItem m_ChannelItem;

        /// <summary>
        /// Only builds the designer controls, replaces their texts with localized resources and
        /// hooks the two combo box handlers. It loads no data.
        /// </summary>
        public ChannelEditor_NeutrinoHD()
        {
            InitializeComponent();

            InitLanguageTexts();

            InitEvents();
        }

        /// <summary>
        /// Create-mode constructor. The edit constructor also runs through it, so everything set up
        /// here applies to both modes.
        /// </summary>
        public ChannelEditor_NeutrinoHD(ChannelList channelList, Configuration configuration, ListView channelListView)
            : this()
        {
            m_bCreateNewChannel = true;

            m_ChannelList = channelList;
            m_Configuration = configuration;
            m_ChannelListView = channelListView;

            // Every satellite gets a list, even an empty one, so the lookup in
            // m_SatelliteComboBox_SelectedIndexChanged finds an entry for each satellite shown in
            // the combo box.
            m_dicSatelliteToTransponders = new Dictionary<Satellite, List<Transponder>>();
            foreach (Satellite sat in m_ChannelList.Satellites)
            {
                List<Transponder> transponders = new List<Transponder>();
                m_dicSatelliteToTransponders.Add(sat, transponders);
            }
            foreach (Transponder trans in m_ChannelList.Transponders)
            {
                // Transponders without a parent satellite are left out and can never be chosen in
                // this dialog.
                if (trans.ParentSatellite != null)
                {
                    // The indexer throws if a transponder's parent satellite is not among
                    // m_ChannelList.Satellites.
                    List<Transponder> transponders = m_dicSatelliteToTransponders[trans.ParentSatellite];
                    if (transponders != null)
                    {
                        transponders.Add(trans);
                    }
                }
            }

            // Must run before InitData, because InitData selects items that InitControls has just
            // loaded into the satellite combo box.
            InitControls();

            InitData();

            // don't show OK - Button's result as DialogResult if a new channel shall be created because the Channel - Editor - Dialog shall not be closed after creating a new channel
            m_OKButton.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Edit-mode constructor. The chained create constructor has already run InitControls and
        /// InitData once with no channel, and that pass filled the video type combo box. The second
        /// pass here clears and refills only the satellite, transponder and type combo boxes, then
        /// loads the channel's values over the defaults.
        /// </summary>
        public ChannelEditor_NeutrinoHD(Channel_NeutrinoHD chan, ChannelList channelList, Configuration configuration, ListViewItem channelItem, ListView channelListView)
            : this(channelList, configuration, channelListView)
        {
            m_bCreateNewChannel = false;

            m_Channel = chan;
            m_ChannelItem = channelItem;

            InitControls();

            InitData();
        }

        #region Properties

        /// <summary>
        /// In create mode this stays null until AddNewChannel runs. After that it holds the channel
        /// just added.
        /// </summary>
        public Channel Channel
        {
            get { return m_Channel; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Can run twice on one instance, so the satellite, transponder and type combo boxes are
        /// cleared first. The video type combo box is left alone, so the values added by the first
        /// InitData pass survive.
        /// </summary>
        private void InitControls()
        {
            m_SatelliteComboBox.Items.Clear();
            m_TransponderComboBox.Items.Clear();
            m_TypeComboBox.Items.Clear();

            // Sorts a copy, so the order of m_ChannelList.Satellites itself is not changed.
            List<Satellite> sortedList = new List<Satellite>(m_ChannelList.Satellites);
            sortedList.Sort(ChannelEditor.CompareSatellitesByName);

            foreach (Satellite sat in sortedList)
            {
                m_SatelliteComboBox.Items.Add(sat);
            }

            if(m_Configuration.CanEditAdvancedSatelliteSettings)
            {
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

            // The index is derived, never typed: it is either the favorites position or "-" for a
            // new channel.
            m_ChannelIndexTextBox.Enabled = false;

            // Only the type combo box and the ID/PID boxes depend on this flag. The name box, the
            // video type combo box and the Encrypted box stay editable either way.
            if (m_Configuration.CanEditAdvancedChannelSettings)
            {
                m_TypeComboBox.Enabled = true;
                m_SIDTextBox.Enabled = true;
                m_VPIDTextBox.Enabled = true;
                m_APIDTextBox.Enabled = true;
                m_PCRPIDTextBox.Enabled = true;
                m_PMTPIDTextBox.Enabled = true;
                m_TPIDTextBox.Enabled = true;
            }
            else
            {
                m_TypeComboBox.Enabled = false;
                m_SIDTextBox.Enabled = false;
                m_VPIDTextBox.Enabled = false;
                m_APIDTextBox.Enabled = false;
                m_PCRPIDTextBox.Enabled = false;
                m_PMTPIDTextBox.Enabled = false;
                m_TPIDTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Overwrites the designer texts of the title, group boxes, several labels and both
        /// buttons. The PID, Service ID, TID, ONID and Videotype labels keep their designer texts.
        /// </summary>
        private void InitLanguageTexts()
        {
            Text = Resources.ChannelEditorTitle;
            m_SatelliteSettingsGroupBox.Text = Resources.SatelliteSettings;
            m_TransponderSettingsGroupBox.Text = Resources.TransponderSettings;
            m_ChannelSettingsGroupBox.Text = Resources.ChannelSettings;
            m_OptionaChannelSettingsGroupBox.Text = Resources.OptionalChannelSettings;
            m_SatelliteNameLabel.Text = Resources.EditChannelDialog_SatelliteName;
            m_FrequencyLabel.Text = Resources.EditChannelDialog_Frequency;
            m_SRLabel.Text = Resources.EditChannelDialog_SymbolRate;
            m_PolarizationLabel.Text = Resources.EditChannelDialog_Polarization;
            m_IndexLabel.Text = Resources.Number + ":";
            m_ChannelNameLabel.Text = Resources.Name + ":";
            m_TypeLabel.Text = Resources.EditChannelDialog_Type;
            m_OKButton.Text = Resources.OK;
            m_CancelButton.Text = Resources.Cancel;
        }

        private void InitEvents()
        {
            m_SatelliteComboBox.SelectedIndexChanged += new EventHandler(m_SatelliteComboBox_SelectedIndexChanged);
            m_TransponderComboBox.SelectedIndexChanged += new EventHandler(m_TransponderComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// With a channel, it selects the channel's satellite and transponder and loads its values.
        /// Without one, it picks the first satellite and transponder and fills default values.
        /// </summary>
        private void InitData()
        {
            if (m_Channel != null)
            {
                // init satellite and transponder combo box values
                if (m_Channel.ParentTransponder != null && m_Channel.ParentTransponder.ParentSatellite != null)
                {
                    // Setting the satellite fires m_SatelliteComboBox_SelectedIndexChanged. That
                    // handler fills the transponder combo box and selects its first entry. The
                    // transponder line below therefore has to come second, or its item would not
                    // exist yet.
                    m_SatelliteComboBox.SelectedItem = m_Channel.ParentTransponder.ParentSatellite;
                    m_TransponderComboBox.SelectedItem = m_Channel.ParentTransponder;
                }

                // init channel name
                m_ChannelNameTextBox.Text = m_Channel.DisplayName;

                if (m_Channel.Type == ChannelType.TV)
                {
                    // The type combo box holds display strings, not numbers. AddNewChannel and
                    // ChangeExistingChannel map the selected string back by comparing it with
                    // GetServiceTypeString for each configured type.
                    foreach (int serviceType in m_Configuration.NeutrinoHD_TVServiceTypes)
                    {
                        string strServiceType = Channel.GetServiceTypeString(serviceType);
                        m_TypeComboBox.Items.Add(strServiceType);
                    }
                    // If the channel's service type is not in the configured TV list, no matching
                    // string exists and nothing is selected.
                    m_TypeComboBox.SelectedItem = Channel.GetServiceTypeString((int)m_Channel.ServiceType);

                    m_iMaxIndexValue = 0;
                    m_ChannelIndexTextBox.Text = m_Channel.FindChannelIndices(m_Configuration.ChannelList.TVFavorites);
                }
                else
                {
                    foreach (int serviceType in m_Configuration.NeutrinoHD_RadioServiceTypes)
                    {
                        string strServiceType = Channel.GetServiceTypeString(serviceType);
                        m_TypeComboBox.Items.Add(strServiceType);
                    }
                    m_TypeComboBox.SelectedItem = Channel.GetServiceTypeString((int)m_Channel.ServiceType);

                    m_iMaxIndexValue = 0;
                    m_ChannelIndexTextBox.Text = m_Channel.FindChannelIndices(m_Configuration.ChannelList.RadioFavorites);
                }

                // init channel settings
                m_SIDTextBox.Text = m_Channel.SID.ToString();
                m_VPIDTextBox.Text = m_Channel.VPID.ToString();
                m_APIDTextBox.Text = m_Channel.APID.ToString();
                m_PCRPIDTextBox.Text = m_Channel.PPID.ToString();
                m_PMTPIDTextBox.Text = m_Channel.PMTPID.ToString();
                m_TPIDTextBox.Text = m_Channel.VideoTextPID.ToString();
                m_EncryptedCheckBox.Checked = m_Channel.Encrypted;

                // init Videotype ComboBox values
                foreach (Channel_NeutrinoHD.VideoType_NHD vType in m_VideotypeComboBox.Items)
                {
                    if (vType == m_Channel.VideoType)
                    {
                        m_VideotypeComboBox.SelectedItem = vType;
                        break;
                    }
                }
            }
            else
            {
                // init satellite and transponder combo box values
                if (m_SatelliteComboBox.Items.Count > 0)
                {
                    // With satellites present, this fires the satellite handler, which already
                    // fills and selects the transponder list. The transponder check below then
                    // finds items.
                    m_SatelliteComboBox.SelectedIndex = 0;
                }
                if (m_TransponderComboBox.Items.Count > 0)
                {
                    m_TransponderComboBox.SelectedIndex = 0;
                }

                if (m_Configuration.CurrentChannelType == ChannelType.TV)
                {
                    foreach (int serviceType in m_Configuration.NeutrinoHD_TVServiceTypes)
                    {
                        string strServiceType = Channel.GetServiceTypeString(serviceType);
                        m_TypeComboBox.Items.Add(strServiceType);
                    }
                    m_TypeComboBox.SelectedIndex = 0;

                    m_ChannelIndexTextBox.Text = "-";
                    // Example: with 10 TV channels, the new channel gets index 11, and the index
                    // error text would read "(1 - 11)".
                    m_iMaxIndexValue = m_ChannelList.TVChannels.Count + 1;
                }
                else
                {
                    foreach (int serviceType in m_Configuration.NeutrinoHD_RadioServiceTypes)
                    {
                        string strServiceType = Channel.GetServiceTypeString(serviceType);
                        m_TypeComboBox.Items.Add(strServiceType);
                    }
                    m_TypeComboBox.SelectedIndex = 0;

                    m_ChannelIndexTextBox.Text = "-";
                    m_iMaxIndexValue = m_ChannelList.RadioChannels.Count + 1;
                }

                // The Service ID box is not preset here. In create mode it starts empty and fails
                // validation until the user enters a number.
                m_VPIDTextBox.Text = "0";
                m_APIDTextBox.Text = "0";
                m_PCRPIDTextBox.Text = "0";
                m_PMTPIDTextBox.Text = "0";
                m_TPIDTextBox.Text = "0";

                m_EncryptedCheckBox.Checked = false;

                // init Videotype ComboBox values
                Array values = Enum.GetValues(Channel_NeutrinoHD.VideoType_NHD.SD.GetType());

                foreach (Channel_NeutrinoHD.VideoType_NHD vType in values)
                {
                    m_VideotypeComboBox.Items.Add(vType);
                }
            }
        }

        /// <summary>
        /// Selects the whole text so the user can retype it. For the index box, the message adds
        /// the range 1 to m_iMaxIndexValue.
        /// </summary>
        private void SetErrorProviderForTextBox(TextBox textBox)
        {
            textBox.Select(0, textBox.Text.Length);
            if (textBox == m_ChannelIndexTextBox)
            {
                m_ErrorProvider.SetError(textBox, Resources.ErrorProviderValidValue + " (1 - " + m_iMaxIndexValue.ToString() + ")");
            }
            else
            {
                m_ErrorProvider.SetError(textBox, Resources.ErrorProviderValidValue);
            }
        }

        private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
        {
            textBox.Select(0, textBox.Text.Length);
            m_ErrorProvider.SetError(textBox, strErrorProviderText);
        }

        private void ResetErrorProviderForTextBox(TextBox textBox)
        {
            // Setting an empty string removes the ErrorProvider icon for the control.
            m_ErrorProvider.SetError(textBox, string.Empty);
        }

        private void SetErrorProviderForComboBox(ComboBox comboBox)
        {
            m_ErrorProvider.SetError(comboBox, Resources.ErrorProviderValidValue);
        }

        private void ResetErrorProviderForComboBox(ComboBox comboBox)
        {
            m_ErrorProvider.SetError(comboBox, string.Empty);
        }

        /// <summary>
        /// Called only after ValidateUserInput has passed. That guarantees a selected satellite and
        /// transponder and parseable ID/PID texts.
        /// </summary>
        private void AddNewChannel()
        {
            // satellite information
            Satellite sat = m_SatelliteComboBox.SelectedItem as Satellite;

            // transponder information
            Transponder trans = m_TransponderComboBox.SelectedItem as Transponder;

            // channel information
            int iIndex = m_iMaxIndexValue;
            string strName = m_ChannelNameTextBox.Text;
            ChannelType Type = ChannelType.TV;

            // Stays TV if the selected string matches none of the configured service types.
            Channel_NeutrinoHD.ServiceType_NHD serviceType = Channel_NeutrinoHD.ServiceType_NHD.TV;
            string selectedServiceType = m_TypeComboBox.SelectedItem as string;
            // The channel kind comes from the configuration's current channel type. The same flag
            // later decides which list the channel joins, so the two always agree.
            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                Type = ChannelType.TV;

                foreach (int sType in m_Configuration.NeutrinoHD_TVServiceTypes)
                {
                    if (selectedServiceType == Channel.GetServiceTypeString(sType))
                    {
                        serviceType = (Channel_NeutrinoHD.ServiceType_NHD)sType;

                        break;
                    }
                }
            }
            else
            {
                Type = ChannelType.Radio;

                foreach (int sType in m_Configuration.NeutrinoHD_RadioServiceTypes)
                {
                    if (selectedServiceType == Channel.GetServiceTypeString(sType))
                    {
                        serviceType = (Channel_NeutrinoHD.ServiceType_NHD)sType;

                        break;
                    }
                }
            }

            int iSID;
            // The return values are ignored because validation has already parsed these texts. On
            // a failed parse the value would be 0.
            Int32.TryParse(m_SIDTextBox.Text, out iSID);

            int iVPID;
            Int32.TryParse(m_VPIDTextBox.Text, out iVPID);

            int iAPID;
            Int32.TryParse(m_APIDTextBox.Text, out iAPID);

            int iTPID;
            Int32.TryParse(m_TPIDTextBox.Text, out iTPID);

            int iPPID;
            Int32.TryParse(m_PCRPIDTextBox.Text, out iPPID);

            int iPMTPID;
            Int32.TryParse(m_PMTPIDTextBox.Text, out iPMTPID);

            // A value of -1 is stored when the user picked no video type. In create mode nothing
            // is selected unless the user chooses.
            Channel_NeutrinoHD.VideoType_NHD VType = (Channel_NeutrinoHD.VideoType_NHD)(-1);
            if (m_VideotypeComboBox.SelectedItem != null)
            {
                VType = (Channel_NeutrinoHD.VideoType_NHD)m_VideotypeComboBox.SelectedItem;
            }

            bool bEncrypted = m_EncryptedCheckBox.Checked;

            // Frequency, symbol rate, polarization, ONID and TID are copied from the chosen
            // transponder, and name and longitude from the chosen satellite.
            m_Channel = new Channel_NeutrinoHD(iIndex, strName, Type, sat.Name, sat.Longitude, string.Empty,
                trans.Pol, bEncrypted, false, false, trans.Frequency, trans.SR, iSID, trans.ONID, trans.TID, iVPID, iAPID, iPPID, iPMTPID, iTPID, VType, serviceType);

            m_Channel.DisplayName = m_Channel.Name;
            m_Channel.ParentTransponder = trans;

            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                m_ChannelList.TVChannels.Add(m_Channel);
            }
            else
            {
                m_ChannelList.RadioChannels.Add(m_Channel);
            }

            ListViewItem item = m_Channel.ToListViewItem(null);
            m_ChannelListView.Items.Add(item);

            // Deselects every row so that only the new row ends up selected and scrolled into
            // view.
            foreach (ListViewItem itemTmp in m_ChannelListView.Items)
            {
                itemTmp.Selected = false;
            }
            item.Selected = true;
            item.EnsureVisible();
        }

        /// <summary>
        /// Writes only the fields whose source is present: a null satellite or transponder
        /// selection leaves those values unchanged. The ID/PID boxes are parsed again, and a value
        /// is assigned only when parsing succeeds.
        /// </summary>
        private void ChangeExistingChannel()
        {
            // satellite information
            Satellite sat = m_SatelliteComboBox.SelectedItem as Satellite;
            if (sat != null)
            {
                m_Channel.Satellite = sat.Name;
                m_Channel.Position = sat.Longitude;
            }

            // transponder information
            Transponder trans = m_TransponderComboBox.SelectedItem as Transponder;
            if (trans != null)
            {
                m_Channel.ParentTransponder = trans;
                m_Channel.Frequency = trans.Frequency;
                m_Channel.SR = trans.SR;
                m_Channel.Polarization = trans.Pol;
                m_Channel.TID = trans.TID;
                m_Channel.ONID = trans.ONID;
            }

            // channel information
            if (m_Channel.DisplayName != m_ChannelNameTextBox.Text)
            {
                m_Channel.Name = m_ChannelNameTextBox.Text;
                m_Channel.DisplayName = m_ChannelNameTextBox.Text;
            }

            string selectedServiceType = m_TypeComboBox.SelectedItem as string;
            // Here the channel's own type picks the service type list. AddNewChannel uses the
            // configuration's current type instead.
            if (m_Channel.Type == ChannelType.TV)
            {
                foreach (int sType in m_Configuration.NeutrinoHD_TVServiceTypes)
                {
                    // If no configured type matches the selected string, the service type stays as
                    // it was.
                    if (selectedServiceType == Channel.GetServiceTypeString(sType))
                    {
                        m_Channel.ServiceType = (Channel_NeutrinoHD.ServiceType_NHD)sType;
                        break;
                    }
                }
            }
            else
            {
                foreach (int sType in m_Configuration.NeutrinoHD_RadioServiceTypes)
                {
                    if (selectedServiceType == Channel.GetServiceTypeString(sType))
                    {
                        m_Channel.ServiceType = (Channel_NeutrinoHD.ServiceType_NHD)sType;
                        break;
                    }
                }
            }

            // channel settings
            int iTmp;
            if (int.TryParse(m_SIDTextBox.Text, out iTmp))
            {
                m_Channel.SID = iTmp;
            }
            if (int.TryParse(m_VPIDTextBox.Text, out iTmp))
            {
                m_Channel.VPID = iTmp;
            }
            if (int.TryParse(m_APIDTextBox.Text, out iTmp))
            {
                m_Channel.APID = iTmp;
            }
            if (int.TryParse(m_TPIDTextBox.Text, out iTmp))
            {
                m_Channel.VideoTextPID = iTmp;
            }
            if (int.TryParse(m_PCRPIDTextBox.Text, out iTmp))
            {
                m_Channel.PPID = iTmp;
            }
            if (int.TryParse(m_PMTPIDTextBox.Text, out iTmp))
            {
                m_Channel.PMTPID = iTmp;
            }

            // video type
            if (m_VideotypeComboBox.SelectedItem != null)
            {
                m_Channel.VideoType = (Channel_NeutrinoHD.VideoType_NHD)m_VideotypeComboBox.SelectedItem;
            }

            m_Channel.Encrypted = m_EncryptedCheckBox.Checked;

            // Refreshes the channel's list view row, passing the favorites list that matches its
            // type.
            if (m_Channel.Type == ChannelType.TV)
            {
                this.Channel.UpdateChannelListViewItem(m_ChannelList.TVFavorites);
            }
            else
            {
                this.Channel.UpdateChannelListViewItem(m_ChannelList.RadioFavorites);
            }
        }

        /// <summary>
        /// Clears all earlier error marks, then stops at the first failing check. That way only one
        /// control shows an error at a time.
        /// </summary>
        private bool ValidateUserInput()
        {
            ResetErrorProviderForTextBox(m_ChannelIndexTextBox);
            ResetErrorProviderForTextBox(m_SIDTextBox);
            ResetErrorProviderForTextBox(m_VPIDTextBox);
            ResetErrorProviderForTextBox(m_APIDTextBox);
            ResetErrorProviderForTextBox(m_TPIDTextBox);
            ResetErrorProviderForTextBox(m_PCRPIDTextBox);
            ResetErrorProviderForTextBox(m_PMTPIDTextBox);
            ResetErrorProviderForComboBox(m_VideotypeComboBox);
            ResetErrorProviderForComboBox(m_SatelliteComboBox);
            ResetErrorProviderForComboBox(m_TransponderComboBox);

            // check for valid values
            if (m_bCreateNewChannel && !(m_SatelliteComboBox.SelectedItem is Satellite))
            {
                SetErrorProviderForComboBox(m_SatelliteComboBox);

                return false;
            }
            if (m_bCreateNewChannel && !(m_TransponderComboBox.SelectedItem is Transponder))
            {
                SetErrorProviderForComboBox(m_TransponderComboBox);

                return false;
            }
            int iSID;
            if (!Int32.TryParse(m_SIDTextBox.Text, out iSID))
            {
                SetErrorProviderForTextBox(m_SIDTextBox);

                return false;
            }
            int iVPID;
            if (!Int32.TryParse(m_VPIDTextBox.Text, out iVPID))
            {
                SetErrorProviderForTextBox(m_VPIDTextBox);

                return false;
            }
            int iAPID;
            if (!Int32.TryParse(m_APIDTextBox.Text, out iAPID))
            {
                SetErrorProviderForTextBox(m_APIDTextBox);

                return false;
            }
            int iTPID;
            if (!Int32.TryParse(m_TPIDTextBox.Text, out iTPID))
            {
                SetErrorProviderForTextBox(m_TPIDTextBox);

                return false;
            }
            int iPPID;
            if (!Int32.TryParse(m_PCRPIDTextBox.Text, out iPPID))
            {
                SetErrorProviderForTextBox(m_PCRPIDTextBox);

                return false;
            }
            int iPMTPID;
            if (!Int32.TryParse(m_PMTPIDTextBox.Text, out iPMTPID))
            {
                SetErrorProviderForTextBox(m_PMTPIDTextBox);

                return false;
            }

            // The combo box holds only VideoType_NHD values, so the cast is the check here.
            if (m_VideotypeComboBox.SelectedItem != null)
            {
                try
                {
                    Channel_NeutrinoHD.VideoType_NHD VType = (Channel_NeutrinoHD.VideoType_NHD)m_VideotypeComboBox.SelectedItem;
                }
                catch
                {
                    SetErrorProviderForComboBox(m_VideotypeComboBox);

                    return false;
                }
            }

            List<Channel> channels;
            // The list is chosen by the configuration's current channel type in both modes. The
            // loop casts each entry, so that list must hold only Channel_NeutrinoHD objects.
            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                channels = m_ChannelList.TVChannels;
            }
            else
            {
                channels = m_ChannelList.RadioChannels;
            }
            foreach (Channel_NeutrinoHD chan in channels)
            {
                // A duplicate has equal SID, VPID, APID, PCR PID and PMT PID and the very same
                // transponder object. The videotext PID, name and video type are not compared.
                // Example: two channels with SID 100 and all other PIDs 0 on one transponder
                // clash.
                if (chan.SID == iSID && chan.VPID == iVPID && chan.APID == iAPID && chan.PPID == iPPID && chan.PMTPID == iPMTPID && 
                    chan.ParentTransponder == m_TransponderComboBox.SelectedItem)
                {
                    if (m_bCreateNewChannel)
                    {
                        SetErrorProviderForTextBox(m_SIDTextBox, Resources.ChannelAlreadyExists);

                        return false;
                    }
                    else
                    {
                        // When editing, a match with the channel being edited is its own unchanged
                        // entry and is allowed.
                        if (chan != m_Channel)
                        {
                            SetErrorProviderForTextBox(m_SIDTextBox, Resources.ChannelAlreadyExists);

                            return false;
                        }
                    }
                }
            }

            return true;
        }

        #endregion

        #region Event Functions

        private void m_SatelliteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Satellite sat = m_SatelliteComboBox.SelectedItem as Satellite;
            if (sat != null)
            {
                // fill transponder combo box
                m_TransponderComboBox.Items.Clear();
                // Every satellite has a list here, because the constructor added an entry for each
                // one.
                List<Transponder> transponders = m_dicSatelliteToTransponders[sat];

                // Sorts the stored list in place, so it stays sorted for later selections.
                transponders.Sort(ChannelEditor.CompareTransponderByFrequency);

                if (transponders != null)
                {
                    foreach (Transponder trans in transponders)
                    {
                        m_TransponderComboBox.Items.Add(trans);
                    }

                    if (m_TransponderComboBox.Items.Count > 0)
                    {
                        // Selecting the first transponder fires
                        // m_TransponderComboBox_SelectedIndexChanged, which refreshes the
                        // read-only transponder fields.
                        m_TransponderComboBox.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selected transponder's symbol rate, polarization, TID and ONID into the
        /// disabled text boxes. The values are only shown there; they are stored from the
        /// transponder itself later.
        /// </summary>
        private void m_TransponderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Transponder trans = m_TransponderComboBox.SelectedItem as Transponder;
            if (trans != null)
            {
                m_SRTextBox.Text = trans.SR.ToString();
                m_PolarizationTextBox.Text = trans.Pol.ToString();
                m_TIDTextBox.Text = trans.TID.ToString();
                m_ONIDTextBox.Text = trans.ONID.ToString();
            }
        }

        /// <summary>
        /// The OK button's DialogResult is None in both modes, so a click does not end the dialog
        /// by itself. The form closes only through Close() below, after validation passes and the
        /// channel has been written.
        /// </summary>
        private void m_OKButton_Click(object sender, EventArgs e)
        {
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

            Close();
        }

        #endregion
    }
}
