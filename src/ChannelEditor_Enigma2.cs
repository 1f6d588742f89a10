/*
 * A Windows Forms dialog that creates a new Enigma2 channel or edits an existing one, depending on
 * which constructor is used. The constructors map each satellite of the channel list to its
 * transponders. InitControls and InitData then fill the combo boxes and fields. Picking a
 * satellite refills the transponder combo, and picking a transponder fills the read-only
 * transponder boxes. On OK, ValidateUserInput checks every numeric field and rejects a duplicate
 * channel on the same transponder. Then AddNewChannel appends a new Channel_Enigma2 to the TV or
 * radio list and the caller's ListView, or ChangeExistingChannel writes the fields back into the
 * edited channel and refreshes its list item; the lists and the ListView are only written on that
 * OK path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SatChannelListEditor.Properties;//the resource manager

namespace SatChannelListEditor
{
	/// <summary>
	/// The form keeps the channel being edited, the shared channel list and the caller's ListView
	/// together; m_bCreateNewChannel decides at OK time whether the input builds a new channel or
	/// is written back into m_Channel.
	/// </summary>
	public class ChannelEditor_Enigma2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// True on the create path and false once the editing constructor has run; it picks
		/// AddNewChannel or ChangeExistingChannel and changes how the transponder and duplicate
		/// checks in ValidateUserInput behave.
		/// </summary>
		private bool m_bCreateNewChannel = false;
		/// <summary>
		/// Index given to a newly created channel: InitData sets it to the TV or radio channel
		/// count plus one (40 TV channels give 41) and resets it to 0 when editing; it is also the
		/// upper bound shown in the index box's error text.
		/// </summary>
		private int m_iMaxIndexValue = 0;

		/// <summary>
		/// Maps each satellite of the channel list to the transponders whose ParentSatellite is
		/// that satellite; the satellite combo handler reads one of these lists to fill the
		/// transponder combo.
		/// </summary>
		private Dictionary<Satellite, List<Transponder>> m_dicSatelliteToTransponders = null;

		/// <summary>
		/// Supplies the edit permissions, the current TV or radio mode and the lists of allowed
		/// Enigma2 service type codes.
		/// </summary>
		private Configuration m_Configuration = null;
		/// <summary>
		/// Receives new channels; its satellites, transponders and favorites feed the combos and
		/// the index text.
		/// </summary>
		private ChannelList m_ChannelList = null;
		/// <summary>
		/// Null on the create path until AddNewChannel builds it; otherwise the channel whose
		/// fields ChangeExistingChannel overwrites in place.
		/// </summary>
		private Channel_Enigma2 m_Channel = null;
		/// <summary>
		/// The caller's ListView, to which AddNewChannel appends and selects a row for the new
		/// channel.
		/// </summary>
		private ListView m_ChannelListView = null;
		/// <summary>
		/// List item of the edited channel, stored by the editing constructor.
		/// </summary>
		private ListViewItem m_ChannelItem = null;

		// Sonstiger Deklarationen
		private System.ComponentModel.IContainer components;

        // Eigene Deklarationen
        #region Windows Form Designer Declarations
		private GroupBox m_ChannelSettingsGroupBox;
		private GroupBox m_TransponderSettingsGroupBox;
		private TextBox m_ChannelNameTextBox;
		private TextBox m_ChannelIndexTextBox;
		private Label m_ChannelNameLabel;
		private Label m_IndexLabel;
		private Button m_OKButton;
		private Button m_CancelButton;
		/// <summary>
		/// Shows a blinking icon beside the field that failed ValidateUserInput; setting an empty
		/// message removes it again.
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
		private CheckBox m_NoSDTCheckBox;
		private CheckBox m_NoPMTCheckBox;
		private TextBox m_TPIDTextBox;
		private TextBox m_AC3PIDTextBox;
		private Label m_TPIDLabel;
		private Label m_AC3PIDLabel;
		/// <summary>
		/// Holds the description texts that InitLanguageTexts attaches to the four flag check
		/// boxes.
		/// </summary>
		private ToolTip m_ToolTip;
		private Label m_AudioChannelLabel;
		private TextBox m_AudioChannelTextBox;
		private Label m_VideotypeLabel;
		private Label m_AC3DelayLabel;
		private Label m_PCMDelayLabel;
		private TextBox m_PCMDelayTextBox;
		private TextBox m_AC3DelayTextBox;
		private Label m_SubtitlePIDLabel;
		private TextBox m_SubtitlePIDTextBox;
		private GroupBox m_OptionaChannelSettingsGroupBox;
		private ComboBox m_VideotypeComboBox;
		private Label m_MSLabel2;
		private Label m_MSLabel1;
		private TextBox m_ProviderTextBox;
		private Label m_ProviderLabel;
    #endregion Windows Form Designer Declarations
        
        //------------------------------------------------------------------
		public ChannelEditor_Enigma2()
		{
			// Controls must exist before texts and handlers can be attached, so the designer setup
			// comes first. The two combo handlers are wired before any constructor calls InitData,
			// so the selections made there already fire them.
			Init_WindowsFormDesignerDeclarations();
			InitLanguageTexts();
			InitEvents();
		}

		//------------------------------------------------------------------
		public ChannelEditor_Enigma2(ChannelList channelList, Configuration configuration, ListView channelListView)
			: this()
		{
			// Create path: every satellite first gets an empty list, so a satellite without
			// transponders still has an entry in the map and the satellite handler finds an empty
			// list instead of a missing key.
			m_bCreateNewChannel = true;
			m_ChannelList = channelList;
			m_Configuration = configuration;
			m_ChannelListView = channelListView;

			m_dicSatelliteToTransponders = new Dictionary<Satellite, List<Transponder>>();
			foreach (Satellite satellite in m_ChannelList.Satellites)
			{
				List<Transponder> transponders = new List<Transponder>();
					m_dicSatelliteToTransponders.Add(satellite, transponders);
			}

			// Transponders without a parent satellite are left out of the map. The indexer
			// requires each parent satellite to be one of m_ChannelList.Satellites; for any other
			// satellite it throws KeyNotFoundException.
			foreach (Transponder transponder in m_ChannelList.Transponders)
			{
				if (transponder.ParentSatellite != null)
				{
					List<Transponder> transponders = m_dicSatelliteToTransponders[transponder.ParentSatellite];
					if (transponders != null)
					{
						transponders.Add(transponder);
					}
				}
			}
		
			// InitControls must fill the satellite combo before InitData can select an entry in
			// it.
			InitControls();
			InitData();

			// The designer gives OK a DialogResult of OK, which would close the form on every
			// click. Setting None keeps the form open so m_OKButton_Click can refuse invalid input
			// and call Close itself; the editing constructor chains through here, so this holds on
			// both paths.
			m_OKButton.DialogResult = DialogResult.None;
		}


		//------------------------------------------------------------------
		public ChannelEditor_Enigma2(Channel_Enigma2 chan, ChannelList channelList, Configuration configuration, ListViewItem channelItem, ListView channelListView)
            : this(channelList, configuration, channelListView)
		{
			// Edit path: the chained constructor has already run InitControls and InitData once
			// with m_Channel null, which filled the video type combo with every VideoType_E2
			// value. InitControls clears the other combos but not that one, so the second InitData
			// below can select the channel's video type from those items.
			m_bCreateNewChannel = false;
			m_Channel = chan;
			m_ChannelItem = channelItem;

			// With m_Channel now set, this second pass replaces the create-mode defaults with the
			// channel's own satellite, transponder, type, flags and numbers.
			InitControls();
			InitData();
		}


		//------------------------------------------------------------------
		private void InitControls()
		{
			// Clearing first keeps the second run on the edit path from adding every entry twice.
			m_SatelliteComboBox.Items.Clear();
			m_TransponderComboBox.Items.Clear();
			m_TypeComboBox.Items.Clear();

			// The copy is sorted by name for the combo, so the order of m_ChannelList.Satellites
			// itself stays as it was.
			List<Satellite> sortedSatellites = new List<Satellite>(m_ChannelList.Satellites);
			sortedSatellites.Sort(ChannelEditor.CompareSatellitesByName);

			foreach (Satellite satellite in sortedSatellites)
			{
				m_SatelliteComboBox.Items.Add(satellite);
			}
			
			// A disabled group box also disables every control inside it, so the satellite and
			// transponder combos become read-only together with their groups when the matching
			// flag is off.
			if (m_Configuration.CanEditAdvancedSatelliteSettings)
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

			{
				// The index box is display-only on both paths: it shows "-" for a new channel or
				// the text from FindChannelIndices when editing, and nothing reads it back.
				m_ChannelIndexTextBox.Enabled = false;//it's not possible to change the index	
			}

			// Only the type, lock, skip, SID, video, audio and PCR PID controls follow this flag;
			// the AC3 and teletext PIDs, the delays, subtitle PID, audio channel, video type,
			// NoSDT and NoPMT keep their designer state either way.
			if (m_Configuration.CanEditAdvancedChannelSettings)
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


		//------------------------------------------------------------------
		private void InitLanguageTexts()
		{
			// Replaces the designer's English texts with resource strings; the PID, SID, delay and
			// video type labels are not set here and keep their designer texts.
			this.Text = Resources.ChannelEditorTitle;

			m_SatelliteSettingsGroupBox.Text = Resources.SatelliteSettings;
			m_TransponderSettingsGroupBox.Text = Resources.TransponderSettings;
			m_ChannelSettingsGroupBox.Text = Resources.ChannelSettings;
			m_OptionaChannelSettingsGroupBox.Text = Resources.OptionalChannelSettings;

			m_SatelliteNameLabel.Text = Resources.EditChannelDialog_SatelliteName;
			m_FrequencyLabel.Text = Resources.EditChannelDialog_Frequency;
			m_SRLabel.Text = Resources.EditChannelDialog_SymbolRate;
			m_PolarizationLabel.Text = Resources.EditChannelDialog_Polarization;
			// The Number, Name and Provider resources carry no colon, so one is appended to match
			// the other labels.
			m_IndexLabel.Text = Resources.Number + ":";
			m_ChannelNameLabel.Text = Resources.Name + ":";
			m_ProviderLabel.Text = Resources.Provider + ":";
			m_TypeLabel.Text = Resources.EditChannelDialog_Type;
			m_LockCheckBox.Text = Resources.EditChannelDialog_Lock;
			m_SkipCheckBox.Text = Resources.EditChannelDialog_Skip;

			// Tooltips go on the four flag check boxes only.
			m_ToolTip.SetToolTip(this.m_LockCheckBox, Resources.Enigma2_Lock_Description);
			m_ToolTip.SetToolTip(this.m_SkipCheckBox, Resources.Enigma2_Skip_Description);
			m_ToolTip.SetToolTip(this.m_NoSDTCheckBox, Resources.Enigma2_NoSDT_Description);
			m_ToolTip.SetToolTip(this.m_NoPMTCheckBox, Resources.Enigma2_NoPMT_Description);

			m_OKButton.Text = Resources.OK;
			m_CancelButton.Text = Resources.Cancel;
		}


		//------------------------------------------------------------------
		private void InitEvents()
		{
            // The two handlers chain: a satellite selection refills the transponder combo and
            // selects its first entry, which in turn fills the transponder detail boxes.
            m_SatelliteComboBox.SelectedIndexChanged += new EventHandler(m_SatelliteComboBox_SelectedIndexChanged);
			m_TransponderComboBox.SelectedIndexChanged += new EventHandler(m_TransponderComboBox_SelectedIndexChanged);
		}


		//------------------------------------------------------------------
		private void InitData()
		{
			// Both paths use this method and are told apart only by m_Channel. On the edit path it
			// runs twice: first with m_Channel null, then with it set.
			if (m_Channel != null)
			{
				// Without a parent transponder and satellite both combos stay empty after
				// InitControls cleared them; ChangeExistingChannel then keeps the channel's
				// satellite and transponder values because both selections are null.
				if (m_Channel.ParentTransponder != null
					&& m_Channel.ParentTransponder.ParentSatellite != null)
				{
					// Setting the satellite fires its handler, which refills the transponder combo
					// and selects the first entry. Only then can the channel's own transponder be
					// selected; in the other order the transponder combo would still be empty and
					// the first transponder would end up selected.
					m_SatelliteComboBox.SelectedItem = m_Channel.ParentTransponder.ParentSatellite;
					m_TransponderComboBox.SelectedItem = m_Channel.ParentTransponder;
				}

				m_ChannelNameTextBox.Text = m_Channel.DisplayName;
				m_ProviderTextBox.Text = m_Channel.Provider;

				// The type combo holds display strings, not codes: each configured TV service code
				// becomes its string, and the string for the channel's current code is then
				// selected.
				if (m_Channel.Type == ChannelType.TV)
				{
					foreach (int iType in m_Configuration.Enigma2_TVServiceTypes)
					{
						string strType = Channel.GetServiceTypeString(iType);
						m_TypeComboBox.Items.Add(strType);
					}

					m_TypeComboBox.SelectedItem = Channel.GetServiceTypeString((int)m_Channel.ServiceType);

					// Editing never assigns a new index, so the bound is reset; the index box
					// shows the text FindChannelIndices returns for the TV favorites.
					m_iMaxIndexValue = 0;
					m_ChannelIndexTextBox.Text = m_Channel.FindChannelIndices(m_Configuration.ChannelList.TVFavorites);
				}
				else
				{
					// Any channel that is not TV is treated as radio and offered the radio service
					// codes, with its index text taken from the radio favorites.
					foreach (int iType in m_Configuration.Enigma2_RadioServiceTypes)
					{
						string strType = Channel.GetServiceTypeString(iType);
						m_TypeComboBox.Items.Add(strType);
					}

					m_TypeComboBox.SelectedItem = Channel.GetServiceTypeString((int)m_Channel.ServiceType);

					m_iMaxIndexValue = 0;
					m_ChannelIndexTextBox.Text = m_Channel.FindChannelIndices(m_Configuration.ChannelList.RadioFavorites);
				}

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

				if (m_Channel.NoSDT == true)
				{
					m_NoSDTCheckBox.Checked = true;
				}
				else
				{
					m_NoSDTCheckBox.Checked = false;
				}

				if (m_Channel.NoPMT == true)
				{
					m_NoPMTCheckBox.Checked = true;
				}
				else
				{
					m_NoPMTCheckBox.Checked = false;
				}

				// Numbers are shown with ToString and read back with int.TryParse, so they
				// round-trip as plain decimal integers.
				m_SIDTextBox.Text = m_Channel.SID.ToString();
				m_VPIDTextBox.Text = m_Channel.VPID.ToString();
				m_APIDTextBox.Text = m_Channel.APID.ToString();
				m_PPIDTextBox.Text = m_Channel.PPID.ToString();

				m_AC3PIDTextBox.Text = m_Channel.AC3PID.ToString();
				m_TPIDTextBox.Text = m_Channel.TPID.ToString();

				m_AudioChannelTextBox.Text = m_Channel.AudioChannel.ToString();
				m_AC3DelayTextBox.Text = m_Channel.AC3Delay.ToString();
				m_PCMDelayTextBox.Text = m_Channel.PCMDelay.ToString();
				m_SubtitlePIDTextBox.Text = m_Channel.SubtitlePID.ToString();

				// The items are the VideoType_E2 values added by the create-mode pass. The loop
				// selects the one equal to the channel's video type and leaves the combo
				// unselected if none matches.
				foreach (Channel_Enigma2.VideoType_E2 type in m_VideotypeComboBox.Items)
				{
					if (type == m_Channel.VideoType)
					{
						m_VideotypeComboBox.SelectedItem = type;
						break;
					}
				}
			}
			else
			{
				// Selecting index 0 fires the satellite handler, which already selects the first
				// transponder; the check below then finds the transponder combo filled, or empty
				// when that satellite has no transponders.
				if (m_SatelliteComboBox.Items.Count > 0)
				{
					m_SatelliteComboBox.SelectedIndex = 0;
				}

				if (m_TransponderComboBox.Items.Count > 0)
				{
					m_TransponderComboBox.SelectedIndex = 0;
				}

				// A new channel takes its kind from the configuration's current channel type,
				// whereas an edit uses the channel's own type.
				if (m_Configuration.CurrentChannelType == ChannelType.TV)
				{
					foreach (int iType in m_Configuration.Enigma2_TVServiceTypes)
					{
						string strType = Channel.GetServiceTypeString(iType);
						m_TypeComboBox.Items.Add(strType);
					}

					// SelectedIndex 0 requires at least one configured TV service code; with an
					// empty list this assignment throws ArgumentOutOfRangeException.
					m_TypeComboBox.SelectedIndex = 0;

					m_ChannelIndexTextBox.Text = "-";//the index will be created automatically by the Channel.SortChannels.
					// For 40 TV channels the new channel's index becomes 41, and the index error
					// text would read "(1 - 41)".
					m_iMaxIndexValue = m_ChannelList.TVChannels.Count + 1;
				}
				else
				{
					foreach (int iType in m_Configuration.Enigma2_RadioServiceTypes)
					{
						string strType = Channel.GetServiceTypeString(iType);
						m_TypeComboBox.Items.Add(strType);
					}

					m_TypeComboBox.SelectedIndex = 0;

					m_ChannelIndexTextBox.Text = "-";//the index will be created automatically by the Channel.SortChannels.
					m_iMaxIndexValue = m_ChannelList.RadioChannels.Count + 1;
				}

				// Defaults for a new channel: all flags off and every numeric box set to 0 except
				// the service ID. The SID box stays empty, so ValidateUserInput refuses OK until a
				// number is typed there.
				m_LockCheckBox.Checked = false;
				m_SkipCheckBox.Checked = false;
				m_NoSDTCheckBox.Checked = false;
				m_NoPMTCheckBox.Checked = false;
				m_VPIDTextBox.Text = "0";
				m_APIDTextBox.Text = "0";
				m_PPIDTextBox.Text = "0";

				m_AC3PIDTextBox.Text = "0";
				m_TPIDTextBox.Text = "0";

				m_AudioChannelTextBox.Text = "0";
				m_AC3DelayTextBox.Text = "0";
				m_PCMDelayTextBox.Text = "0";
				m_SubtitlePIDTextBox.Text = "0";
				
				// Every defined VideoType_E2 value is listed with none selected; if it stays
				// unselected, AddNewChannel uses -1.
				var types = Enum.GetValues(Channel_Enigma2.VideoType_E2.MPEG1.GetType());
				foreach ( Channel_Enigma2.VideoType_E2 type in types)
				{
					m_VideotypeComboBox.Items.Add(type);
				}
			}
		}


		//------------------------------------------------------------------
		private void SetErrorProviderForTextBox(TextBox textBox)
		{
			// Selecting the whole text lets the user overtype the rejected value. The index box
			// also gets its valid range, for example " (1 - 41)" when m_iMaxIndexValue is 41.
			textBox.Select(0, textBox.Text.Length);
			if (textBox == m_ChannelIndexTextBox)
			{
				m_ErrorProvider.SetError(
					textBox,
					Resources.ErrorProviderValidValue
						+ " (1 - "
						+ m_iMaxIndexValue.ToString()
						+ ")");
			}
			else
			{
				m_ErrorProvider.SetError(
					textBox,
					Resources.ErrorProviderValidValue);
			}
		}


		//------------------------------------------------------------------
		private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
		{
			// Same text selection, but with a caller-supplied message; ValidateUserInput uses it
			// for the duplicate-channel error on the SID box.
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, strErrorProviderText);
		}


		//------------------------------------------------------------------
		private void ResetErrorProviderForTextBox(TextBox textBox)
		{
			// An empty message removes the error icon from the control.
			m_ErrorProvider.SetError(textBox, String.Empty);
		}


		//------------------------------------------------------------------
		private void SetErrorProviderForComboBox(ComboBox comboBox)
		{
			// Combo boxes get only the generic message, since they have no text to select.
			m_ErrorProvider.SetError(
				comboBox,
				Resources.ErrorProviderValidValue);
		}
		
		
		//------------------------------------------------------------------
		private void ResetErrorProviderForComboBox(ComboBox comboBox)
		{
			m_ErrorProvider.SetError(comboBox, String.Empty);
		}
		
		
		//------------------------------------------------------------------
		private void AddNewChannel()
		{
			// This runs only after ValidateUserInput passed, which on the create path means a
			// transponder is selected. A selected transponder implies a selected satellite,
			// because only the satellite handler fills the transponder combo; both are used below
			// without null checks.
			Satellite satellite = m_SatelliteComboBox.SelectedItem as Satellite;
			Transponder transponder = m_TransponderComboBox.SelectedItem as Transponder;
			
			//Index
			int iChannelIndex = m_iMaxIndexValue;

			//Channelname
			String strChannelName = m_ChannelNameTextBox.Text;
			String strProvider = m_ProviderTextBox.Text;

			//Type
			ChannelType iTypeFilter = ChannelType.TV;
			// TV is the fallback service type when the selected string matches none of the
			// configured codes.
			Channel_Enigma2.ServiceType_E2 iType = Channel_Enigma2.ServiceType_E2.TV;
			String strType = m_TypeComboBox.SelectedItem as String;
			
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				iTypeFilter = ChannelType.TV;
				// Each configured code is turned into its string again and compared with the
				// selection. If the list holds two codes and the user picked the second one's
				// string, the first comparison fails, the second matches, and that code is cast to
				// ServiceType_E2.
				foreach (int iTvType in m_Configuration.Enigma2_TVServiceTypes)
				{
					if (strType == Channel.GetServiceTypeString(iTvType))
					{
						iType = (Channel_Enigma2.ServiceType_E2)iTvType;
						break;
					}
				}
			}
			else
			{
				iTypeFilter = ChannelType.Radio;
				foreach (int iRadioType in m_Configuration.Enigma2_RadioServiceTypes)
				{
					if (strType == Channel.GetServiceTypeString(iRadioType))
					{
						iType = (Channel_Enigma2.ServiceType_E2)iRadioType;
						break;
					}
				}
			}

			//Lock TV/Radio			
			bool bLockTVRadio;
			if (m_LockCheckBox.Checked == true)
			{
				bLockTVRadio = true;
			}
			else
			{
				bLockTVRadio = false;
			}
			
			//Skip TV/Radio			
			bool bSkipTVRadio;
			if (m_SkipCheckBox.Checked == true)
			{
				bSkipTVRadio = true;
			}
			else
			{
				bSkipTVRadio = false;
			}

			//NoSDT
			bool bNoSDT;
			if (m_NoSDTCheckBox.Checked == true)
			{
				bNoSDT = true;
			}
			else
			{
				bNoSDT = false;
			}

			//NoPMT
			bool bNoPMT;
			if (m_NoPMTCheckBox.Checked == true)
			{
				bNoPMT = true;
			}
			else
			{
				bNoPMT = false;
			}

			//SID
			int iSID;
			// A failed parse would leave 0 in the out value, but ValidateUserInput has already
			// rejected any text that does not parse, so these values are the typed numbers.
			int.TryParse(m_SIDTextBox.Text, out iSID);

			//VPID
			int iVPID;
			int.TryParse(m_VPIDTextBox.Text, out iVPID);
			
			//APID
			int iAPID;
			int.TryParse(m_APIDTextBox.Text, out iAPID);
			
			//AC3ID
			int iAC3ID;
			int.TryParse(m_AC3PIDTextBox.Text, out iAC3ID);
			
			//TPID
			int iTPID;
			int.TryParse(m_TPIDTextBox.Text, out iTPID);
			
			//PPID
			int iPPID;
			int.TryParse(m_PPIDTextBox.Text, out iPPID);
			
			//VideoType
			Channel_Enigma2.VideoType_E2 iVideotype = (Channel_Enigma2.VideoType_E2)(-1); //-1 translates to 'unknown' in Enigma2
			// With no video type selected the -1 set above is kept.
			if (m_VideotypeComboBox.SelectedItem != null)
			{
				iVideotype = (Channel_Enigma2.VideoType_E2)m_VideotypeComboBox.SelectedItem;
			}

			//AudioChannel
			int iAudioChannel;
			int.TryParse(m_AudioChannelTextBox.Text, out iAudioChannel);

			//AC3Delay
			int iAC3Delay;
			int.TryParse(m_AC3DelayTextBox.Text, out iAC3Delay);

			//PCMDelay
			int iPCMDelay;
			int.TryParse(m_PCMDelayTextBox.Text, out iPCMDelay);

			//SubtitlePID
			int iSubtitlePID;
			int.TryParse(m_SubtitlePIDTextBox.Text, out iSubtitlePID);

			// Frequency, symbol rate, polarization, ONID and TID come from the selected
			// transponder objects, and the satellite name and longitude from the selected
			// satellite; the read-only boxes on the form are not read.
			m_Channel = new Channel_Enigma2(
				iChannelIndex,//index
				strChannelName,//name
				iTypeFilter,//typeFilter
				iType,			//type
				satellite.Name,//satellite
				satellite.Longitude,
				strProvider,//provider
				transponder.Pol,
				"____",			//parameter
				bLockTVRadio,	//bLockTVRadio
				bSkipTVRadio,	//bSkipTVRadio
				bNoSDT,		//bNoSDT
				bNoPMT,		//bNoPMT
				transponder.Frequency,
				transponder.SR,
				iSID,			//sid
				transponder.ONID,	//onid
				transponder.TID,	//tid
				iVPID,			//vpid
				iAPID,			//apid
				iPPID,			//ppid
				iTPID,			//tpid
				iAC3ID,		//ac3id
				iVideotype,	//videotype
				iAudioChannel,		//audiochannel
				iAC3Delay,		//ac3delay
				iPCMDelay,		//pcmdelay
				iSubtitlePID);

			// The display name starts out equal to the Name the constructor stored. Linking
			// ParentTransponder lets a later edit reselect this satellite and transponder in the
			// combos.
			m_Channel.DisplayName = m_Channel.Name;
			m_Channel.ParentTransponder = transponder;

			// The target list follows the configuration's current type, the same value that chose
			// iTypeFilter above, so a TV channel goes into TVChannels and a radio channel into
			// RadioChannels.
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				m_ChannelList.TVChannels.Add(m_Channel);
			}
			else
			{
				m_ChannelList.RadioChannels.Add(m_Channel);
			}

			//Update LiteView
			ListViewItem newItem = m_Channel.ToListViewItem(null);
			m_ChannelListView.Items.Add(newItem);

			//Unselect all channels
			foreach (ListViewItem item in m_ChannelListView.Items)
			{
				// Clearing every selection first leaves the new row as the only selected one;
				// EnsureVisible then scrolls it into view.
				item.Selected = false;
			}

			//Select the new channel
			newItem.Selected = true;
			newItem.EnsureVisible();
		}


		//------------------------------------------------------------------
		private void ChangeExistingChannel()
		{
			//Satellite parameters
			Satellite satellite = m_SatelliteComboBox.SelectedItem as Satellite;
			// Each block writes back only when its combo has a selection, so an edited channel
			// whose combos stayed empty keeps its satellite and transponder values.
			if (satellite != null)
			{
				m_Channel.Satellite = satellite.Name;
				m_Channel.Position = satellite.Longitude;
			}
			
			//Transponder parameters
			Transponder transponder = m_TransponderComboBox.SelectedItem as Transponder;
			if (transponder != null)
			{
				// Besides relinking the parent, the transponder's frequency, symbol rate,
				// polarization, TID and ONID are copied into the channel's own fields so they
				// agree with the new parent.
				m_Channel.ParentTransponder = transponder;
				
				m_Channel.Frequency = transponder.Frequency;
				m_Channel.SR = transponder.SR;
				m_Channel.Polarization = transponder.Pol;
				m_Channel.TID = transponder.TID;
				m_Channel.ONID = transponder.ONID;
			}

			//Channelname
			if (m_Channel.DisplayName != m_ChannelNameTextBox.Text)
			{
				// Name is rewritten only when the typed text differs from the current display
				// name; confirming an unchanged name leaves Name as it was, even if it differs
				// from DisplayName.
				m_Channel.Name = m_ChannelNameTextBox.Text;
				m_Channel.DisplayName = m_ChannelNameTextBox.Text;
			}
			// Provider is copied every time, whether or not it changed.
			m_Channel.Provider = m_ProviderTextBox.Text;
			
			//Type
			String strType = m_TypeComboBox.SelectedItem as String;
			// The channel's own type picks which configured list the selected string is looked up
			// in; when no string matches, ServiceType keeps its old value.
			if (m_Channel.Type == ChannelType.TV)
			{
				foreach (int iTvType in m_Configuration.Enigma2_TVServiceTypes)
				{
					if (strType == Channel.GetServiceTypeString(iTvType))
					{
						m_Channel.ServiceType = (Channel_Enigma2.ServiceType_E2)iTvType;
						break;
					}
				}
			}
			else
			{
				foreach (int iRadioType in m_Configuration.Enigma2_RadioServiceTypes)
				{
					if (strType == Channel.GetServiceTypeString(iRadioType))
					{
						m_Channel.ServiceType = (Channel_Enigma2.ServiceType_E2)iRadioType;
						break;
					}
				}
			}

			//Lock TV/Radio			
			if (m_LockCheckBox.Checked == true)
			{
				m_Channel.Lock = true;
			}
			else
			{
				m_Channel.Lock = false;
			}
			
			//Skip TV/Radio			
			if (m_SkipCheckBox.Checked == true)
			{
				m_Channel.Skip = true;
			}
			else
			{
				m_Channel.Skip = false;
			}

			//NoSDT
			if (m_NoSDTCheckBox.Checked == true)
			{
				m_Channel.NoSDT = true;
			}
			else
			{
				m_Channel.NoSDT = false;
			}

			//NoPMT
			if (m_NoPMTCheckBox.Checked == true)
			{
				m_Channel.NoPMT = true;
			}
			else
			{
				m_Channel.NoPMT = false;
			}

			//SID
			int iSID;
            // Each number is assigned only on a successful parse, so text that failed to parse
            // would keep the channel's previous value rather than becoming 0 as in AddNewChannel.
            if (Int32.TryParse(m_SIDTextBox.Text, out iSID))
            {
                m_Channel.SID = iSID;
            }

			//VPID
			int iVPID;
            if (Int32.TryParse(m_VPIDTextBox.Text, out iVPID))
            {
                m_Channel.VPID = iVPID;
            }

			//APID
			int iAPID;
            if (Int32.TryParse(m_APIDTextBox.Text, out iAPID))
            {
                m_Channel.APID = iAPID;
            }
			
			//AC3ID
			int iAC3ID;
            if (Int32.TryParse(m_AC3PIDTextBox.Text, out iAC3ID))
            {
                m_Channel.AC3PID = iAC3ID;
            }

			//TPID
			int iTPID;
            if (Int32.TryParse(m_TPIDTextBox.Text, out iTPID))
            {
                m_Channel.TPID = iTPID;
            }

			//PPID
			int iPPID;
            if (Int32.TryParse(m_PPIDTextBox.Text, out iPPID))
            {
                m_Channel.PPID = iPPID;
            }

			//VideoType
			if (m_VideotypeComboBox.SelectedItem != null)
			{
				// The combo holds only VideoType_E2 values, so this unboxing cast matches the one
				// ValidateUserInput tries.
				m_Channel.VideoType = (Channel_Enigma2.VideoType_E2)m_VideotypeComboBox.SelectedItem;
			}

			//AudioChannel
			int iAudioChannel;
            if (Int32.TryParse(m_AudioChannelTextBox.Text, out iAudioChannel))
            {
                m_Channel.AudioChannel = iAudioChannel;
            }

			//AC3Delay
			int iAC3Delay;
            if (Int32.TryParse(m_AC3DelayTextBox.Text, out iAC3Delay))
            {
                m_Channel.AC3Delay = iAC3Delay;
            }

			//PCMDelay
			int iPCMDelay;
            if (Int32.TryParse(m_PCMDelayTextBox.Text, out iPCMDelay))
            {
                m_Channel.PCMDelay = iPCMDelay;
            }

			//SubtitlePID
			int iSubtitlePID;
            if (Int32.TryParse(m_SubtitlePIDTextBox.Text, out iSubtitlePID))
            {
                m_Channel.SubtitlePID = iSubtitlePID;
            }

			// The row is refreshed against the favorites list that matches the channel's own type,
			// through the public Channel property, which returns m_Channel.
			if (m_Channel.Type == ChannelType.TV)
			{
                this.Channel.UpdateChannelListViewItem(m_ChannelList.TVFavorites);
			}
			else
			{
                this.Channel.UpdateChannelListViewItem(m_ChannelList.RadioFavorites);
            }
		}


		//------------------------------------------------------------------
		private bool ValidateUserInput()
		{
			//reset error providers
			ResetErrorProviderForTextBox(m_ChannelIndexTextBox);
			// Every error icon is cleared first, and the checks stop at the first failure, so
			// after each run at most one field carries an icon.
			ResetErrorProviderForTextBox(m_SIDTextBox);
			ResetErrorProviderForTextBox(m_VPIDTextBox);
			ResetErrorProviderForTextBox(m_APIDTextBox);
			ResetErrorProviderForTextBox(m_AC3PIDTextBox);
			ResetErrorProviderForTextBox(m_TPIDTextBox);
			ResetErrorProviderForTextBox(m_PPIDTextBox);
			ResetErrorProviderForComboBox(m_VideotypeComboBox);
			ResetErrorProviderForTextBox(m_AudioChannelTextBox);
			ResetErrorProviderForTextBox(m_AC3DelayTextBox);
			ResetErrorProviderForTextBox(m_PCMDelayTextBox);
			ResetErrorProviderForTextBox(m_SubtitlePIDTextBox);
			ResetErrorProviderForComboBox(m_TransponderComboBox);

			//Transponder: the list holds only the selected satellite's transponders
			if (m_bCreateNewChannel == true && m_TransponderComboBox.SelectedItem == null)
			{
				// Only a new channel needs a transponder; an edit may leave the combo empty
				// because ChangeExistingChannel then keeps the old transponder.
				SetErrorProviderForComboBox(m_TransponderComboBox);
				return false;
			}

			//SID
			int iSID;
			// Each PID field only has to parse as an int; negative values also pass, and only the
			// two delays get a lower bound below.
			if (int.TryParse(m_SIDTextBox.Text, out iSID) == false)
			{
				SetErrorProviderForTextBox(m_SIDTextBox);
				return false;
			}

			//VPID
			int iVPID;
			if (int.TryParse(m_VPIDTextBox.Text, out iVPID) == false)
			{
				SetErrorProviderForTextBox(m_VPIDTextBox);
				return false;
			}

			//APID
			int iAPID;
			if (int.TryParse(m_APIDTextBox.Text, out iAPID) == false)
			{
				SetErrorProviderForTextBox(m_APIDTextBox);
				return false;
			}

			//AC3ID
			int iAC3ID;
			if (int.TryParse(m_AC3PIDTextBox.Text, out iAC3ID) == false)
			{
				SetErrorProviderForTextBox(m_AC3PIDTextBox);
				return false;
			}

			//TPID
			int iTPID;
			if (int.TryParse(m_TPIDTextBox.Text, out iTPID) == false)
			{
				SetErrorProviderForTextBox(m_TPIDTextBox);
				return false;
			}

			//PPID
			int iPPID;
			if (int.TryParse(m_PPIDTextBox.Text, out iPPID) == false)
			{
				SetErrorProviderForTextBox(m_PPIDTextBox);
				return false;
			}

			//VideoType
			if (m_VideotypeComboBox.SelectedItem != null)
			{
				// The cast unboxes the selected item as VideoType_E2, and the catch marks the
				// combo if the item is of another type; with nothing selected the check is
				// skipped.
				try
				{
                    Channel_Enigma2.VideoType_E2 videoType = (Channel_Enigma2.VideoType_E2)m_VideotypeComboBox.SelectedItem;
				}
				catch
				{
					SetErrorProviderForComboBox(m_VideotypeComboBox);
					return false;
				}
			}

			//AudioChannel
			int iAudioChannel;
			if (int.TryParse(m_AudioChannelTextBox.Text, out iAudioChannel) == false)
			{
				SetErrorProviderForTextBox(m_AudioChannelTextBox);
				return false;
			}

			//AC3Delay
			int iAC3Delay;
			if (int.TryParse(m_AC3DelayTextBox.Text, out iAC3Delay) == false)
			{
				SetErrorProviderForTextBox(m_AC3DelayTextBox);
				return false;
			}
			// A delay must be 0 or more: "-5" parses but is rejected here, while "0" passes.
			if (iAC3Delay < 0)
			{
				SetErrorProviderForTextBox(m_AC3DelayTextBox);
				return false;
			}

			//PCMDelay
			int iPCMDelay;
			if (int.TryParse(m_PCMDelayTextBox.Text, out iPCMDelay) == false)
			{
				SetErrorProviderForTextBox(m_PCMDelayTextBox);
				return false;
			}
			if (iPCMDelay < 0)
			{
				SetErrorProviderForTextBox(m_PCMDelayTextBox);
				return false;
			}

			//SubtitlePID
			int iSubtitlePID;
			if (int.TryParse(m_SubtitlePIDTextBox.Text, out iSubtitlePID) == false)
			{
				SetErrorProviderForTextBox(m_SubtitlePIDTextBox);
				return false;
			}

			// The list searched for duplicates comes from the configuration's current type, for
			// new and edited channels alike.
			List<Channel> currentMasterChannels;
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				currentMasterChannels = m_ChannelList.TVChannels;
			}
			else
			{
				currentMasterChannels = m_ChannelList.RadioChannels;
            }
			foreach (Channel_Enigma2 channel in currentMasterChannels)
			{
                // A channel counts as a duplicate only if the SID, all five PIDs here and the
                // transponder object all match; subtitle PID, delays, name and flags are ignored.
                // An existing channel with SID 100 and the same PIDs on the selected transponder
                // blocks a new one, while changing its audio PID by one lets it through.
                if (channel.SID == iSID
                    && channel.VPID == iVPID
                    && channel.APID == iAPID
                    && channel.AC3PID == iAC3ID
                    && channel.TPID == iTPID
                    && channel.PPID == iPPID
					&& channel.ParentTransponder == m_TransponderComboBox.SelectedItem)
				{
					// When creating, any match is an error. When editing, a match with the edited
					// channel itself is expected and skipped, and only a different channel with
					// the same values is reported.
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

			// Every check passed, so the OK handler may write the input.
			return true;
		}


		//------------------------------------------------------------------
		private void m_SatelliteComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A null selection leaves the transponder combo untouched.
			Satellite satellite = m_SatelliteComboBox.SelectedItem as Satellite;
			if (satellite != null)
			{
				m_TransponderComboBox.Items.Clear();

				// The list comes from the map built in the constructor, so every satellite in the
				// combo has an entry. It is sorted in place by frequency, so the map's list keeps
				// that order for later selections.
				List<Transponder> transponders = m_dicSatelliteToTransponders[satellite];
				transponders.Sort(ChannelEditor.CompareTransponderByFrequency);
				if (transponders != null)
				{
					foreach (Transponder transponder in transponders)
					{
						m_TransponderComboBox.Items.Add(transponder);
					}

					// Selecting the first transponder fires the transponder handler, so the detail
					// boxes follow the new satellite; a satellite without transponders leaves the
					// combo empty and the boxes showing their previous values.
					if (m_TransponderComboBox.Items.Count > 0)
					{
						m_TransponderComboBox.SelectedIndex = 0;
					}
				}
			}
		}
		
		
		//------------------------------------------------------------------
		private void m_TransponderComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Transponder transponder = m_TransponderComboBox.SelectedItem as Transponder;
			if (transponder != null)
			{
				// These boxes are disabled in the designer and only display the selected
				// transponder; AddNewChannel and ChangeExistingChannel read the transponder
				// object, not these boxes.
				m_SRTextBox.Text = transponder.SR.ToString();
				m_PolarizationTextBox.Text = transponder.Pol.ToString();
				m_TIDTextBox.Text = transponder.TID.ToString();
				m_ONIDTextBox.Text = transponder.ONID.ToString();
			}
		}
		
		
        //------------------------------------------------------------------
		private void m_OKButton_Click(object sender, EventArgs e)
		{
			// Invalid input keeps the dialog open with the error icon showing, because the OK
			// button's DialogResult is None.
			if (ValidateUserInput() == false)
			{
				return;
			}

			// Only one of the two write paths runs, chosen by the constructor used, and Close
			// follows only after the write.
			if (m_bCreateNewChannel == false)
			{
				ChangeExistingChannel();	
			}
			else
			{
				AddNewChannel();
			}

			Close();
		}


		//------------------------------------------------------------------
		public Channel Channel
		{
			// Exposes m_Channel as the base Channel type: null after a cancelled create, otherwise
			// the newly built or the edited channel.
			get
			{
				return m_Channel;
			}
		}


		//------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Only on explicit disposal is the container disposed, and with it the error provider
			// and tooltip; the base form then disposes its controls.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


        #region Windows Form Designer generated code

        //------------------------------------------------------------------
        private void Init_WindowsFormDesignerDeclarations()
		{
            // The container is created first because the error provider and tooltip register with
            // it and are disposed through it in Dispose.
            components = new System.ComponentModel.Container();
			this.m_ChannelNameLabel = new System.Windows.Forms.Label();
			this.m_IndexLabel = new System.Windows.Forms.Label();
			this.m_ChannelIndexTextBox = new System.Windows.Forms.TextBox();
			this.m_ChannelNameTextBox = new System.Windows.Forms.TextBox();
			this.m_ChannelSettingsGroupBox = new System.Windows.Forms.GroupBox();
			this.m_ProviderTextBox = new System.Windows.Forms.TextBox();
			this.m_ProviderLabel = new System.Windows.Forms.Label();
			this.m_SIDTextBox = new System.Windows.Forms.TextBox();
			this.m_TypeComboBox = new System.Windows.Forms.ComboBox();
			this.m_SIDLabel = new System.Windows.Forms.Label();
			this.m_TypeLabel = new System.Windows.Forms.Label();
			this.m_SubtitlePIDLabel = new System.Windows.Forms.Label();
			this.m_SubtitlePIDTextBox = new System.Windows.Forms.TextBox();
			this.m_AC3DelayLabel = new System.Windows.Forms.Label();
			this.m_PCMDelayLabel = new System.Windows.Forms.Label();
			this.m_PCMDelayTextBox = new System.Windows.Forms.TextBox();
			this.m_NoSDTCheckBox = new System.Windows.Forms.CheckBox();
			this.m_NoPMTCheckBox = new System.Windows.Forms.CheckBox();
			this.m_LockCheckBox = new System.Windows.Forms.CheckBox();
			this.m_SkipCheckBox = new System.Windows.Forms.CheckBox();
			this.m_AC3DelayTextBox = new System.Windows.Forms.TextBox();
			this.m_VideotypeLabel = new System.Windows.Forms.Label();
			this.m_AudioChannelLabel = new System.Windows.Forms.Label();
			this.m_AudioChannelTextBox = new System.Windows.Forms.TextBox();
			this.m_TPIDTextBox = new System.Windows.Forms.TextBox();
			this.m_AC3PIDTextBox = new System.Windows.Forms.TextBox();
			this.m_TPIDLabel = new System.Windows.Forms.Label();
			this.m_AC3PIDLabel = new System.Windows.Forms.Label();
			this.m_PPIDTextBox = new System.Windows.Forms.TextBox();
			this.m_APIDTextBox = new System.Windows.Forms.TextBox();
			this.m_VPIDTextBox = new System.Windows.Forms.TextBox();
			this.m_PPIDLabel = new System.Windows.Forms.Label();
			this.m_APIDLabel = new System.Windows.Forms.Label();
			this.m_VPIDLabel = new System.Windows.Forms.Label();
			this.m_TransponderSettingsGroupBox = new System.Windows.Forms.GroupBox();
			this.m_TransponderComboBox = new System.Windows.Forms.ComboBox();
			this.m_PolarizationTextBox = new System.Windows.Forms.TextBox();
			this.m_ONIDTextBox = new System.Windows.Forms.TextBox();
			this.m_TIDTextBox = new System.Windows.Forms.TextBox();
			this.m_ONIDLabel = new System.Windows.Forms.Label();
			this.m_TIDLabel = new System.Windows.Forms.Label();
			this.m_SRTextBox = new System.Windows.Forms.TextBox();
			this.m_PolarizationLabel = new System.Windows.Forms.Label();
			this.m_SRLabel = new System.Windows.Forms.Label();
			this.m_FrequencyLabel = new System.Windows.Forms.Label();
			this.m_SatelliteNameLabel = new System.Windows.Forms.Label();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.m_SatelliteSettingsGroupBox = new System.Windows.Forms.GroupBox();
			this.m_SatelliteComboBox = new System.Windows.Forms.ComboBox();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_OptionaChannelSettingsGroupBox = new System.Windows.Forms.GroupBox();
			this.m_MSLabel2 = new System.Windows.Forms.Label();
			this.m_MSLabel1 = new System.Windows.Forms.Label();
			this.m_VideotypeComboBox = new System.Windows.Forms.ComboBox();
			// Layout is suspended on the group boxes and the form while all controls are sized and
			// added, then resumed once at the end.
			this.m_ChannelSettingsGroupBox.SuspendLayout();
			this.m_TransponderSettingsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			this.m_SatelliteSettingsGroupBox.SuspendLayout();
			this.m_OptionaChannelSettingsGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ChannelNameLabel
			// 
			this.m_ChannelNameLabel.AutoSize = true;
			this.m_ChannelNameLabel.Location = new System.Drawing.Point(18, 55);
			this.m_ChannelNameLabel.Name = "m_ChannelNameLabel";
			this.m_ChannelNameLabel.Size = new System.Drawing.Size(38, 13);
			this.m_ChannelNameLabel.TabIndex = 2;
			this.m_ChannelNameLabel.Text = "Name:";
			// 
			// m_IndexLabel
			// 
			this.m_IndexLabel.AutoSize = true;
			this.m_IndexLabel.Location = new System.Drawing.Point(18, 28);
			this.m_IndexLabel.Name = "m_IndexLabel";
			this.m_IndexLabel.Size = new System.Drawing.Size(36, 13);
			this.m_IndexLabel.TabIndex = 0;
			this.m_IndexLabel.Text = "Index:";
			// 
			// m_ChannelIndexTextBox
			// 
			this.m_ChannelIndexTextBox.AcceptsReturn = true;
			this.m_ChannelIndexTextBox.Location = new System.Drawing.Point(94, 25);
			// The index box takes at most 5 characters, although it is disabled and only displays
			// text.
			this.m_ChannelIndexTextBox.MaxLength = 5;
			this.m_ChannelIndexTextBox.Name = "m_ChannelIndexTextBox";
			this.m_ChannelIndexTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_ChannelIndexTextBox.TabIndex = 1;
			// 
			// m_ChannelNameTextBox
			// 
			this.m_ChannelNameTextBox.Location = new System.Drawing.Point(94, 52);
			// Channel names are limited to 50 characters, and both write paths take the text as
			// typed within that limit.
			this.m_ChannelNameTextBox.MaxLength = 50;
			this.m_ChannelNameTextBox.Name = "m_ChannelNameTextBox";
			this.m_ChannelNameTextBox.Size = new System.Drawing.Size(333, 20);
			this.m_ChannelNameTextBox.TabIndex = 3;
			// 
			// m_ChannelSettingsGroupBox
			// 
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ProviderTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ProviderLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelNameLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_IndexLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelIndexTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelNameTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SIDTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_TypeComboBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SIDLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_TypeLabel);
			this.m_ChannelSettingsGroupBox.Location = new System.Drawing.Point(12, 194);
			this.m_ChannelSettingsGroupBox.Name = "m_ChannelSettingsGroupBox";
			this.m_ChannelSettingsGroupBox.Size = new System.Drawing.Size(460, 114);
			this.m_ChannelSettingsGroupBox.TabIndex = 1;
			this.m_ChannelSettingsGroupBox.TabStop = false;
			this.m_ChannelSettingsGroupBox.Text = "Channel Settings";
			// 
			// m_ProviderTextBox
			// 
			this.m_ProviderTextBox.Location = new System.Drawing.Point(326, 79);
			this.m_ProviderTextBox.Name = "m_ProviderTextBox";
			this.m_ProviderTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_ProviderTextBox.TabIndex = 12;
			// 
			// m_ProviderLabel
			// 
			this.m_ProviderLabel.AutoSize = true;
			this.m_ProviderLabel.Location = new System.Drawing.Point(251, 82);
			this.m_ProviderLabel.Name = "m_ProviderLabel";
			this.m_ProviderLabel.Size = new System.Drawing.Size(49, 13);
			this.m_ProviderLabel.TabIndex = 11;
			this.m_ProviderLabel.Text = "Provider:";
			// 
			// m_SIDTextBox
			// 
			this.m_SIDTextBox.Location = new System.Drawing.Point(94, 79);
			this.m_SIDTextBox.Name = "m_SIDTextBox";
			this.m_SIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_SIDTextBox.TabIndex = 10;
			// 
			// m_TypeComboBox
			// 
			this.m_TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TypeComboBox.FormattingEnabled = true;
			this.m_TypeComboBox.Location = new System.Drawing.Point(327, 24);
			this.m_TypeComboBox.Name = "m_TypeComboBox";
			this.m_TypeComboBox.Size = new System.Drawing.Size(101, 21);
			this.m_TypeComboBox.TabIndex = 7;
			// 
			// m_SIDLabel
			// 
			this.m_SIDLabel.AutoSize = true;
			this.m_SIDLabel.Location = new System.Drawing.Point(18, 82);
			this.m_SIDLabel.Name = "m_SIDLabel";
			this.m_SIDLabel.Size = new System.Drawing.Size(60, 13);
			this.m_SIDLabel.TabIndex = 3;
			this.m_SIDLabel.Text = "Service ID:";
			// 
			// m_TypeLabel
			// 
			this.m_TypeLabel.AutoSize = true;
			this.m_TypeLabel.Location = new System.Drawing.Point(251, 27);
			this.m_TypeLabel.Name = "m_TypeLabel";
			this.m_TypeLabel.Size = new System.Drawing.Size(34, 13);
			this.m_TypeLabel.TabIndex = 0;
			this.m_TypeLabel.Text = "Type:";
			// 
			// m_SubtitlePIDLabel
			// 
			this.m_SubtitlePIDLabel.AutoSize = true;
			this.m_SubtitlePIDLabel.Location = new System.Drawing.Point(256, 102);
			this.m_SubtitlePIDLabel.Name = "m_SubtitlePIDLabel";
			this.m_SubtitlePIDLabel.Size = new System.Drawing.Size(66, 13);
			this.m_SubtitlePIDLabel.TabIndex = 33;
			this.m_SubtitlePIDLabel.Text = "Subtitle PID:";
			// 
			// m_SubtitlePIDTextBox
			// 
			this.m_SubtitlePIDTextBox.Location = new System.Drawing.Point(332, 99);
			this.m_SubtitlePIDTextBox.Name = "m_SubtitlePIDTextBox";
			this.m_SubtitlePIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_SubtitlePIDTextBox.TabIndex = 32;
			// 
			// m_AC3DelayLabel
			// 
			this.m_AC3DelayLabel.AutoSize = true;
			this.m_AC3DelayLabel.Location = new System.Drawing.Point(256, 76);
			this.m_AC3DelayLabel.Name = "m_AC3DelayLabel";
			this.m_AC3DelayLabel.Size = new System.Drawing.Size(60, 13);
			this.m_AC3DelayLabel.TabIndex = 31;
			this.m_AC3DelayLabel.Text = "AC3 Delay:";
			// 
			// m_PCMDelayLabel
			// 
			this.m_PCMDelayLabel.AutoSize = true;
			this.m_PCMDelayLabel.Location = new System.Drawing.Point(23, 76);
			this.m_PCMDelayLabel.Name = "m_PCMDelayLabel";
			this.m_PCMDelayLabel.Size = new System.Drawing.Size(63, 13);
			this.m_PCMDelayLabel.TabIndex = 30;
			this.m_PCMDelayLabel.Text = "PCM Delay:";
			// 
			// m_PCMDelayTextBox
			// 
			this.m_PCMDelayTextBox.Location = new System.Drawing.Point(99, 73);
			this.m_PCMDelayTextBox.Name = "m_PCMDelayTextBox";
			this.m_PCMDelayTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_PCMDelayTextBox.TabIndex = 29;
			// 
			// m_NoSDTCheckBox
			// 
			this.m_NoSDTCheckBox.Location = new System.Drawing.Point(254, 160);
			this.m_NoSDTCheckBox.Name = "m_NoSDTCheckBox";
			this.m_NoSDTCheckBox.Size = new System.Drawing.Size(136, 17);
			this.m_NoSDTCheckBox.TabIndex = 18;
			this.m_NoSDTCheckBox.Text = "NoSDT";
			this.m_NoSDTCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_NoPMTCheckBox
			// 
			this.m_NoPMTCheckBox.Location = new System.Drawing.Point(254, 187);
			this.m_NoPMTCheckBox.Name = "m_NoPMTCheckBox";
			this.m_NoPMTCheckBox.Size = new System.Drawing.Size(136, 17);
			this.m_NoPMTCheckBox.TabIndex = 19;
			this.m_NoPMTCheckBox.Text = "NoPMT";
			this.m_NoPMTCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_LockCheckBox
			// 
			this.m_LockCheckBox.Location = new System.Drawing.Point(21, 160);
			this.m_LockCheckBox.Name = "m_LockCheckBox";
			this.m_LockCheckBox.Size = new System.Drawing.Size(137, 17);
			this.m_LockCheckBox.TabIndex = 14;
			this.m_LockCheckBox.Text = "Lock";
			this.m_LockCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_SkipCheckBox
			// 
			this.m_SkipCheckBox.Location = new System.Drawing.Point(21, 187);
			this.m_SkipCheckBox.Name = "m_SkipCheckBox";
			this.m_SkipCheckBox.Size = new System.Drawing.Size(136, 17);
			this.m_SkipCheckBox.TabIndex = 15;
			this.m_SkipCheckBox.Text = "Skip";
			this.m_SkipCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_AC3DelayTextBox
			// 
			this.m_AC3DelayTextBox.Location = new System.Drawing.Point(332, 73);
			this.m_AC3DelayTextBox.Name = "m_AC3DelayTextBox";
			this.m_AC3DelayTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_AC3DelayTextBox.TabIndex = 28;
			// 
			// m_VideotypeLabel
			// 
			this.m_VideotypeLabel.AutoSize = true;
			this.m_VideotypeLabel.Location = new System.Drawing.Point(256, 24);
			this.m_VideotypeLabel.Name = "m_VideotypeLabel";
			this.m_VideotypeLabel.Size = new System.Drawing.Size(57, 13);
			this.m_VideotypeLabel.TabIndex = 27;
			this.m_VideotypeLabel.Text = "Videotype:";
			// 
			// m_AudioChannelLabel
			// 
			this.m_AudioChannelLabel.AutoSize = true;
			this.m_AudioChannelLabel.Location = new System.Drawing.Point(7, 102);
			this.m_AudioChannelLabel.Name = "m_AudioChannelLabel";
			this.m_AudioChannelLabel.Size = new System.Drawing.Size(79, 13);
			this.m_AudioChannelLabel.TabIndex = 25;
			this.m_AudioChannelLabel.Text = "Audio Channel:";
			// 
			// m_AudioChannelTextBox
			// 
			this.m_AudioChannelTextBox.Location = new System.Drawing.Point(99, 99);
			this.m_AudioChannelTextBox.Name = "m_AudioChannelTextBox";
			this.m_AudioChannelTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_AudioChannelTextBox.TabIndex = 24;
			// 
			// m_TPIDTextBox
			// 
			this.m_TPIDTextBox.Location = new System.Drawing.Point(99, 125);
			this.m_TPIDTextBox.Name = "m_TPIDTextBox";
			this.m_TPIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_TPIDTextBox.TabIndex = 23;
			// 
			// m_AC3PIDTextBox
			// 
			this.m_AC3PIDTextBox.Location = new System.Drawing.Point(332, 47);
			this.m_AC3PIDTextBox.Name = "m_AC3PIDTextBox";
			this.m_AC3PIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_AC3PIDTextBox.TabIndex = 22;
			// 
			// m_TPIDLabel
			// 
			this.m_TPIDLabel.AutoSize = true;
			this.m_TPIDLabel.Location = new System.Drawing.Point(11, 128);
			this.m_TPIDLabel.Name = "m_TPIDLabel";
			this.m_TPIDLabel.Size = new System.Drawing.Size(75, 13);
			this.m_TPIDLabel.TabIndex = 21;
			this.m_TPIDLabel.Text = "Videotext PID:";
			// 
			// m_AC3PIDLabel
			// 
			this.m_AC3PIDLabel.AutoSize = true;
			this.m_AC3PIDLabel.Location = new System.Drawing.Point(256, 50);
			this.m_AC3PIDLabel.Name = "m_AC3PIDLabel";
			this.m_AC3PIDLabel.Size = new System.Drawing.Size(51, 13);
			this.m_AC3PIDLabel.TabIndex = 20;
			this.m_AC3PIDLabel.Text = "AC3 PID:";
			// 
			// m_PPIDTextBox
			// 
			this.m_PPIDTextBox.Location = new System.Drawing.Point(332, 125);
			this.m_PPIDTextBox.Name = "m_PPIDTextBox";
			this.m_PPIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_PPIDTextBox.TabIndex = 13;
			// 
			// m_APIDTextBox
			// 
			this.m_APIDTextBox.Location = new System.Drawing.Point(99, 47);
			this.m_APIDTextBox.Name = "m_APIDTextBox";
			this.m_APIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_APIDTextBox.TabIndex = 12;
			// 
			// m_VPIDTextBox
			// 
			this.m_VPIDTextBox.Location = new System.Drawing.Point(99, 21);
			this.m_VPIDTextBox.Name = "m_VPIDTextBox";
			this.m_VPIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_VPIDTextBox.TabIndex = 11;
			// 
			// m_PPIDLabel
			// 
			this.m_PPIDLabel.AutoSize = true;
			this.m_PPIDLabel.Location = new System.Drawing.Point(256, 128);
			this.m_PPIDLabel.Name = "m_PPIDLabel";
			this.m_PPIDLabel.Size = new System.Drawing.Size(53, 13);
			this.m_PPIDLabel.TabIndex = 6;
			this.m_PPIDLabel.Text = "PCR PID:";
			// 
			// m_APIDLabel
			// 
			this.m_APIDLabel.AutoSize = true;
			this.m_APIDLabel.Location = new System.Drawing.Point(23, 50);
			this.m_APIDLabel.Name = "m_APIDLabel";
			this.m_APIDLabel.Size = new System.Drawing.Size(58, 13);
			this.m_APIDLabel.TabIndex = 5;
			this.m_APIDLabel.Text = "Audio PID:";
			// 
			// m_VPIDLabel
			// 
			this.m_VPIDLabel.AutoSize = true;
			this.m_VPIDLabel.Location = new System.Drawing.Point(23, 24);
			this.m_VPIDLabel.Name = "m_VPIDLabel";
			this.m_VPIDLabel.Size = new System.Drawing.Size(58, 13);
			this.m_VPIDLabel.TabIndex = 4;
			this.m_VPIDLabel.Text = "Video PID:";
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
			this.m_TransponderSettingsGroupBox.Location = new System.Drawing.Point(10, 76);
			this.m_TransponderSettingsGroupBox.Name = "m_TransponderSettingsGroupBox";
			this.m_TransponderSettingsGroupBox.Size = new System.Drawing.Size(462, 112);
			this.m_TransponderSettingsGroupBox.TabIndex = 2;
			this.m_TransponderSettingsGroupBox.TabStop = false;
			this.m_TransponderSettingsGroupBox.Text = "Transponder Settings";
			// 
			// m_TransponderComboBox
			// 
			this.m_TransponderComboBox.DropDownHeight = 200;
			this.m_TransponderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TransponderComboBox.FormattingEnabled = true;
			this.m_TransponderComboBox.IntegralHeight = false;
			this.m_TransponderComboBox.Location = new System.Drawing.Point(103, 23);
			this.m_TransponderComboBox.Name = "m_TransponderComboBox";
			this.m_TransponderComboBox.Size = new System.Drawing.Size(121, 21);
			this.m_TransponderComboBox.TabIndex = 15;
			// 
			// m_PolarizationTextBox
			// 
			this.m_PolarizationTextBox.Enabled = false;
			this.m_PolarizationTextBox.Location = new System.Drawing.Point(103, 78);
			this.m_PolarizationTextBox.Name = "m_PolarizationTextBox";
			this.m_PolarizationTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_PolarizationTextBox.TabIndex = 14;
			// 
			// m_ONIDTextBox
			// 
			this.m_ONIDTextBox.Enabled = false;
			this.m_ONIDTextBox.Location = new System.Drawing.Point(328, 51);
			this.m_ONIDTextBox.Name = "m_ONIDTextBox";
			this.m_ONIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_ONIDTextBox.TabIndex = 13;
			// 
			// m_TIDTextBox
			// 
			this.m_TIDTextBox.Enabled = false;
			this.m_TIDTextBox.Location = new System.Drawing.Point(328, 23);
			this.m_TIDTextBox.Name = "m_TIDTextBox";
			this.m_TIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_TIDTextBox.TabIndex = 12;
			// 
			// m_ONIDLabel
			// 
			this.m_ONIDLabel.AutoSize = true;
			this.m_ONIDLabel.Location = new System.Drawing.Point(288, 54);
			this.m_ONIDLabel.Name = "m_ONIDLabel";
			this.m_ONIDLabel.Size = new System.Drawing.Size(37, 13);
			this.m_ONIDLabel.TabIndex = 11;
			this.m_ONIDLabel.Text = "ONID:";
			// 
			// m_TIDLabel
			// 
			this.m_TIDLabel.AutoSize = true;
			this.m_TIDLabel.Location = new System.Drawing.Point(288, 26);
			this.m_TIDLabel.Name = "m_TIDLabel";
			this.m_TIDLabel.Size = new System.Drawing.Size(28, 13);
			this.m_TIDLabel.TabIndex = 10;
			this.m_TIDLabel.Text = "TID:";
			// 
			// m_SRTextBox
			// 
			this.m_SRTextBox.Enabled = false;
			this.m_SRTextBox.Location = new System.Drawing.Point(103, 51);
			this.m_SRTextBox.Name = "m_SRTextBox";
			this.m_SRTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_SRTextBox.TabIndex = 8;
			// 
			// m_PolarizationLabel
			// 
			this.m_PolarizationLabel.AutoSize = true;
			this.m_PolarizationLabel.Location = new System.Drawing.Point(18, 81);
			this.m_PolarizationLabel.Name = "m_PolarizationLabel";
			this.m_PolarizationLabel.Size = new System.Drawing.Size(64, 13);
			this.m_PolarizationLabel.TabIndex = 4;
			this.m_PolarizationLabel.Text = "Polarization:";
			// 
			// m_SRLabel
			// 
			this.m_SRLabel.AutoSize = true;
			this.m_SRLabel.Location = new System.Drawing.Point(18, 54);
			this.m_SRLabel.Name = "m_SRLabel";
			this.m_SRLabel.Size = new System.Drawing.Size(70, 13);
			this.m_SRLabel.TabIndex = 3;
			this.m_SRLabel.Text = "Symbol Rate:";
			// 
			// m_FrequencyLabel
			// 
			this.m_FrequencyLabel.AutoSize = true;
			this.m_FrequencyLabel.Location = new System.Drawing.Point(18, 26);
			this.m_FrequencyLabel.Name = "m_FrequencyLabel";
			this.m_FrequencyLabel.Size = new System.Drawing.Size(60, 13);
			this.m_FrequencyLabel.TabIndex = 2;
			this.m_FrequencyLabel.Text = "Frequency:";
			// 
			// m_SatelliteNameLabel
			// 
			this.m_SatelliteNameLabel.AutoSize = true;
			this.m_SatelliteNameLabel.Location = new System.Drawing.Point(16, 25);
			this.m_SatelliteNameLabel.Name = "m_SatelliteNameLabel";
			this.m_SatelliteNameLabel.Size = new System.Drawing.Size(78, 13);
			this.m_SatelliteNameLabel.TabIndex = 0;
			this.m_SatelliteNameLabel.Text = "Satellite Name:";
			// 
			// m_OKButton
			// 
			this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			// The list constructor, which both paths pass through, replaces this OK result with
			// None.
			this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_OKButton.Location = new System.Drawing.Point(80, 537);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 23);
			this.m_OKButton.TabIndex = 3;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			// This is the only handler on OK; validation and the write happen there.
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			// Cancel keeps its Cancel result and is also the form's CancelButton, so Escape closes
			// the dialog without validation or any write.
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(313, 537);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
			this.m_CancelButton.TabIndex = 4;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			// 
			// m_ErrorProvider
			// 
			this.m_ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			// Tells the provider which form hosts the controls it marks.
			this.m_ErrorProvider.ContainerControl = this;
			// 
			// m_SatelliteSettingsGroupBox
			// 
			this.m_SatelliteSettingsGroupBox.Controls.Add(this.m_SatelliteComboBox);
			this.m_SatelliteSettingsGroupBox.Controls.Add(this.m_SatelliteNameLabel);
			this.m_SatelliteSettingsGroupBox.Location = new System.Drawing.Point(12, 12);
			this.m_SatelliteSettingsGroupBox.Name = "m_SatelliteSettingsGroupBox";
			this.m_SatelliteSettingsGroupBox.Size = new System.Drawing.Size(460, 58);
			this.m_SatelliteSettingsGroupBox.TabIndex = 6;
			this.m_SatelliteSettingsGroupBox.TabStop = false;
			this.m_SatelliteSettingsGroupBox.Text = "Satellite Settings";
			// 
			// m_SatelliteComboBox
			// 
			this.m_SatelliteComboBox.DropDownHeight = 200;
			this.m_SatelliteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_SatelliteComboBox.FormattingEnabled = true;
			this.m_SatelliteComboBox.IntegralHeight = false;
			this.m_SatelliteComboBox.Location = new System.Drawing.Point(101, 22);
			this.m_SatelliteComboBox.Name = "m_SatelliteComboBox";
			this.m_SatelliteComboBox.Size = new System.Drawing.Size(325, 21);
			this.m_SatelliteComboBox.TabIndex = 9;
			// 
			// m_OptionaChannelSettingsGroupBox
			// 
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_MSLabel2);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_MSLabel1);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_VideotypeComboBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_SubtitlePIDLabel);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_APIDTextBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_SubtitlePIDTextBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_VPIDLabel);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_AC3DelayLabel);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_APIDLabel);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_PCMDelayLabel);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_PPIDLabel);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_PCMDelayTextBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_VPIDTextBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_NoSDTCheckBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_PPIDTextBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_NoPMTCheckBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_AC3PIDLabel);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_LockCheckBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_TPIDLabel);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_SkipCheckBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_AC3PIDTextBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_AC3DelayTextBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_TPIDTextBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_VideotypeLabel);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_AudioChannelTextBox);
			this.m_OptionaChannelSettingsGroupBox.Controls.Add(this.m_AudioChannelLabel);
			this.m_OptionaChannelSettingsGroupBox.Location = new System.Drawing.Point(12, 314);
			this.m_OptionaChannelSettingsGroupBox.Name = "m_OptionaChannelSettingsGroupBox";
			this.m_OptionaChannelSettingsGroupBox.Size = new System.Drawing.Size(460, 209);
			this.m_OptionaChannelSettingsGroupBox.TabIndex = 7;
			this.m_OptionaChannelSettingsGroupBox.TabStop = false;
			this.m_OptionaChannelSettingsGroupBox.Text = "Optional Channel Settings";
			// 
			// m_MSLabel2
			// 
			this.m_MSLabel2.AutoSize = true;
			// The two "ms" labels mark the PCM and AC3 delay values as milliseconds.
			this.m_MSLabel2.Location = new System.Drawing.Point(434, 76);
			this.m_MSLabel2.Name = "m_MSLabel2";
			this.m_MSLabel2.Size = new System.Drawing.Size(20, 13);
			this.m_MSLabel2.TabIndex = 36;
			this.m_MSLabel2.Text = "ms";
			// 
			// m_MSLabel1
			// 
			this.m_MSLabel1.AutoSize = true;
			this.m_MSLabel1.Location = new System.Drawing.Point(202, 76);
			this.m_MSLabel1.Name = "m_MSLabel1";
			this.m_MSLabel1.Size = new System.Drawing.Size(20, 13);
			this.m_MSLabel1.TabIndex = 35;
			this.m_MSLabel1.Text = "ms";
			// 
			// m_VideotypeComboBox
			// 
			this.m_VideotypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_VideotypeComboBox.FormattingEnabled = true;
			this.m_VideotypeComboBox.Location = new System.Drawing.Point(332, 20);
			this.m_VideotypeComboBox.Name = "m_VideotypeComboBox";
			this.m_VideotypeComboBox.Size = new System.Drawing.Size(100, 21);
			this.m_VideotypeComboBox.TabIndex = 34;
			// 
			// ChannelEditor_Enigma2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(484, 572);
			this.Controls.Add(this.m_OptionaChannelSettingsGroupBox);
			this.Controls.Add(this.m_SatelliteSettingsGroupBox);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.m_TransponderSettingsGroupBox);
			this.Controls.Add(this.m_ChannelSettingsGroupBox);
			// A fixed, non-resizable dialog without minimize or maximize buttons, kept above other
			// windows and out of the taskbar.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChannelEditor_Enigma2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ChannelEditor";
			this.TopMost = true;
			// ResumeLayout(false) followed by PerformLayout applies the suspended layout once for
			// each group and then for the form.
			this.m_ChannelSettingsGroupBox.ResumeLayout(false);
			this.m_ChannelSettingsGroupBox.PerformLayout();
			this.m_TransponderSettingsGroupBox.ResumeLayout(false);
			this.m_TransponderSettingsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			this.m_SatelliteSettingsGroupBox.ResumeLayout(false);
			this.m_SatelliteSettingsGroupBox.PerformLayout();
			this.m_OptionaChannelSettingsGroupBox.ResumeLayout(false);
			this.m_OptionaChannelSettingsGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
        #endregion Windows Form Designer generated code
    }
}  // SatChannelListEditor namespace
