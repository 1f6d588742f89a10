/*
 * A modal dialog that either edits an existing satellite channel or creates a new one inside a
 * ChannelList. The constructors chain: the parameterless one builds the controls, loads localized
 * texts and wires the combo handlers; the list-based one maps each satellite to its transponders
 * and fills the form for a new channel; the channel-based one refills the form from the given
 * channel. The satellite combo refills the transponder combo, which in turn fills the read-only
 * transponder fields. Clicking OK runs ValidateUserInput, then either updates the channel in place
 * or creates one and appends it to the channel list and list view, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
  public partial class ChannelEditor : Form
  {
    /// <summary>
    /// True for the list-based constructor and set back to false by the channel-based one; it picks
    /// add or update on OK and changes how the duplicate check treats a match.
    /// </summary>
    private Boolean                                          m_bCreateNewChannel       = false;
    /// <summary>
    /// Upper bound of the accepted channel index, set in InitData. When editing it is the number of
    /// channels of that type; when creating it is that number plus one, so a new channel can take
    /// the slot after the last one.
    /// </summary>
    private Int32                                            m_iMaxIndexValue          = 0;
    /// <summary>
    /// Built once in the list-based constructor and read by the satellite combo handler to list the
    /// transponders of the chosen satellite.
    /// </summary>
    private Dictionary<Satellite, List<Transponder>>         m_dicSatelliteToTransponders;

    private Configuration                                    m_Configuration           = null;
    private ChannelList                                      m_ChannelList             = null;
    /// <summary>
    /// Null in create mode until AddNewChannel assigns the new channel; read back through the
    /// Channel property.
    /// </summary>
    private Channel                                          m_Channel                 = null;
    /// <summary>
    /// List view that AddNewChannel appends the new item to and whose selection it resets.
    /// </summary>
    private ListView                                         m_ChannelListView         = null;
    private ListViewItem                                     m_ChannelItem             = null;
    
    //============================================================================
    //============================================================================
    public ChannelEditor()
    {
      // Must run first, because InitLanguageTexts and InitEvents both touch the controls it
      // creates.
      InitializeComponent();

      InitLanguageTexts();
      // The handlers are wired before any InitData call in the constructor chain, so selecting a
      // satellite there also refills and selects a transponder.
      InitEvents();
    }

    //============================================================================
    //============================================================================
    public ChannelEditor(ChannelList channelList, Configuration configuration, ListView channelListView) : this()
    {
      // Creation mode is the default; the channel-based constructor, which chains to this one,
      // switches it off afterwards.
      this.m_bCreateNewChannel = true;
      this.m_ChannelList       = channelList;
      this.m_Configuration     = configuration;
      this.m_ChannelListView   = channelListView;

      //Initialize values for satellites and transponders
      m_dicSatelliteToTransponders = new Dictionary<Satellite, List<Transponder>>();
      // Each satellite gets an empty list first, so satellites without transponders still have a
      // key and the combo handler finds a list for them.
      foreach (Satellite sat in this.m_ChannelList.Satellites)
      {
        List<Transponder> t = new List<Transponder>();

        m_dicSatelliteToTransponders.Add(sat, t);
      }
      
      // Transponders without a parent satellite are skipped. The indexer lookup requires every
      // parent satellite to appear in Satellites, otherwise it throws KeyNotFoundException.
      foreach (Transponder tr in this.m_ChannelList.Transponders)
      {
        if (tr.ParentSatellite != null)
        {
          List<Transponder>  t = m_dicSatelliteToTransponders[tr.ParentSatellite];

          if (t != null)
          {
            t.Add(tr);
          }
        }
      }

      // InitControls has to fill the combos before InitData selects items in them.
      InitControls();
      InitData();

      // The designer gives OK a DialogResult of OK, which would close the form on any click; with
      // None, the form closes only when m_OKButton_Click reaches Close after validation passes.
      m_OKButton.DialogResult = DialogResult.None;
    }

    //============================================================================
    //============================================================================
    public ChannelEditor(Channel chan, ChannelList channelList, Configuration configuration, ListViewItem channelItem, ListView channelListView) : this(channelList, configuration, channelListView)
    {
      // By this point the chained constructor has already run InitControls and InitData in create
      // mode; the fields set here make the second run below load the existing channel instead.
      this.m_bCreateNewChannel = false;
      this.m_Channel           = chan;
      this.m_ChannelItem       = channelItem;
            
      // A second call is harmless because InitControls clears every combo before refilling it.
      // This run also recomputes m_iMaxIndexValue for edit mode.
      InitControls();
      InitData();
    }

    //============================================================================
    //============================================================================
    private void InitControls()
    {
      //First init the combo boxes
      m_SatelliteComboBox.Items.Clear();
      // Clearing all three combos lets this method run twice, as the channel-based constructor
      // requires.
      m_TransponderComboBox.Items.Clear();
      m_TypeComboBox.Items.Clear();

      //First copy the satellites in to a temporary list in order to sort it by name
      List<Satellite>  satelliteList = new List<Satellite>(m_ChannelList.Satellites);
      // Sorting a copy leaves the order of m_ChannelList.Satellites untouched.
      // CompareSatellitesByName puts null entries first.
      satelliteList.Sort(delegate(Satellite s1, Satellite s2) { return CompareSatellitesByName(s1, s2); });

      foreach (Satellite sat in satelliteList)
      {
        m_SatelliteComboBox.Items.Add(sat);
      }

      // Disabling the group box also disables the satellite combo inside it, so the satellite
      // cannot be changed, although InitData can still select one programmatically.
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

      // The type items are the resource strings themselves; InitData, AddNewChannel and
      // ValidateUserInput compare SelectedItem against these same strings to tell TV from Radio.
      m_TypeComboBox.Items.Add(Resources.TV);
      m_TypeComboBox.Items.Add(Resources.Radio);

      // This flag covers the type, lock, skip and PID controls; index and name stay editable in
      // either case, and InitData disables the type combo afterwards anyway.
      if (m_Configuration.CanEditAdvancedChannelSettings == true)
      {
        m_TypeComboBox.Enabled  = true;
        m_LockCheckBox.Enabled  = true;
        m_SkipCheckBox.Enabled  = true;
        m_SIDTextBox.Enabled    = true;
        m_VPIDTextBox.Enabled   = true;
        m_APIDTextBox.Enabled   = true;
        m_PPIDTextBox.Enabled   = true;
      }
      else
      {
        m_TypeComboBox.Enabled  = false;
        m_LockCheckBox.Enabled  = false;
        m_SkipCheckBox.Enabled  = false;
        m_SIDTextBox.Enabled    = false;
        m_VPIDTextBox.Enabled   = false;
        m_APIDTextBox.Enabled   = false;
        m_PPIDTextBox.Enabled   = false;
      }
    }

    //============================================================================
    //============================================================================
    private void InitLanguageTexts()
    {
      // Replaces the designer's fixed English texts with localized resources. Number and Name get
      // a colon appended here, while the TID and ONID labels keep their designer text.
      this.Text                                   = Resources.ChannelEditorTitle;

      m_SatelliteSettingsGroupBox.Text            = Resources.SatelliteSettings;            
      m_TransponderSettingsGroupBox.Text          = Resources.TransponderSettings;
      m_ChannelSettingsGroupBox.Text              = Resources.ChannelSettings; 

      m_SatelliteNameLabel.Text                   = Resources.EditChannelDialog_SatelliteName;
      m_FrequencyLabel.Text                       = Resources.EditChannelDialog_Frequency;
      m_SRLabel.Text                              = Resources.EditChannelDialog_SymbolRate;
      m_PolarizationLabel.Text                    = Resources.EditChannelDialog_Polarization;
      
      m_IndexLabel.Text                           = Resources.Number + ":";
      m_ChannelNameLabel.Text                     = Resources.Name + ":";
      m_TypeLabel.Text                            = Resources.EditChannelDialog_Type;
            
      m_LockCheckBox.Text                         = Resources.EditChannelDialog_Lock;
      m_SkipCheckBox.Text                         = Resources.EditChannelDialog_Skip;

      m_OKButton.Text                             = Resources.OK;
      m_CancelButton.Text                         = Resources.Cancel;
    }
    
    //============================================================================
    //============================================================================
    private void InitEvents()
    {
      // Changing the satellite repopulates the transponder combo; changing the transponder fills
      // the disabled symbol rate, polarization, TID and ONID boxes.
      m_SatelliteComboBox.SelectedIndexChanged    += new EventHandler(m_SatelliteComboBox_SelectedIndexChanged);
      m_TransponderComboBox.SelectedIndexChanged  += new EventHandler(m_TransponderComboBox_SelectedIndexChanged);
    }

    //============================================================================
    //============================================================================
    private void InitData()
    {
      // A non-null channel means edit mode and its values are loaded; otherwise defaults for a new
      // channel are set.
      if (m_Channel != null)
      {
        if (m_Channel.ParentTransponder != null)
        {
          if (m_Channel.ParentTransponder.ParentSatellite != null)
          {
            // Setting the satellite fires its handler, which clears the transponder combo, refills
            // it and selects the first entry. The channel's own transponder is selected only
            // afterwards, because the reverse order would lose that selection when the combo is
            // cleared.
            m_SatelliteComboBox.SelectedItem    = m_Channel.ParentTransponder.ParentSatellite;
            m_TransponderComboBox.SelectedItem  = m_Channel.ParentTransponder;
          }
        }

        m_ChannelIndexTextBox.Text              = m_Channel.Index.ToString();
        m_ChannelNameTextBox.Text               = m_Channel.Name;

        if (m_Channel.Type == ChannelType.TV)
        {
          m_TypeComboBox.SelectedItem = Resources.TV;
          // The channel is already in the list, so the bound is the current count; with 120 TV
          // channels the accepted range is 1 to 120.
          this.m_iMaxIndexValue       = m_ChannelList.TVChannels.Count;
        }
        else
        {
          m_TypeComboBox.SelectedItem = Resources.Radio;
          this.m_iMaxIndexValue       = m_ChannelList.RadioChannels.Count;
        }

        //Disable editing type
        m_TypeComboBox.Enabled = false;


        // Lock and Skip are copied to the check boxes as they are.
        if (m_Channel.Lock == true)
        {
          m_LockCheckBox.Checked = true;
        }
        else
        {
          m_LockCheckBox.Checked = false;
        }

        if (m_Channel.Skip == true)
        {
          m_SkipCheckBox.Checked = true;
        }
        else
        {
          m_SkipCheckBox.Checked = false;
        }

        // PIDs are shown as decimal numbers, which is the form ValidateUserInput parses back.
        m_SIDTextBox.Text                       = m_Channel.SID.ToString();
        m_VPIDTextBox.Text                      = m_Channel.VPID.ToString();
        m_APIDTextBox.Text                      = m_Channel.APID.ToString();
        m_PPIDTextBox.Text                      = m_Channel.PPID.ToString();
      }
      else
      {
        if (m_SatelliteComboBox.Items.Count > 0)
        {
          m_SatelliteComboBox.SelectedIndex   = 0;      //This also automatically sets the selected transponder
        }

        // Guards the case with no satellites, or a first satellite without transponders, where the
        // combo stays empty and ValidateUserInput later rejects creation.
        if (m_TransponderComboBox.Items.Count > 0)
        {
          m_TransponderComboBox.SelectedIndex = 0;
        }

        // A new channel's type follows the configuration's current channel type. Its index
        // defaults to the next free slot: with 57 radio channels the box shows 58 and the range is
        // 1 to 58.
        if (m_Configuration.CurrentChannelType == ChannelType.TV)
        {
          m_TypeComboBox.SelectedItem         = Resources.TV;
          m_ChannelIndexTextBox.Text          = (m_ChannelList.TVChannels.Count + 1).ToString();
          this.m_iMaxIndexValue               = m_ChannelList.TVChannels.Count + 1;
        }
        else
        {
          m_TypeComboBox.SelectedItem         = Resources.Radio;
          m_ChannelIndexTextBox.Text          = (m_ChannelList.RadioChannels.Count + 1).ToString();
          this.m_iMaxIndexValue               = m_ChannelList.RadioChannels.Count + 1;
        }

        //Disable editing type
        m_TypeComboBox.Enabled = false;

        // A new channel starts unlocked and unskipped. The PID boxes stay empty, so validation
        // fails on the SID until numbers are entered.
        m_LockCheckBox.Checked                  = false;
        m_SkipCheckBox.Checked                  = false;
      }
    }

    //============================================================================
    //============================================================================
    private void SetErrorProviderForTextBox(TextBox textBox)
    {
      // Selecting the whole text lets the user type over the bad value straight away.
      textBox.Select(0, textBox.Text.Length);

      //First the special case that the channel index is incorrect (this text is customized for this)
      if (textBox == m_ChannelIndexTextBox)
      {
        // Only the index message names its range, for example the valid-value text followed by "
        // (1 - 121)".
        m_ErrorProvider.SetError(textBox, Resources.ErrorProviderValidValue + " (1 - " + this.m_iMaxIndexValue.ToString() + ")");
      }
      else
      {
        m_ErrorProvider.SetError(textBox, Resources.ErrorProviderValidValue);
      }
    }

    //============================================================================
    //============================================================================
    private void SetErrorProviderForTextBox(TextBox textBox, String strErrorProviderText)
    {
      // Used for the duplicate-channel message, which replaces the generic valid-value text.
      textBox.Select(0, textBox.Text.Length);
      m_ErrorProvider.SetError(textBox, strErrorProviderText);
    }

    //============================================================================
    //============================================================================
    private void ResetErrorProviderForTextBox(TextBox textBox)
    {
      // An empty error string clears the ErrorProvider icon for the box.
      m_ErrorProvider.SetError(textBox, String.Empty);
    }
    
    //============================================================================
    //============================================================================
    private void AddNewChannel()
    {
      // ValidateUserInput guarantees a transponder in create mode. Transponders are only listed
      // after a satellite has been selected, so sat is also non-null here.
      Satellite         sat     = m_SatelliteComboBox.SelectedItem as Satellite;
      Transponder       trans   = m_TransponderComboBox.SelectedItem as Transponder;

      Int32             index;
      // The parse result is ignored because ValidateUserInput has already checked this same text.
      Int32.TryParse(m_ChannelIndexTextBox.Text, out index);
      String            name    = m_ChannelNameTextBox.Text;
      ChannelType       type;
      // The selected type string is mapped back to ChannelType; anything other than the TV string
      // counts as Radio.
      String            strType = m_TypeComboBox.SelectedItem as String;

      if (strType == Resources.TV)
      {
        type = ChannelType.TV;
      }
      else
      {
        type = ChannelType.Radio;
      }

      Boolean           bLock, bSkip;

      if (m_LockCheckBox.Checked == true)
      {
        bLock = true;
      }
      else
      {
        bLock = false;
      }

      if (m_SkipCheckBox.Checked == true)
      {
        bSkip = true;
      }
      else
      {
        bSkip = false;
      }

      Int32             sid;
      Int32.TryParse(m_SIDTextBox.Text, out sid);

      Int32             vpid;
      Int32.TryParse(m_VPIDTextBox.Text, out vpid);

      Int32             apid;
      Int32.TryParse(m_APIDTextBox.Text, out apid);

      Int32             ppid;
      Int32.TryParse(m_PPIDTextBox.Text, out ppid);

      // Frequency, symbol rate, polarization, ONID and TID are taken from the selected
      // transponder, and the satellite name and longitude from the selected satellite.
      m_Channel                 = new Channel(index, name, type, sat.Name, sat.Longitude, String.Empty,
                              trans.Pol, "____", bLock, bSkip, trans.Frequency, trans.SR, sid, trans.ONID,
                              trans.TID, vpid, apid, ppid);
      // The parent link is what the duplicate check in ValidateUserInput and the edit path of
      // InitData compare against.
      m_Channel.ParentTransponder = trans;

      // The target list comes from the configuration's current type, the same source InitData used
      // to set the type combo, so the channel's type and its list match.
      if (m_Configuration.CurrentChannelType == ChannelType.TV)
      {
        m_ChannelList.TVChannels.Add(m_Channel);
      }
      else
      {
        m_ChannelList.RadioChannels.Add(m_Channel);
      }

      // The new item is appended at the end of the list view, whatever index the user entered.
      ListViewItem newItem = m_Channel.ToListViewItem(null);
      
      m_ChannelListView.Items.Add(newItem);

      //Unselect all Listview items
      foreach (ListViewItem item in m_ChannelListView.Items)
      {
        // Clearing every selection first leaves only the new item selected; EnsureVisible then
        // scrolls to it.
        item.Selected = false;
      }

      newItem.Selected = true;
      newItem.EnsureVisible();
    }
    
    //============================================================================
    //============================================================================
    private void ChangeExistingChannel()
    {
      // The satellite name and position are copied only when a satellite is selected; otherwise
      // the old values stay.
      Satellite         sat     = m_SatelliteComboBox.SelectedItem as Satellite;

      if (sat != null)
      {
        m_Channel.Satellite     = sat.Name;
        m_Channel.Position      = sat.Longitude;
      }

      Transponder       trans   = m_TransponderComboBox.SelectedItem as Transponder;

      if (trans != null)
      {
        // Besides relinking the channel, the transponder's tuning values are copied into the
        // channel's own fields.
        m_Channel.ParentTransponder  = trans;
        m_Channel.Frequency     = trans.Frequency;
        m_Channel.SR            = trans.SR;
        m_Channel.Polarization  = trans.Pol;
        m_Channel.TID           = trans.TID;
        m_Channel.ONID          = trans.ONID;
      }
      
      Int32 index;
      Int32.TryParse(m_ChannelIndexTextBox.Text, out index);

      // Only the channel's Index property changes here; its position in the TV or radio list stays
      // the same.
      m_Channel.Index         = index;
      m_Channel.Name          = m_ChannelNameTextBox.Text;

      if (m_LockCheckBox.Checked == true)
      {
        m_Channel.Lock = true;
      }
      else
      {
        m_Channel.Lock = false;
      }

      if (m_SkipCheckBox.Checked == true)
      {
        m_Channel.Skip = true;
      }
      else
      {
        m_Channel.Skip = false;
      }

      Int32 iValue;

      // Each PID is written only if it parses, so the old value is kept otherwise;
      // ValidateUserInput has already required all four to parse.
      if (Int32.TryParse(m_SIDTextBox.Text, out iValue) == true)
      {
        m_Channel.SID = iValue;
      }

      if (Int32.TryParse(m_VPIDTextBox.Text, out iValue) == true)
      {
        m_Channel.VPID = iValue;
      }

      if (Int32.TryParse(m_APIDTextBox.Text, out iValue) == true)
      {
        m_Channel.APID = iValue;
      }

      if (Int32.TryParse(m_PPIDTextBox.Text, out iValue) == true)
      {
        m_Channel.PPID = iValue;
      }

      //Update the connected ListView item
      if (this.Channel.Type == ChannelType.TV)
      {
        // The channel's own type decides which favorites list is passed when its list view item is
        // refreshed.
        this.Channel.UpdateChannelListViewItem(m_ChannelList.TVFavorites);
      }
      else
      {
        this.Channel.UpdateChannelListViewItem(m_ChannelList.RadioFavorites);
      }
    }

    //============================================================================
    //============================================================================
    private Boolean ValidateUserInput()
    {
      //First reset all error providers
      ResetErrorProviderForTextBox(m_ChannelIndexTextBox);
      // All earlier error marks are cleared first. Checks then stop at the first failure, so at
      // most one field is marked per OK click.
      ResetErrorProviderForTextBox(m_SIDTextBox);
      ResetErrorProviderForTextBox(m_VPIDTextBox);
      ResetErrorProviderForTextBox(m_APIDTextBox);
      ResetErrorProviderForTextBox(m_PPIDTextBox);
      m_ErrorProvider.SetError(m_TransponderComboBox, String.Empty);

      // A new channel takes its transponder values from the selected transponder, so one is required.
      if (m_bCreateNewChannel == true && (m_TransponderComboBox.SelectedItem as Transponder) == null)
      {
        m_ErrorProvider.SetError(m_TransponderComboBox, Resources.ErrorProviderValidValue);
        return false;
      }

      //First channel index
      Int32       index;
      
      // The index must parse as an integer and lie between 1 and m_iMaxIndexValue.
      if (Int32.TryParse(m_ChannelIndexTextBox.Text, out index) != true)
      {
        SetErrorProviderForTextBox(m_ChannelIndexTextBox);
        return false;
      }

      // With m_iMaxIndexValue at 121, the values 0 and 122 are both rejected, and 121 is accepted.
      if (index < 1 || index > m_iMaxIndexValue)
      {
        SetErrorProviderForTextBox(m_ChannelIndexTextBox);
        return false;
      }

      Int32       sidValue;

      if (Int32.TryParse(m_SIDTextBox.Text, out sidValue) != true)
      {
        SetErrorProviderForTextBox(m_SIDTextBox);
        return false;
      }

      try
      {
        // The byte values are never used; the conversion is there to throw OverflowException when
        // the value doesn't fit in two bytes, so only 0 to 65535 pass. For 4660 the low byte is 52
        // and the high byte 18; 65536 gives a high part of 256 and fails; -1 gives a low part of
        // -1 and fails.
        Byte        sidLow = Convert.ToByte(sidValue % 256);
        Byte        sidHigh  =  Convert.ToByte(sidValue / 256); 
      }
      catch (Exception ex)
      {
        SetErrorProviderForTextBox(m_SIDTextBox);
        ex.ToString();

        return false;
      }
      
      Int32       vpidValue;

      if (Int32.TryParse(m_VPIDTextBox.Text, out vpidValue) != true)
      {
        SetErrorProviderForTextBox(m_VPIDTextBox);
        return false;
      }

      try
      {
        //VPIDs MAY take negative values for radio channels, there's nothing to check for.
        if ((m_TypeComboBox.SelectedItem as String) != Resources.Radio || vpidValue >= 0)
        {
          // This runs for TV channels and for non-negative radio values, so a radio VPID of -1
          // passes, while a TV VPID of -1 or a radio VPID of 70000 fails.
          Byte        vpidLow = Convert.ToByte(vpidValue % 256);
          Byte        vpidHigh = Convert.ToByte(vpidValue / 256);
        }
      }
      catch (Exception ex)
      {
        SetErrorProviderForTextBox(m_VPIDTextBox);
        ex.ToString();
        return false;
      }

      Int32       apidValue;

      if (Int32.TryParse(m_APIDTextBox.Text, out apidValue) != true)
      {
        SetErrorProviderForTextBox(m_APIDTextBox);
        return false;
      }

      try
      {
        // Same two-byte range check as the SID: the audio PID must be 0 to 65535.
        Byte        apidLow = Convert.ToByte(apidValue % 256);
        Byte        apidHigh = Convert.ToByte(apidValue / 256);
      }
      catch (Exception ex)
      {
        SetErrorProviderForTextBox(m_APIDTextBox);
        ex.ToString();
        return false;
      }

      Int32       ppidValue;

      if (Int32.TryParse(m_PPIDTextBox.Text, out ppidValue) != true)
      {
        SetErrorProviderForTextBox(m_PPIDTextBox);
        return false;
      }

      try
      {
        // Same two-byte range check for the PCR PID.
        Byte        ppidLow = Convert.ToByte(ppidValue % 256);
        Byte        ppidHigh = Convert.ToByte(ppidValue / 256);
      }
      catch (Exception ex)
      {
        SetErrorProviderForTextBox(m_PPIDTextBox);
        ex.ToString();
        return false;
      }

      List<Channel>     channelList;
      
      // The duplicate search covers only the list of the configuration's current type.
      if (m_Configuration.CurrentChannelType == ChannelType.TV)
      {
        channelList = m_ChannelList.TVChannels;
      }
      else
      {
        channelList = m_ChannelList.RadioChannels;
      }

      foreach (Channel ch in channelList)
      {
        // A duplicate has all four PIDs equal and the same transponder object; index and name are
        // not compared. In edit mode, matching the edited channel itself is allowed.
        if (ch.SID == sidValue && ch.VPID == vpidValue && ch.APID == apidValue && ch.PPID == ppidValue &&
            ch.ParentTransponder == m_TransponderComboBox.SelectedItem)
        {
          if (m_bCreateNewChannel == true)
          {
            SetErrorProviderForTextBox(m_SIDTextBox, Resources.ChannelAlreadyExists);
            return false;
          }
          else
          {
            //If it's the same channel, no error, otherwise error
            if (ch != m_Channel)
            {
              SetErrorProviderForTextBox(m_SIDTextBox, Resources.ChannelAlreadyExists);
              return false;
            }
          }
        }
      }
      
      // Every field is in range and no other channel has the same PIDs on this transponder.
      return true;
    }

    #region Sorting methods
    //============================================================================
    //============================================================================
    public static int CompareSatellitesByName(Satellite x, Satellite y)
    {
      // Null satellites sort before non-null ones; two non-null satellites are ordered by
      // String.CompareTo on their names.
      if (x == null)
      {
        if (y == null)
        {
          // If x is null and y is null, they're
          // equal. 
          return 0;
        }
        else
        {
          // If x is null and y is not null: 
          return -1;
        }
      }
      else
      {
        // If x is not null... 
        if (y == null)
        {
          // ...and y is null: 
          return 1;
        }
        else
        {
          // ...and y is not null, compare the 
          // names of the two satellites. 
          Int32 retval = x.Name.CompareTo(y.Name);

          return retval;
        }
      }
    }

    //============================================================================
    //============================================================================
    public static int CompareTransponderByFrequency(Transponder x, Transponder y)
    {
      // Null transponders sort first; the others are ordered by ascending frequency.
      if (x == null)
      {
        if (y == null)
        {
          // If x is null and y is null, they're
          // equal. 
          return 0;
        }
        else
        {
          // If x is null and y is not null: 
          return -1;
        }
      }
      else
      {
        // If x is not null... 
        if (y == null)
        {
          // ...and y is null: 
          return 1;
        }
        else
        {
          // ...and y is not null, compare the 
          // frequencies of the two transponders. 
          Int32 retval = x.Frequency.CompareTo(y.Frequency);

          return retval;
        }
      }
    }
    #endregion

    #region Eventhandlers
    //============================================================================
    //============================================================================
    private void m_SatelliteComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      Satellite satellite = m_SatelliteComboBox.SelectedItem as Satellite;

      if (satellite != null)
      {
        // The transponder list is rebuilt only when a satellite is selected; a null selection
        // leaves the old entries in place.
        m_TransponderComboBox.Items.Clear();

        //Sort the transponders of the satellite by frequency
        List<Transponder>  transponderList = m_dicSatelliteToTransponders[satellite];
        // The list held in the dictionary is sorted in place, so the frequency order persists for
        // later selections of the same satellite.
        transponderList.Sort(delegate(Transponder t1, Transponder t2) { return CompareTransponderByFrequency(t1, t2); });

        if (transponderList != null)
        {
          foreach (Transponder tr in transponderList)
          {
            m_TransponderComboBox.Items.Add(tr);
          }

          if (m_TransponderComboBox.Items.Count > 0)
          {
            // Selecting the first transponder fires its handler, which refills the read-only
            // transponder fields.
            m_TransponderComboBox.SelectedIndex = 0;
          }
        }
      }
    }

    //============================================================================
    //============================================================================
    private void m_TransponderComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // With no transponder selected, the read-only boxes keep their previous text.
      Transponder transponder = m_TransponderComboBox.SelectedItem as Transponder;

      if (transponder != null)
      {
        m_SRTextBox.Text              = transponder.SR.ToString();
        m_PolarizationTextBox.Text    = transponder.Pol.ToString();
        m_TIDTextBox.Text             = transponder.TID.ToString();
        // The ONID goes into the box labelled ONID, whose field name says NID.
        m_NIDTextBox.Text             = transponder.ONID.ToString();
      }
    }

    //============================================================================
    //============================================================================
    private void m_OKButton_Click(object sender, EventArgs e)
    {
      // On failure the form stays open with the error icon set by ValidateUserInput.
      if (this.ValidateUserInput() == false)
      {
        return;
      }

      if (this.m_bCreateNewChannel == false)
      {
        ChangeExistingChannel();
      }
      else
      {
        AddNewChannel();
      }

      // Closing only after the change is committed keeps a rejected dialog open so the input can
      // be corrected.
      this.Close();
    }
    #endregion

    #region Public methods

    //============================================================================
    //============================================================================
    public Channel Channel
    {
      get
      {
        // In edit mode this returns the channel passed in, with any changes applied. In create
        // mode it is null until OK succeeds and then holds the new channel.
        return m_Channel;
      }
    }
    #endregion
  }
}
