/*
 * Implements a modal dialog that either creates a new channel or edits an existing one, picking
 * its satellite and transponder from the channel list. The create constructor groups the list's
 * transponders by satellite. It then fills the combo boxes and loads defaults; the edit
 * constructor runs that first and repeats the fill with the channel's own values. Choosing a
 * satellite refills the transponder combo, and choosing a transponder shows its read-only
 * settings. On OK the input is validated, then a new channel is appended to the list and list
 * view, or the edited channel is updated in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
    public class ChannelEditor_UFS910 : Form
    {
        #region Constructor
        /// <summary>
        /// Base constructor shared by both modes; controls must exist before their texts and event
        /// handlers can be set.
        /// </summary>
        public ChannelEditor_UFS910()
        {
            InitializeComponent();
            // Replaces the designer's fixed captions with the resource texts.
            InitLanguageTexts();
            // Handlers are wired before any data is loaded, so the selections made in InitData
            // already refill the transponder combo and the transponder fields.
            InitEvents();
        }

        /// <summary>
        /// Constructor CreateNew
        /// </summary>
        public ChannelEditor_UFS910(ChannelList channelList, Configuration configuration, ListView channelListView)
            : this()
        {
            m_bCreateNewChannel = true;
            m_ChannelList = channelList;
            m_Configuration = configuration;
            m_ChannelListView = channelListView;
            // Each satellite gets an entry, even one with no transponders, so the satellite
            // handler can look up any satellite it shows.
            m_dicSatelliteToTransponders = new Dictionary<Satellite, List<Transponder>>();
            foreach (Satellite satellite in m_ChannelList.Satellites)
            {
                List<Transponder> lstTransponders = new List<Transponder>();
                m_dicSatelliteToTransponders.Add(satellite, lstTransponders);
            }
            // Transponders without a parent satellite are left out and can never be chosen in this
            // dialog.
            foreach (Transponder transponder in m_ChannelList.Transponders)
            {
                if (transponder.ParentSatellite != null)
                {
                    List<Transponder> lstTransponders = m_dicSatelliteToTransponders[transponder.ParentSatellite];
                    if (lstTransponders != null)
                    {
                        lstTransponders.Add(transponder);
                    }
                }
            }            
            // With m_Channel still null, InitData takes its create-mode branch here.
            InitControls();
            InitData();
            // OK must not close the dialog by itself; m_OKButton_Click closes it only after
            // validation passes, so a failed check leaves the form open with the error marker.
            m_OKButton.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Constructor Edit
        /// </summary>
        /// <param name="chan">channel to edit</param>
        public ChannelEditor_UFS910(Channel_UFS910 chan, ChannelList channelList, Configuration configuration, ListViewItem channelItem, ListView channelListView)
            : this(channelList, configuration, channelListView)
        {
            m_bCreateNewChannel = false;
            m_Channel = chan;
            m_ChannelItem = channelItem;
            // The combo boxes are cleared and refilled, so this second pass does not duplicate
            // their items.
            InitControls();
            InitData();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fills the satellite and type combo boxes and sets what the user may change from the
        /// configuration flags. It is run once per constructor, which is why every combo is cleared
        /// first.
        /// </summary>
        private void InitControls()
        {
            m_SatelliteComboBox.Items.Clear();
            m_TransponderComboBox.Items.Clear();
            m_TypeComboBox.Items.Clear();
            // A copy is sorted so the order of the channel list's own satellite collection is left
            // as it is.
            List<Satellite> lstSatellites = new List<Satellite>(m_ChannelList.Satellites);
            lstSatellites.Sort(ChannelEditor.CompareSatellitesByName);
            foreach (Satellite satellite in lstSatellites)
            {
                m_SatelliteComboBox.Items.Add(satellite);
            }
            if (m_Configuration.CanEditAdvancedSatelliteSettings == true)
            {
                m_SatelliteSettingsGroupBox.Enabled = true;
            }
            else
            {
                m_SatelliteSettingsGroupBox.Enabled = false;
            }
            if (m_Configuration.CanEditAdvancedTransponderSettings == true)
            {
                m_TransponderSettingsGroupBox.Enabled = true;
            }
            else
            {
                m_TransponderSettingsGroupBox.Enabled = false;
            }
            // The type items are the resource strings themselves; AddNewChannel and InitData
            // compare against these same strings to map to ChannelType.
            m_TypeComboBox.Items.Add(Resources.TV);
            m_TypeComboBox.Items.Add(Resources.Radio);
            // These settings are only enabled as a group; InitData later disables the type combo
            // again in both modes, so it stays read-only whatever this flag says.
            if (m_Configuration.CanEditAdvancedChannelSettings == true)
            {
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

        private void InitLanguageTexts()
        {
            Text = Resources.ChannelEditorTitle;
            m_SatelliteSettingsGroupBox.Text = Resources.SatelliteSettings;
            m_TransponderSettingsGroupBox.Text = Resources.TransponderSettings;
            m_ChannelSettingsGroupBox.Text = Resources.ChannelSettings;
            m_SatelliteNameLabel.Text = Resources.EditChannelDialog_SatelliteName;
            m_FrequencyLabel.Text = Resources.EditChannelDialog_Frequency;           
            m_SRLabel.Text = Resources.EditChannelDialog_SymbolRate;
            m_PolarizationLabel.Text = Resources.EditChannelDialog_Polarization;            
            m_IndexLabel.Text = Resources.Number + ":";
            m_ChannelNameLabel.Text = Resources.Name + ":";
            m_TypeLabel.Text = Resources.EditChannelDialog_Type;            
            m_EncryptedCheckBox.Text = Resources.Encrypted;
            m_HDCheckBox.Text = Resources.HD;                        
            m_LockCheckBox.Text = Resources.EditChannelDialog_Lock;
            m_SkipCheckBox.Text = Resources.EditChannelDialog_Skip;
            m_OKButton.Text = Resources.OK;
            m_CancelButton.Text = Resources.Cancel;
        }

        /// <summary>
        /// Only the selection handlers are attached here; the OK button's Click handler is attached
        /// in InitializeComponent.
        /// </summary>
        private void InitEvents()
        {
            m_SatelliteComboBox.SelectedIndexChanged += new EventHandler(m_SatelliteComboBox_SelectedIndexChanged);
            m_TransponderComboBox.SelectedIndexChanged += new EventHandler(m_TransponderComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Loads the controls either from m_Channel (edit) or with defaults for a new channel
        /// (create), and sets the upper bound for the index check.
        /// </summary>
        private void InitData()
        {
            if (m_Channel != null)
            {
                if (m_Channel.ParentTransponder != null && m_Channel.ParentTransponder.ParentSatellite != null)
                {
                    // The satellite must be selected before the transponder, because its handler
                    // clears the transponder combo and refills it with that satellite's
                    // transponders.
                    m_SatelliteComboBox.SelectedItem = m_Channel.ParentTransponder.ParentSatellite;
                    m_TransponderComboBox.SelectedItem = m_Channel.ParentTransponder;
                }
                m_ChannelIndexTextBox.Text = m_Channel.Index.ToString();
                m_ChannelNameTextBox.Text = m_Channel.Name;                
                if (m_Channel.Type == ChannelType.TV)
                {
                    m_TypeComboBox.SelectedItem = Resources.TV;
                    // The edited channel is already in the list, so its count is the highest valid
                    // index; e.g. with 10 TV channels the range is 1 to 10.
                    m_iMaxIndexValue = m_ChannelList.TVChannels.Count;
                }
                else
                {
                    m_TypeComboBox.SelectedItem = Resources.Radio;
                    m_iMaxIndexValue = m_ChannelList.RadioChannels.Count;
                }
                // The type of an existing channel cannot be changed here.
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
                if (m_Channel.Encrypted == true)
                {
                    m_EncryptedCheckBox.Checked = true;
                }
                else
                {
                    m_EncryptedCheckBox.Checked = false;
                }
                if (m_Channel.HD == true)
                {
                    m_HDCheckBox.Checked = true;
                }
                else
                {
                    m_HDCheckBox.Checked = false;
                }
                m_SIDTextBox.Text = m_Channel.SID.ToString();
                m_VPIDTextBox.Text = m_Channel.VPID.ToString();
                m_APIDTextBox.Text = m_Channel.APID.ToString();
                m_PPIDTextBox.Text = m_Channel.PPID.ToString();
            }
            else
            {                
                // Selecting the first satellite fires its handler, which already fills the
                // transponder combo and selects its first entry.
                if (m_SatelliteComboBox.Items.Count > 0)
                {
                    m_SatelliteComboBox.SelectedIndex = 0;
                }
                if (m_TransponderComboBox.Items.Count > 0)
                {
                    m_TransponderComboBox.SelectedIndex = 0;
                }
                // A new channel takes the type currently shown by the configuration and is
                // proposed as the next number: with 10 TV channels the box shows 11, and 11 is
                // also the top of the valid range.
                if (m_Configuration.CurrentChannelType == ChannelType.TV)
                {
                    m_TypeComboBox.SelectedItem = Resources.TV;
                    m_ChannelIndexTextBox.Text = (m_ChannelList.TVChannels.Count + 1).ToString();
                    m_iMaxIndexValue = m_ChannelList.TVChannels.Count + 1;
                }
                else
                {
                    m_TypeComboBox.SelectedItem = Resources.Radio;
                    m_ChannelIndexTextBox.Text = (m_ChannelList.RadioChannels.Count + 1).ToString();
                    m_iMaxIndexValue = m_ChannelList.RadioChannels.Count + 1;
                }
                m_TypeComboBox.Enabled = false;
                m_LockCheckBox.Checked = false;
                m_SkipCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Marks a text box as invalid and selects its whole text so the user can type over it. For
        /// the index box the message shows the allowed range, e.g. "(1 - 11)".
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

        /// <summary>
        /// Variant with a caller-supplied message, used for the duplicate-channel error.
        /// </summary>
        private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
        {
            textBox.Select(0, textBox.Text.Length);
            m_ErrorProvider.SetError(textBox, strErrorProviderText);
        }

        /// <summary>
        /// Setting an empty message removes the error marker from the control.
        /// </summary>
        private void ResetErrorProviderForTextBox(TextBox textBox)
        {
            m_ErrorProvider.SetError(textBox, string.Empty);
        }

        /// <summary>
        /// Builds a new channel from the dialog fields and appends it to the channel list and the
        /// list view. It relies on ValidateUserInput having passed, so the parses succeed and a
        /// transponder is selected.
        /// </summary>
        private void AddNewChannel()
        {
            Satellite relatedSatellite = m_SatelliteComboBox.SelectedItem as Satellite;
            Transponder relatedTransponder = m_TransponderComboBox.SelectedItem as Transponder;
            int iIndex = 0;
            // The parse result is ignored because the value was already checked in
            // ValidateUserInput.
            int.TryParse(m_ChannelIndexTextBox.Text, out iIndex);
            string strName = m_ChannelNameTextBox.Text;
            ChannelType type;
            string strType = m_TypeComboBox.SelectedItem as string;
            if (strType == Resources.TV)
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
            bool bHD = false;
            if (m_HDCheckBox.Checked)
            {
                bHD = true;
            }
            else
            {
                bHD = false;
            }
            int iSID;
            int.TryParse(m_SIDTextBox.Text, out iSID);
            int iVPID;
            int.TryParse(m_VPIDTextBox.Text, out iVPID);
            int iAPID;
            int.TryParse(m_APIDTextBox.Text, out iAPID);
            int iPPID;
            int.TryParse(m_PPIDTextBox.Text, out iPPID);
            // Transponder-level values such as frequency, symbol rate, polarization, ONID and TID
            // come from the selected transponder, while the PIDs come from the text boxes.
            m_Channel = new Channel_UFS910(relatedTransponder.SatelliteIndex, iIndex, strName, type, relatedSatellite.Name, relatedSatellite.Longitude, string.Empty, relatedTransponder.Pol, "____", bEncrypted, bLock, bSkip, relatedTransponder.Frequency, relatedTransponder.SR, iSID, relatedTransponder.ONID, relatedTransponder.TID, iVPID, iAPID, iPPID, bHD);
            m_Channel.ParentTransponder = relatedTransponder;
            // The target list follows the configuration's current type, which InitData also used
            // to set the type combo in create mode, so the two agree.
            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                m_ChannelList.TVChannels.Add(m_Channel);
            }
            else
            {
                m_ChannelList.RadioChannels.Add(m_Channel);
            }            
            ListViewItem newChannelItem = m_Channel.ToListViewItem(null);
            m_ChannelListView.Items.Add(newChannelItem);                       
            // Every other row is deselected so only the new channel ends up selected and scrolled
            // into view.
            foreach (ListViewItem Item in m_ChannelListView.Items)
            {
                Item.Selected = false;
            }            
            newChannelItem.Selected = true;
            newChannelItem.EnsureVisible();
        }

        /// <summary>
        /// Writes the dialog values back into the existing channel and refreshes its list view row.
        /// </summary>
        private void ChangeExistingChannel()
        {
            Satellite selectedSatellite = m_SatelliteComboBox.SelectedItem as Satellite;
            // Satellite and transponder fields are only overwritten when a selection exists;
            // otherwise the channel keeps its current values.
            if (selectedSatellite != null)
            {
                m_Channel.Satellite = selectedSatellite.Name;
                m_Channel.Position = selectedSatellite.Longitude;
            }
            Transponder selectedTransponder = m_TransponderComboBox.SelectedItem as Transponder;
            if (selectedTransponder != null)
            {
                m_Channel.ParentTransponder = selectedTransponder;
                m_Channel.Frequency = selectedTransponder.Frequency;
                m_Channel.SR = selectedTransponder.SR;
                m_Channel.Polarization = selectedTransponder.Pol;
                m_Channel.TID = selectedTransponder.TID;
                m_Channel.ONID = selectedTransponder.ONID;
            }
            int iIndex = 0;
            int.TryParse(m_ChannelIndexTextBox.Text, out iIndex);
            m_Channel.Index = iIndex;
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
            if (m_HDCheckBox.Checked)
            {
                m_Channel.HD = true;
            }
            else
            {
                m_Channel.HD = false;
            }
            // Each PID is assigned only when its text parses, so an unparsable box leaves the old
            // value in place.
            int iSID = 0;
            if (int.TryParse(m_SIDTextBox.Text, out iSID))
            {
                m_Channel.SID = iSID;
            }
            int iVPID = 0;
            if (int.TryParse(m_VPIDTextBox.Text, out iVPID))
            {
                m_Channel.VPID = iVPID;
            }
            int iAPID = 0;
            if (int.TryParse(m_APIDTextBox.Text, out iAPID))
            {
                m_Channel.APID = iAPID;
            }
            int iPPID = 0;
            if (int.TryParse(m_PPIDTextBox.Text, out iPPID))
            {
                m_Channel.PPID = iPPID;
            }            
            // The row refresh is given the favorites list that matches the channel's own type.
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
        /// Checks the fields in a fixed order and stops at the first failure, so at most one error
        /// marker is shown at a time. All markers are cleared first so that stale ones from an
        /// earlier attempt disappear.
        /// </summary>
        private bool ValidateUserInput()
        {
            ResetErrorProviderForTextBox(m_ChannelIndexTextBox);
            ResetErrorProviderForTextBox(m_SIDTextBox);
            ResetErrorProviderForTextBox(m_VPIDTextBox);
            ResetErrorProviderForTextBox(m_APIDTextBox);
            ResetErrorProviderForTextBox(m_PPIDTextBox);
            m_ErrorProvider.SetError(m_TransponderComboBox, string.Empty);
            // Index:
            int iIndex = 0;
            if (int.TryParse(m_ChannelIndexTextBox.Text, out iIndex) == false)
            {
                SetErrorProviderForTextBox(m_ChannelIndexTextBox);
                return false;
            }
            else
            {
                // Valid range is 1 to m_iMaxIndexValue, which InitData set according to the mode.
                if (iIndex < 1 || iIndex > m_iMaxIndexValue)
                {
                    SetErrorProviderForTextBox(m_ChannelIndexTextBox);
                    return false;
                }
            }
            // SID:                         
            int iSID = 0;
            if (int.TryParse(m_SIDTextBox.Text, out iSID) == false)
            {
                SetErrorProviderForTextBox(m_SIDTextBox);
                return false;
            }
            else
            {
                // Both the low byte and the high byte must fit Convert.ToByte, which limits the
                // value to 0..65535. For 65535 that is 255 and 255; 65536 gives 0 and 256, and 256
                // throws. A negative value throws too: -1 % 256 is -1, and -256 / 256 is -1.
                try
                {
                    Convert.ToByte(iSID % 256);
                    Convert.ToByte(iSID / 256);
                }
                catch (Exception)
                {
                    SetErrorProviderForTextBox(m_SIDTextBox);
                    return false;
                }
            }
            // VPID: 
            int iVPID = 0;
            if (int.TryParse(m_VPIDTextBox.Text, out iVPID) == false)
            {
                SetErrorProviderForTextBox(m_VPIDTextBox);
                return false;
            }
            else
            {
                try
                {
                    Convert.ToByte(iVPID % 256);
                    Convert.ToByte(iVPID / 256);
                }
                catch (Exception)
                {
                    SetErrorProviderForTextBox(m_VPIDTextBox);
                    return false;
                }
            }
            // APID: 
            int iAPID = 0;
            if (int.TryParse(m_APIDTextBox.Text, out iAPID) == false)
            {
                SetErrorProviderForTextBox(m_APIDTextBox);
                return false;
            }
            else
            {
                try
                {
                    Convert.ToByte(iAPID % 256);
                    Convert.ToByte(iAPID / 256);
                }
                catch (Exception)
                {
                    SetErrorProviderForTextBox(m_APIDTextBox);
                    return false;
                }
            }
            // PPID: 
            int iPPID = 0;
            if (int.TryParse(m_PPIDTextBox.Text, out iPPID) == false)
            {
                SetErrorProviderForTextBox(m_PPIDTextBox);
                return false;
            }            
            else
            {
                try
                {
                    Convert.ToByte(iPPID % 256);
                    Convert.ToByte(iPPID / 256);
                }
                catch (Exception)
                {
                    SetErrorProviderForTextBox(m_PPIDTextBox);
                    return false;
                }
            }
            // A new channel needs a transponder; an edited one may keep its existing one.
            if (m_bCreateNewChannel == true && m_TransponderComboBox.SelectedItem == null)
            {
                m_ErrorProvider.SetError(m_TransponderComboBox, Resources.ErrorProviderValidValue);
                return false;
            }
            // Check if channel is already stored
            // Criterion for differenciation: Transponder, SID, VPID, APID, PPID                        
            List<Channel> lstChannels = null;
            // Duplicates are searched in the list of the configuration's current type, not in the
            // list of the channel's own type.
            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                lstChannels = m_ChannelList.TVChannels;
            }
            else
            {
                lstChannels = m_ChannelList.RadioChannels;
            }
            // A channel counts as a duplicate when SID, VPID, APID and PPID match and it has the
            // same transponder object as the current selection.
            foreach (Channel channel in lstChannels)
            {
                if (channel.SID == iSID && channel.VPID == iVPID && channel.APID == iAPID && channel.PPID == iPPID && channel.ParentTransponder == m_TransponderComboBox.SelectedItem)
                {
                    // When creating, any match is a duplicate; when editing, only a match other
                    // than the channel being edited is.
                    if (m_bCreateNewChannel == true)
                    {
                        SetErrorProviderForTextBox(m_SIDTextBox, Resources.ChannelAlreadyExists);
                        return false;
                    }
                    else if (channel != m_Channel)
                    {                        
                        SetErrorProviderForTextBox(m_SIDTextBox, Resources.ChannelAlreadyExists);
                        return false;
                    }                    
                }
            }
            return true;
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// Refills the transponder combo with the transponders of the chosen satellite, ordered by
        /// frequency.
        /// </summary>
        private void m_SatelliteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Satellite selectedSatellite = m_SatelliteComboBox.SelectedItem as Satellite;
            if (selectedSatellite != null)
            {
                m_TransponderComboBox.Items.Clear();
                List<Transponder> transponders = m_dicSatelliteToTransponders[selectedSatellite];  
                // The list stored in the dictionary is sorted in place, so it stays sorted for
                // later selections.
                transponders.Sort(ChannelEditor.CompareTransponderByFrequency);
                if (transponders != null)
                {
                    foreach (Transponder transponder in transponders)
                    {
                        m_TransponderComboBox.Items.Add(transponder);
                    }
                    if (m_TransponderComboBox.Items.Count > 0)
                    {
                        // Selecting the first transponder fires the transponder handler, which
                        // refreshes the read-only fields.
                        m_TransponderComboBox.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the chosen transponder's symbol rate, polarization, TID and ONID in text boxes
        /// that the designer disables, so they only display values.
        /// </summary>
        private void m_TransponderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Transponder selectedTransponder = m_TransponderComboBox.SelectedItem as Transponder;
            if (selectedTransponder != null)
            {
                m_SRTextBox.Text = selectedTransponder.SR.ToString();
                m_PolarizationTextBox.Text = selectedTransponder.Pol.ToString();
                m_TIDTextBox.Text = selectedTransponder.TID.ToString();
                m_ONIDTextBox.Text = selectedTransponder.ONID.ToString();
            }
        }

        /// <summary>
        /// Closes the dialog only after validation passes; on failure it returns and the form stays
        /// open showing the error marker.
        /// </summary>
        private void m_OKButton_Click(object sender, EventArgs e)
        {
            if (ValidateUserInput() == false)
            {                
                return;
            }
            if (m_bCreateNewChannel == false)
            {
                ChangeExistingChannel();
            }
            else
            {
                AddNewChannel();
            }
            this.Close();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the edited channel, or in create mode the channel built by AddNewChannel; it is
        /// null in create mode until OK succeeds.
        /// </summary>
        public Channel Channel
        {
            get { return m_Channel; }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer's component container, which owns the error provider.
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
        /// Designer layout of the three group boxes and the OK and Cancel buttons. The captions set
        /// here are replaced by InitLanguageTexts, and the OK button's DialogResult set here is
        /// reset by the create constructor. Cancel is the form's cancel button, so Escape closes
        /// the dialog with that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_ChannelNameLabel = new Label();
            this.m_IndexLabel = new Label();
            this.m_ChannelIndexTextBox = new TextBox();
            this.m_ChannelNameTextBox = new TextBox();
            this.m_ChannelSettingsGroupBox = new GroupBox();
            this.m_HDCheckBox = new CheckBox();
            this.m_EncryptedCheckBox = new CheckBox();
            this.m_SkipCheckBox = new CheckBox();
            this.m_LockCheckBox = new CheckBox();
            this.m_PPIDTextBox = new TextBox();
            this.m_APIDTextBox = new TextBox();
            this.m_VPIDTextBox = new TextBox();
            this.m_SIDTextBox = new TextBox();
            this.m_TypeComboBox = new ComboBox();
            this.m_PPIDLabel = new Label();
            this.m_APIDLabel = new Label();
            this.m_VPIDLabel = new Label();
            this.m_SIDLabel = new Label();
            this.m_TypeLabel = new Label();
            this.m_TransponderSettingsGroupBox = new GroupBox();
            this.m_TransponderComboBox = new ComboBox();
            this.m_PolarizationTextBox = new TextBox();
            this.m_ONIDTextBox = new TextBox();
            this.m_TIDTextBox = new TextBox();
            this.m_ONIDLabel = new Label();
            this.m_TIDLabel = new Label();
            this.m_SRTextBox = new TextBox();
            this.m_PolarizationLabel = new Label();
            this.m_SRLabel = new Label();
            this.m_FrequencyLabel = new Label();
            this.m_SatelliteNameLabel = new Label();
            this.m_OKButton = new Button();
            this.m_CancelButton = new Button();
            this.m_ErrorProvider = new ErrorProvider(this.components);
            this.m_SatelliteSettingsGroupBox = new GroupBox();
            this.m_SatelliteComboBox = new ComboBox();
            this.m_ChannelSettingsGroupBox.SuspendLayout();
            this.m_TransponderSettingsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.m_SatelliteSettingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ChannelNameLabel
            // 
            this.m_ChannelNameLabel.AutoSize = true;
            this.m_ChannelNameLabel.Location = new Point(18, 56);
            this.m_ChannelNameLabel.Name = "m_ChannelNameLabel";
            this.m_ChannelNameLabel.Size = new Size(38, 13);
            this.m_ChannelNameLabel.TabIndex = 2;
            this.m_ChannelNameLabel.Text = "Name:";
            // 
            // m_IndexLabel
            // 
            this.m_IndexLabel.AutoSize = true;
            this.m_IndexLabel.Location = new Point(18, 28);
            this.m_IndexLabel.Name = "m_IndexLabel";
            this.m_IndexLabel.Size = new Size(36, 13);
            this.m_IndexLabel.TabIndex = 0;
            this.m_IndexLabel.Text = "Index:";
            // 
            // m_ChannelIndexTextBox
            // 
            this.m_ChannelIndexTextBox.AcceptsReturn = true;
            this.m_ChannelIndexTextBox.Location = new Point(94, 25);
            this.m_ChannelIndexTextBox.MaxLength = 5;
            this.m_ChannelIndexTextBox.Name = "m_ChannelIndexTextBox";
            this.m_ChannelIndexTextBox.Size = new Size(100, 20);
            this.m_ChannelIndexTextBox.TabIndex = 1;
            // 
            // m_ChannelNameTextBox
            // 
            this.m_ChannelNameTextBox.Location = new Point(94, 53);
            this.m_ChannelNameTextBox.MaxLength = 50;
            this.m_ChannelNameTextBox.Name = "m_ChannelNameTextBox";
            this.m_ChannelNameTextBox.Size = new Size(333, 20);
            this.m_ChannelNameTextBox.TabIndex = 3;
            // 
            // m_ChannelSettingsGroupBox
            // 
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_HDCheckBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_EncryptedCheckBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SkipCheckBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_LockCheckBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelNameLabel);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_PPIDTextBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_IndexLabel);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelIndexTextBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_APIDTextBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelNameTextBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_VPIDTextBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SIDTextBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_TypeComboBox);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_PPIDLabel);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_APIDLabel);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_VPIDLabel);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SIDLabel);
            this.m_ChannelSettingsGroupBox.Controls.Add(this.m_TypeLabel);
            this.m_ChannelSettingsGroupBox.Location = new Point(10, 194);
            this.m_ChannelSettingsGroupBox.Name = "m_ChannelSettingsGroupBox";
            this.m_ChannelSettingsGroupBox.Size = new Size(445, 204);
            this.m_ChannelSettingsGroupBox.TabIndex = 1;
            this.m_ChannelSettingsGroupBox.TabStop = false;
            this.m_ChannelSettingsGroupBox.Text = "Channel Settings";
            // 
            // m_HDCheckBox
            // 
            this.m_HDCheckBox.Location = new Point(291, 107);
            this.m_HDCheckBox.Name = "m_HDCheckBox";
            this.m_HDCheckBox.Size = new Size(137, 24);
            this.m_HDCheckBox.TabIndex = 17;
            this.m_HDCheckBox.Text = "HD";
            this.m_HDCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_EncryptedCheckBox
            // 
            this.m_EncryptedCheckBox.Location = new Point(291, 79);
            this.m_EncryptedCheckBox.Name = "m_EncryptedCheckBox";
            this.m_EncryptedCheckBox.Size = new Size(136, 24);
            this.m_EncryptedCheckBox.TabIndex = 16;
            this.m_EncryptedCheckBox.Text = "Encrypted";
            this.m_EncryptedCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_SkipCheckBox
            // 
            this.m_SkipCheckBox.Location = new Point(291, 167);
            this.m_SkipCheckBox.Name = "m_SkipCheckBox";
            this.m_SkipCheckBox.Size = new Size(136, 17);
            this.m_SkipCheckBox.TabIndex = 15;
            this.m_SkipCheckBox.Text = "Skip";
            this.m_SkipCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_LockCheckBox
            // 
            this.m_LockCheckBox.Location = new Point(291, 139);
            this.m_LockCheckBox.Name = "m_LockCheckBox";
            this.m_LockCheckBox.Size = new Size(137, 17);
            this.m_LockCheckBox.TabIndex = 14;
            this.m_LockCheckBox.Text = "Lock";
            this.m_LockCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_PPIDTextBox
            // 
            this.m_PPIDTextBox.Location = new Point(94, 165);
            this.m_PPIDTextBox.Name = "m_PPIDTextBox";
            this.m_PPIDTextBox.Size = new Size(100, 20);
            this.m_PPIDTextBox.TabIndex = 13;
            // 
            // m_APIDTextBox
            // 
            this.m_APIDTextBox.Location = new Point(94, 137);
            this.m_APIDTextBox.Name = "m_APIDTextBox";
            this.m_APIDTextBox.Size = new Size(100, 20);
            this.m_APIDTextBox.TabIndex = 12;
            // 
            // m_VPIDTextBox
            // 
            this.m_VPIDTextBox.Location = new Point(94, 109);
            this.m_VPIDTextBox.Name = "m_VPIDTextBox";
            this.m_VPIDTextBox.Size = new Size(100, 20);
            this.m_VPIDTextBox.TabIndex = 11;
            // 
            // m_SIDTextBox
            // 
            this.m_SIDTextBox.Location = new Point(94, 81);
            this.m_SIDTextBox.Name = "m_SIDTextBox";
            this.m_SIDTextBox.Size = new Size(100, 20);
            this.m_SIDTextBox.TabIndex = 10;
            // 
            // m_TypeComboBox
            // 
            this.m_TypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TypeComboBox.FormattingEnabled = true;
            this.m_TypeComboBox.Location = new Point(328, 24);
            this.m_TypeComboBox.Name = "m_TypeComboBox";
            this.m_TypeComboBox.Size = new Size(100, 21);
            this.m_TypeComboBox.TabIndex = 7;
            // 
            // m_PPIDLabel
            // 
            this.m_PPIDLabel.AutoSize = true;
            this.m_PPIDLabel.Location = new Point(18, 168);
            this.m_PPIDLabel.Name = "m_PPIDLabel";
            this.m_PPIDLabel.Size = new Size(53, 13);
            this.m_PPIDLabel.TabIndex = 6;
            this.m_PPIDLabel.Text = "PCR PID:";
            // 
            // m_APIDLabel
            // 
            this.m_APIDLabel.AutoSize = true;
            this.m_APIDLabel.Location = new Point(18, 140);
            this.m_APIDLabel.Name = "m_APIDLabel";
            this.m_APIDLabel.Size = new Size(58, 13);
            this.m_APIDLabel.TabIndex = 5;
            this.m_APIDLabel.Text = "Audio PID:";
            // 
            // m_VPIDLabel
            // 
            this.m_VPIDLabel.AutoSize = true;
            this.m_VPIDLabel.Location = new Point(18, 112);
            this.m_VPIDLabel.Name = "m_VPIDLabel";
            this.m_VPIDLabel.Size = new Size(58, 13);
            this.m_VPIDLabel.TabIndex = 4;
            this.m_VPIDLabel.Text = "Video PID:";
            // 
            // m_SIDLabel
            // 
            this.m_SIDLabel.AutoSize = true;
            this.m_SIDLabel.Location = new Point(18, 84);
            this.m_SIDLabel.Name = "m_SIDLabel";
            this.m_SIDLabel.Size = new Size(60, 13);
            this.m_SIDLabel.TabIndex = 3;
            this.m_SIDLabel.Text = "Service ID:";
            // 
            // m_TypeLabel
            // 
            this.m_TypeLabel.AutoSize = true;
            this.m_TypeLabel.Location = new Point(288, 27);
            this.m_TypeLabel.Name = "m_TypeLabel";
            this.m_TypeLabel.Size = new Size(34, 13);
            this.m_TypeLabel.TabIndex = 0;
            this.m_TypeLabel.Text = "Type:";
            // 
            // m_TransponderSettingsGroupBox
            // 
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_TransponderComboBox);
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_PolarizationTextBox);
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_ONIDTextBox);
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_TIDTextBox);
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_ONIDLabel);
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_TIDLabel);
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_SRTextBox);
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_PolarizationLabel);
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_SRLabel);
            this.m_TransponderSettingsGroupBox.Controls.Add(this.m_FrequencyLabel);
            this.m_TransponderSettingsGroupBox.Location = new Point(10, 76);
            this.m_TransponderSettingsGroupBox.Name = "m_TransponderSettingsGroupBox";
            this.m_TransponderSettingsGroupBox.Size = new Size(445, 112);
            this.m_TransponderSettingsGroupBox.TabIndex = 2;
            this.m_TransponderSettingsGroupBox.TabStop = false;
            this.m_TransponderSettingsGroupBox.Text = "Transponder Settings";
            // 
            // m_TransponderComboBox
            // 
            this.m_TransponderComboBox.DropDownHeight = 200;
            this.m_TransponderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TransponderComboBox.FormattingEnabled = true;
            this.m_TransponderComboBox.IntegralHeight = false;
            this.m_TransponderComboBox.Location = new Point(103, 23);
            this.m_TransponderComboBox.Name = "m_TransponderComboBox";
            this.m_TransponderComboBox.Size = new Size(121, 21);
            this.m_TransponderComboBox.TabIndex = 15;
            // 
            // m_PolarizationTextBox
            // 
            this.m_PolarizationTextBox.Enabled = false;
            this.m_PolarizationTextBox.Location = new Point(103, 78);
            this.m_PolarizationTextBox.Name = "m_PolarizationTextBox";
            this.m_PolarizationTextBox.Size = new Size(100, 20);
            this.m_PolarizationTextBox.TabIndex = 14;
            // 
            // m_ONIDTextBox
            // 
            this.m_ONIDTextBox.Enabled = false;
            this.m_ONIDTextBox.Location = new Point(328, 51);
            this.m_ONIDTextBox.Name = "m_ONIDTextBox";
            this.m_ONIDTextBox.Size = new Size(100, 20);
            this.m_ONIDTextBox.TabIndex = 13;
            // 
            // m_TIDTextBox
            // 
            this.m_TIDTextBox.Enabled = false;
            this.m_TIDTextBox.Location = new Point(328, 23);
            this.m_TIDTextBox.Name = "m_TIDTextBox";
            this.m_TIDTextBox.Size = new Size(100, 20);
            this.m_TIDTextBox.TabIndex = 12;
            // 
            // m_ONIDLabel
            // 
            this.m_ONIDLabel.AutoSize = true;
            this.m_ONIDLabel.Location = new Point(288, 54);
            this.m_ONIDLabel.Name = "m_ONIDLabel";
            this.m_ONIDLabel.Size = new Size(37, 13);
            this.m_ONIDLabel.TabIndex = 11;
            this.m_ONIDLabel.Text = "ONID:";
            // 
            // m_TIDLabel
            // 
            this.m_TIDLabel.AutoSize = true;
            this.m_TIDLabel.Location = new Point(288, 26);
            this.m_TIDLabel.Name = "m_TIDLabel";
            this.m_TIDLabel.Size = new Size(28, 13);
            this.m_TIDLabel.TabIndex = 10;
            this.m_TIDLabel.Text = "TID:";
            // 
            // m_SRTextBox
            // 
            this.m_SRTextBox.Enabled = false;
            this.m_SRTextBox.Location = new Point(103, 51);
            this.m_SRTextBox.Name = "m_SRTextBox";
            this.m_SRTextBox.Size = new Size(100, 20);
            this.m_SRTextBox.TabIndex = 8;
            // 
            // m_PolarizationLabel
            // 
            this.m_PolarizationLabel.AutoSize = true;
            this.m_PolarizationLabel.Location = new Point(18, 81);
            this.m_PolarizationLabel.Name = "m_PolarizationLabel";
            this.m_PolarizationLabel.Size = new Size(64, 13);
            this.m_PolarizationLabel.TabIndex = 4;
            this.m_PolarizationLabel.Text = "Polarization:";
            // 
            // m_SRLabel
            // 
            this.m_SRLabel.AutoSize = true;
            this.m_SRLabel.Location = new Point(18, 54);
            this.m_SRLabel.Name = "m_SRLabel";
            this.m_SRLabel.Size = new Size(70, 13);
            this.m_SRLabel.TabIndex = 3;
            this.m_SRLabel.Text = "Symbol Rate:";
            // 
            // m_FrequencyLabel
            // 
            this.m_FrequencyLabel.AutoSize = true;
            this.m_FrequencyLabel.Location = new Point(18, 26);
            this.m_FrequencyLabel.Name = "m_FrequencyLabel";
            this.m_FrequencyLabel.Size = new Size(60, 13);
            this.m_FrequencyLabel.TabIndex = 2;
            this.m_FrequencyLabel.Text = "Frequency:";
            // 
            // m_SatelliteNameLabel
            // 
            this.m_SatelliteNameLabel.AutoSize = true;
            this.m_SatelliteNameLabel.Location = new Point(16, 25);
            this.m_SatelliteNameLabel.Name = "m_SatelliteNameLabel";
            this.m_SatelliteNameLabel.Size = new Size(78, 13);
            this.m_SatelliteNameLabel.TabIndex = 0;
            this.m_SatelliteNameLabel.Text = "Satellite Name:";
            // 
            // m_OKButton
            // 
            this.m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_OKButton.DialogResult = DialogResult.OK;
            this.m_OKButton.Location = new Point(80, 410);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new Size(75, 23);
            this.m_OKButton.TabIndex = 3;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new EventHandler(this.m_OKButton_Click);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_CancelButton.DialogResult = DialogResult.Cancel;
            this.m_CancelButton.Location = new Point(313, 410);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new Size(75, 23);
            this.m_CancelButton.TabIndex = 4;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // m_SatelliteSettingsGroupBox
            // 
            this.m_SatelliteSettingsGroupBox.Controls.Add(this.m_SatelliteComboBox);
            this.m_SatelliteSettingsGroupBox.Controls.Add(this.m_SatelliteNameLabel);
            this.m_SatelliteSettingsGroupBox.Location = new Point(12, 12);
            this.m_SatelliteSettingsGroupBox.Name = "m_SatelliteSettingsGroupBox";
            this.m_SatelliteSettingsGroupBox.Size = new Size(443, 58);
            this.m_SatelliteSettingsGroupBox.TabIndex = 6;
            this.m_SatelliteSettingsGroupBox.TabStop = false;
            this.m_SatelliteSettingsGroupBox.Text = "Satellite Settings";
            // 
            // m_SatelliteComboBox
            // 
            this.m_SatelliteComboBox.DropDownHeight = 200;
            this.m_SatelliteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_SatelliteComboBox.FormattingEnabled = true;
            this.m_SatelliteComboBox.IntegralHeight = false;
            this.m_SatelliteComboBox.Location = new Point(101, 22);
            this.m_SatelliteComboBox.Name = "m_SatelliteComboBox";
            this.m_SatelliteComboBox.Size = new Size(121, 21);
            this.m_SatelliteComboBox.TabIndex = 9;
            // 
            // ChannelEditor_UFS910
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new Size(467, 445);
            this.Controls.Add(this.m_SatelliteSettingsGroupBox);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_TransponderSettingsGroupBox);
            this.Controls.Add(this.m_ChannelSettingsGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelEditor_UFS910";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ChannelEditor";
            this.TopMost = true;
            this.m_ChannelSettingsGroupBox.ResumeLayout(false);
            this.m_ChannelSettingsGroupBox.PerformLayout();
            this.m_TransponderSettingsGroupBox.ResumeLayout(false);
            this.m_TransponderSettingsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.m_SatelliteSettingsGroupBox.ResumeLayout(false);
            this.m_SatelliteSettingsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Fields
        /// <summary>
        /// True in create mode; selects AddNewChannel or ChangeExistingChannel on OK and relaxes
        /// the duplicate and transponder checks for edits.
        /// </summary>
        private bool m_bCreateNewChannel;
        /// <summary>
        /// Highest accepted channel index, set by InitData: the list count when editing, count plus
        /// one when creating.
        /// </summary>
        private int m_iMaxIndexValue;
        /// <summary>
        /// Transponders grouped by their parent satellite; built in the create constructor and read
        /// by the satellite selection handler.
        /// </summary>
        private Dictionary<Satellite, List<Transponder>> m_dicSatelliteToTransponders;        
        private Configuration m_Configuration;
        private ChannelList m_ChannelList;
        /// <summary>
        /// Channel shown or edited by the dialog; stays null in create mode until AddNewChannel
        /// builds it.
        /// </summary>
        private Channel_UFS910 m_Channel;
        /// <summary>
        /// List view that receives the row for a new channel.
        /// </summary>
        private ListView m_ChannelListView;
        /// <summary>
        /// List view row of the edited channel, stored by the edit constructor.
        /// </summary>
        private ListViewItem m_ChannelItem;

        private IContainer components;
        private GroupBox m_ChannelSettingsGroupBox;
        private GroupBox m_TransponderSettingsGroupBox;
        private TextBox m_ChannelNameTextBox;
        private TextBox m_ChannelIndexTextBox;
        private Label m_ChannelNameLabel;
        private Label m_IndexLabel;
        private Button m_OKButton;
        private Button m_CancelButton;
        /// <summary>
        /// Shows the validation markers next to the text boxes and the transponder combo.
        /// </summary>
        private ErrorProvider m_ErrorProvider;
        private Label m_TypeLabel;
        private Label m_PPIDLabel;
        private Label m_APIDLabel;
        private Label m_VPIDLabel;
        private Label m_SIDLabel;
        private ComboBox m_TypeComboBox;
        private TextBox m_PPIDTextBox;
        private TextBox m_APIDTextBox;
        private TextBox m_VPIDTextBox;
        private TextBox m_SIDTextBox;
        private Label m_PolarizationLabel;
        private Label m_SRLabel;
        private Label m_FrequencyLabel;
        private Label m_SatelliteNameLabel;
        private TextBox m_SRTextBox;
        private GroupBox m_SatelliteSettingsGroupBox;
        private TextBox m_ONIDTextBox;
        private TextBox m_TIDTextBox;
        private Label m_ONIDLabel;
        private Label m_TIDLabel;
        private ComboBox m_SatelliteComboBox;
        private ComboBox m_TransponderComboBox;
        private TextBox m_PolarizationTextBox;
        private CheckBox m_SkipCheckBox;
        private CheckBox m_LockCheckBox;
        private CheckBox m_EncryptedCheckBox;
        private CheckBox m_HDCheckBox;
        #endregion
    }
}
