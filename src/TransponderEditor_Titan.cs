/*
 * Dialog that either adds a new transponder to the Titan channel list or edits an existing one,
 * writing the result into the shared ChannelList and the caller's list views. The three-argument
 * constructor fills every combo box from enums and from the list's satellites. The seven-argument
 * constructor chains to it, switches to edit mode and preselects the given transponder's values.
 * Picking a satellite refills the modulation and FEC boxes to match the satellite's front-end type
 * and locks or unlocks the system box. On OK, ValidateUserInput must pass before AddNewTransponder
 * or ChangeExistingTransponder runs; an edit can also rewrite or delete the channels tied to the
 * transponder after asking the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SatChannelListEditor
{
	public class TransponderEditor_Titan : Form
	{
		#region Private data

		/// <summary>
		/// Model shared with the caller: its satellites fill the satellite box, its transponders
		/// are searched for duplicates and receive new entries, and its TV and radio channels are
		/// updated or removed on edit.
		/// </summary>
		private ChannelList m_ChannelList = null;
		/// <summary>
		/// Caller's transponder list view; a newly created transponder's item is appended here and
		/// becomes the only selected item.
		/// </summary>
		private ListView m_TranspondersListView = null;
		/// <summary>
		/// Set only by the edit constructor and used only when channels are deleted, so it stays
		/// null in create mode.
		/// </summary>
		private ListView m_TVListView = null;
		private ListView m_RadioListView = null;
		/// <summary>
		/// Chooses between AddNewTransponder and ChangeExistingTransponder on OK, and decides
		/// whether a duplicate match with the edited transponder itself is allowed.
		/// </summary>
		private bool m_bCreateNewTransponder = false;
		/// <summary>
		/// Existing list view row of the edited transponder, refreshed after its fields change.
		/// </summary>
		private ListViewItem m_TransponderItem = null;
		/// <summary>
		/// Transponder being edited; null in create mode, where it is never read.
		/// </summary>
		private Transponder_Titan m_Transponder = null;
		/// <summary>
		/// Used only to reach MainControl so channel numbers can be reindexed after channels are
		/// deleted.
		/// </summary>
		private Configuration m_Configuration = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Create-mode constructor; the edit constructor also runs it first, so every combo box is
		/// filled the same way in both modes.
		/// </summary>
		public TransponderEditor_Titan(Configuration config, ChannelList channelList, ListView transponderListView)
		{
			InitializeComponent();
			InitLanguageTexts();
			// The satellite handler is wired before the satellite box is filled, so the
			// SelectedIndex assignment below fires it and loads the modulation and FEC boxes.
			InitEvents();

			m_Configuration = config;
			m_ChannelList = channelList;
			m_TranspondersListView = transponderListView;
			m_bCreateNewTransponder = true;

			//Fill all system values.

			foreach (Transponder_Titan.System_Ti system_Ti in Enum.GetValues(typeof(Transponder_Titan.System_Ti)))
			{
				m_SystemComboBox.Items.Add(system_Ti);
			}

			// The system box must have a selection before the satellite box is set, because the
			// satellite handler casts m_SystemComboBox.SelectedItem to System_Ti and a null
			// selection would fail that cast.
			m_SystemComboBox.SelectedIndex = 0;

			//Fill all satellite values

			foreach (Satellite_Titan sat_Ti in m_ChannelList.Satellites)
			{
				m_SatelliteComboBox.Items.Add(sat_Ti);
			}

			// Needs at least one satellite in the channel list, otherwise index 0 is out of range;
			// this also triggers the handler that fills modulation and FEC.
			m_SatelliteComboBox.SelectedIndex = 0;

			//Fill all polarization values.

			foreach (Transponder_Titan.Polarization_Ti pol_Ti in Enum.GetValues(typeof(Transponder_Titan.Polarization_Ti)))
			{
				m_PolarizationComboBox.Items.Add(pol_Ti);
			}

			m_PolarizationComboBox.SelectedIndex = 0;

			//Fill all inversion values.

			foreach (Transponder_Titan.Inversion_Ti inv_Ti in Enum.GetValues(typeof(Transponder_Titan.Inversion_Ti)))
			{
				m_InversionComboBox.Items.Add(inv_Ti);
			}

			// Selected by value, not by index, so the default stays Unknown whatever position that
			// member has in the enum.
			m_InversionComboBox.SelectedItem = Transponder_Titan.Inversion_Ti.Unknown;

			//Fill all RollOff values.

			foreach (Transponder_Titan.RollOff_Ti rolloff_Ti in Enum.GetValues(typeof(Transponder_Titan.RollOff_Ti)))
			{
				m_RollOffComboBox.Items.Add(rolloff_Ti);
			}

			m_RollOffComboBox.SelectedIndex = 0;

			//Fill all Pilot values.

			foreach (Transponder_Titan.Pilot_Ti pilot_Ti in Enum.GetValues(typeof(Transponder_Titan.Pilot_Ti)))
			{
				m_PilotComboBox.Items.Add(pilot_Ti);
			}

			m_PilotComboBox.SelectedItem = Transponder_Titan.Pilot_Ti.On;

			// Overrides the designer's DialogResult.OK so a click does not close the modal form on
			// its own; the Click handler closes it explicitly, which keeps the dialog open when
			// validation fails.
			m_OKButton.DialogResult = DialogResult.None;
		}
		/// <summary>
		/// This c'tor is for changing an existing transponder
		/// </summary>
		public TransponderEditor_Titan(Configuration config, ChannelList channelList, Transponder_Titan transp, ListViewItem transponderItem, ListView transponderListView, ListView tvListView, ListView radioListView)
			: this(config, channelList, transponderListView)
		{
			// The chained constructor set create mode; switching it off here makes OK call
			// ChangeExistingTransponder and lets the duplicate check accept this transponder
			// itself.
			m_bCreateNewTransponder = false;
			m_Transponder = transp;
			m_TransponderItem = transponderItem;
			m_TVListView = tvListView;
			m_RadioListView = radioListView;

			// Changing the satellite fires the handler, which reloads the modulation and FEC items
			// for this satellite's front-end type, so this must precede the modulation and FEC
			// lookups below. If the parent is the first satellite, the handler does not fire, but
			// the boxes were already filled for it.
			m_SatelliteComboBox.SelectedItem = transp.ParentSatellite;

			// Each lookup scans the items for an equal value; when nothing matches, the default
			// chosen by the chained constructor stays selected.
			foreach (Transponder_Titan.Polarization_Ti pol_Ti in m_PolarizationComboBox.Items)
			{
				if (pol_Ti == transp.Polarization)
				{
					m_PolarizationComboBox.SelectedItem = pol_Ti;
					break;
				}
			}

			m_FrequencyTextBox.Text = transp.Frequency.ToString();
			m_ONIDTextBox.Text = transp.ONID.ToString();
			m_TIDTextBox.Text = transp.TID.ToString();
			m_SymbolRateTextBox.Text = transp.SR.ToString();

			foreach (Transponder_Titan.Inversion_Ti inv_Ti in m_InversionComboBox.Items)
			{
				if (inv_Ti == transp.Inversion)
				{
					m_InversionComboBox.SelectedItem = inv_Ti;
					break;
				}
			}

			// Selecting a system here does not reload the modulation or FEC items, because only
			// the satellite box has a handler; those lists were set by the satellite's front-end
			// type.
			foreach (Transponder_Titan.System_Ti sys_Ti in m_SystemComboBox.Items)
			{
				if (sys_Ti == transp.System)
				{
					m_SystemComboBox.SelectedItem = sys_Ti;
					break;
				}
			}

			// The transponder stores modulation as a plain int, so each case loops over the enum
			// type that the satellite handler loaded for that kind of system and matches on its
			// integer value.
			switch (transp.System)
			{
				case Transponder_Titan.System_Ti.DVB_S:
				case Transponder_Titan.System_Ti.DVB_S2:
					foreach (Transponder_Titan.Modulation_Ti_Sat mod_Ti_Sat in m_ModulationComboBox.Items)
                    {
						if ((int)mod_Ti_Sat == transp.Modulation)
						{
							m_ModulationComboBox.SelectedItem = mod_Ti_Sat;
							break;
						}
					}
					break;

				case Transponder_Titan.System_Ti.DVB_C:
					foreach (Transponder_Titan.Modulation_Ti_Cable mod_Ti_Cable in m_ModulationComboBox.Items)
					{
						if ((int)mod_Ti_Cable == transp.Modulation)
						{
							m_ModulationComboBox.SelectedItem = mod_Ti_Cable;
							break;
						}
					}
					break;

				case Transponder_Titan.System_Ti.DVB_T:
					foreach (Transponder_Titan.Modulation_Ti_Terrestrial mod_Ti_Terrestrial in m_ModulationComboBox.Items)
					{
						if ((int)mod_Ti_Terrestrial == transp.Modulation)
						{
							m_ModulationComboBox.SelectedItem = mod_Ti_Terrestrial;
							break;
						}
					}
					break;
			}

			switch (transp.System)
			{
				case Transponder_Titan.System_Ti.DVB_S:
				case Transponder_Titan.System_Ti.DVB_S2:
					foreach (Transponder_Titan.FEC_Ti_Sat_And_Cable fec_Ti_Sat_And_Cable in m_FECComboBox.Items)
                    {
						if ((int)fec_Ti_Sat_And_Cable == transp.FEC)
						{
							m_FECComboBox.SelectedItem = fec_Ti_Sat_And_Cable;
							break;
						}
					}
					break;

				// Cable shares the FEC enum with satellite, matching what the satellite handler
				// loads for cable front ends.
				case Transponder_Titan.System_Ti.DVB_C:
					foreach (Transponder_Titan.FEC_Ti_Sat_And_Cable fec_Ti_Sat_And_Cable in m_FECComboBox.Items)
                    {
						if ((int)fec_Ti_Sat_And_Cable == transp.FEC)
						{
							m_FECComboBox.SelectedItem = fec_Ti_Sat_And_Cable;
							break;
						}
					}
					break;

				case Transponder_Titan.System_Ti.DVB_T:
					foreach (Transponder_Titan.FEC_Ti_Terrestrial fec_Ti_Terrestrial in m_FECComboBox.Items)
					{
						if ((int)fec_Ti_Terrestrial == transp.FEC)
						{
							m_FECComboBox.SelectedItem = fec_Ti_Terrestrial;
							break;
						}
					}
					break;
			}

			foreach (Transponder_Titan.RollOff_Ti roll_off_Ti in m_RollOffComboBox.Items)
			{
				if (roll_off_Ti == transp.RollOff)
				{
					m_RollOffComboBox.SelectedItem = roll_off_Ti;
					break;
				}
			}

			foreach (Transponder_Titan.Pilot_Ti pilot_Ti in m_PilotComboBox.Items)
			{
				if (pilot_Ti == transp.Pilot)
				{
					m_PilotComboBox.SelectedItem = pilot_Ti;
					break;
				}
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Replaces designer texts with resource strings; the system, modulation, roll-off, pilot
		/// and inversion labels keep their designer texts.
		/// </summary>
		private void InitLanguageTexts()
		{
			this.Text = Properties.Resources.TransponderEditorTitle;
			m_TransponderGroupBox.Text = Properties.Resources.Transponder;
			m_SatelliteLabel.Text = Properties.Resources.Satellite;
			m_PolarizationLabel.Text = Properties.Resources.Polarization;
			m_FrequencyLabel.Text = Properties.Resources.Frequency;
			m_SymbolRateLabel.Text = Properties.Resources.SymbolRate;
			m_ONIDLabel.Text = Properties.Resources.ONID;
			m_TIDLabel.Text = Properties.Resources.TID;
			m_FECLabel.Text = Properties.Resources.FEC;
			m_OKButton.Text = Properties.Resources.OK;
			m_CancelButton.Text = Properties.Resources.Cancel;
		}

		/// <summary>
		/// Only the satellite box reacts to selection changes; the system box has no handler, so
		/// changing it never reloads other boxes.
		/// </summary>
		private void InitEvents()
		{
			m_SatelliteComboBox.SelectedIndexChanged += new EventHandler(m_SatelliteComboBox_SelectedIndexChanged);
		}

		/// <summary>
		/// Selects the whole text so the user can retype at once, and shows the generic
		/// invalid-value message.
		/// </summary>
		private void SetErrorProviderForTextBox(TextBox textBox)
		{
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, Properties.Resources.ErrorProviderValidValue);
		}

		/// <summary>
		/// Same as the generic overload but with a caller-supplied message, used for the
		/// duplicate-transponder error.
		/// </summary>
		private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
		{
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, strErrorProviderText);
		}

		/// <summary>
		/// An empty string removes the error icon from the control.
		/// </summary>
		private void ResetErrorProviderForTextBox(TextBox textBox)
		{
			m_ErrorProvider.SetError(textBox, string.Empty);
		}

		private void SetErrorProviderForComboBox(ComboBox comboBox)
		{
			m_ErrorProvider.SetError(comboBox, Properties.Resources.ErrorProviderValidValue);
		}

		private void ResetErrorProviderForComboBox(ComboBox comboBox)
		{
			m_ErrorProvider.SetError(comboBox, string.Empty);
		}

		/// <summary>
		/// Called only after ValidateUserInput has passed, so the parses below succeed; a failed
		/// parse would leave the value at 0.
		/// </summary>
		private void AddNewTransponder()
		{
			Satellite_Titan sat = m_SatelliteComboBox.SelectedItem as Satellite_Titan;
			// Polarization is kept both as the enum and as a one-letter code, e.g. CircularLeft
			// becomes 'L'; any unlisted value falls back to 'H'.
			char pol = 'H';
			Transponder_Titan.Polarization_Ti polarization = (Transponder_Titan.Polarization_Ti)m_PolarizationComboBox.SelectedItem;
			switch (polarization)
			{
				case Transponder_Titan.Polarization_Ti.Horizontal:
					pol = 'H'; break;
				case Transponder_Titan.Polarization_Ti.Vertical:
					pol = 'V'; break;
				case Transponder_Titan.Polarization_Ti.CircularLeft:
					pol = 'L'; break;
				case Transponder_Titan.Polarization_Ti.CircularRight:
					pol = 'R'; break;
				default:
					pol = 'H'; break;
			}
			int freq = 0;
			int.TryParse(m_FrequencyTextBox.Text, out freq);
			int sr = 0;
			int.TryParse(m_SymbolRateTextBox.Text, out sr);
			int tid = 0;
			int.TryParse(m_TIDTextBox.Text, out tid);
			int onid = 0;
			int.TryParse(m_ONIDTextBox.Text, out onid);
			Transponder_Titan.Inversion_Ti inversion = (Transponder_Titan.Inversion_Ti)m_InversionComboBox.SelectedItem;
			Transponder_Titan.System_Ti system = (Transponder_Titan.System_Ti)m_SystemComboBox.SelectedItem;
			
			//The system must conform with the satellite, so DVB-S is assumed if Cable or Terrestrial is not selected.
			if (sat.FeType == Satellite_Titan.FeType_Ti.Cable)
			{
				// A cable satellite forces DVB_C whatever the system box shows; for example, a
				// DVB_S2 selection is stored as DVB_C.
				system = Transponder_Titan.System_Ti.DVB_C;
			}
			else if (sat.FeType == Satellite_Titan.FeType_Ti.Terrestrial)
			{
				system = Transponder_Titan.System_Ti.DVB_T;
			}
			else if (system == Transponder_Titan.System_Ti.DVB_C || system == Transponder_Titan.System_Ti.DVB_T)
			{
				// Non-cable, non-terrestrial satellites keep DVB_S or DVB_S2 but turn DVB_C or
				// DVB_T into DVB_S.
				system = Transponder_Titan.System_Ti.DVB_S;
			}

			// Unboxes the selected enum to its integer value; what that number means depends on
			// which enum the satellite handler loaded into the box.
			int modulation = (int)m_ModulationComboBox.SelectedItem;
			int fec = (int)m_FECComboBox.SelectedItem;
			Transponder_Titan.RollOff_Ti roll_off_Ti = (Transponder_Titan.RollOff_Ti)m_RollOffComboBox.SelectedItem;
			Transponder_Titan.Pilot_Ti pilot_Ti = (Transponder_Titan.Pilot_Ti)m_PilotComboBox.SelectedItem;
			
			Transponder_Titan transp = new Transponder_Titan(sat.Index, freq, sr, tid, onid, pol, polarization, modulation, fec, pilot_Ti, roll_off_Ti, inversion, system);
			transp.ParentSatellite = sat;
			// The transponder is added to the model and to the view; the view item comes from the
			// transponder itself so its columns match the other rows.
			m_ChannelList.Transponders.Add(transp);
			ListViewItem transpLVItem = transp.ToListViewItem();
			m_TranspondersListView.Items.Add(transpLVItem);

			// Clears every selection so the new row ends up as the only selected item, and
			// EnsureVisible scrolls it into view.
			foreach (ListViewItem item in m_TranspondersListView.Items)
			{
				item.Selected = false;
			}

			transpLVItem.Selected = true;
			transpLVItem.EnsureVisible();
		}

		/// <summary>
		/// Compares each control value with the edited transponder and sets one flag per field; if
		/// no flag is set, nothing in the model or views changes.
		/// </summary>
		private void ChangeExistingTransponder()
		{
			bool bSatelliteHasChanged = false;
			Satellite_Titan sat = m_SatelliteComboBox.SelectedItem as Satellite_Titan;
			// Reference comparison: only picking a different satellite object counts as a change.
			if (m_Transponder.ParentSatellite != sat)
			{
				bSatelliteHasChanged = true;
			}
			bool bPolarizationHasChanged = false;
			char pol = 'H';
			Transponder_Titan.Polarization_Ti polarization = (Transponder_Titan.Polarization_Ti)m_PolarizationComboBox.SelectedItem;
			switch (polarization)
			{
				case Transponder_Titan.Polarization_Ti.Horizontal:
					pol = 'H'; break;
				case Transponder_Titan.Polarization_Ti.Vertical:
					pol = 'V'; break;
				case Transponder_Titan.Polarization_Ti.CircularLeft:
					pol = 'L'; break;
				case Transponder_Titan.Polarization_Ti.CircularRight:
					pol = 'R'; break;
				default:
					pol = 'H'; break;
			}
			// The change is detected through the letter code, and the enum is written together
			// with it further down.
			if (m_Transponder.Pol != pol)
			{
				bPolarizationHasChanged = true;
			}
			bool bFrequencyHasChanged = false;
			int freq = 0;
			int.TryParse(m_FrequencyTextBox.Text, out freq);
			if (m_Transponder.Frequency != freq)
			{
				bFrequencyHasChanged = true;
			}
			bool bSymbolRateHasChanged = false;
			int sr = 0;
			int.TryParse(m_SymbolRateTextBox.Text, out sr);
			if (m_Transponder.SR != sr)
			{
				bSymbolRateHasChanged = true;
			}
			bool bTIDHasChanged = false;
			int tid = 0;
			int.TryParse(m_TIDTextBox.Text, out tid);
			if (m_Transponder.TID != tid)
			{
				bTIDHasChanged = true;
			}
			bool bONIDHasChanged = false;
			int onid = 0;
			int.TryParse(m_ONIDTextBox.Text, out onid);
			if (m_Transponder.ONID != onid)
			{
				bONIDHasChanged = true;
			}
			bool bInversionHasChanged = false;
			Transponder_Titan.Inversion_Ti inversion = (Transponder_Titan.Inversion_Ti)m_InversionComboBox.SelectedItem;
			if (m_Transponder.Inversion != inversion)
			{
				bInversionHasChanged = true;
			}
			bool bSystemHasChanged = false;
			Transponder_Titan.System_Ti system = (Transponder_Titan.System_Ti)m_SystemComboBox.SelectedItem;
			// Compares the raw combo selection, before the satellite-based correction applied when
			// the change is written.
			if (m_Transponder.System != system)
			{
				bSystemHasChanged = true;
			}
			bool bModulationHasChanged = false;
			int modulation = (int)m_ModulationComboBox.SelectedItem;
			if (m_Transponder.Modulation != modulation)
			{
				bModulationHasChanged = true;
			}
			bool bFECHasChanged = false;
			int fec = (int)m_FECComboBox.SelectedItem;
			if (m_Transponder.FEC != fec)
			{
				bFECHasChanged = true;
			}
			bool bRollOffHasChanged = false;
			Transponder_Titan.RollOff_Ti roll_off_Ti = (Transponder_Titan.RollOff_Ti)m_RollOffComboBox.SelectedItem;
            if (m_Transponder.RollOff != roll_off_Ti)
			{
				bRollOffHasChanged = true;
			}
			bool bPilotHasChanged = false;
			Transponder_Titan.Pilot_Ti pilot_Ti = (Transponder_Titan.Pilot_Ti)m_PilotComboBox.SelectedItem;
			if (m_Transponder.Pilot != pilot_Ti)
			{
				bPilotHasChanged = true;
			}

			// Any single difference, even in fields channels do not store such as pilot, leads to
			// the channel search and possibly to the confirmation dialog.
			if (bSatelliteHasChanged || bPolarizationHasChanged || bFrequencyHasChanged || bSymbolRateHasChanged || bTIDHasChanged || bONIDHasChanged ||
				bFECHasChanged || bInversionHasChanged || bSystemHasChanged || bModulationHasChanged || bRollOffHasChanged || bPilotHasChanged)
			{
				//It might help not updating all channels, but just the newly selected channels, but performance is not an issue
				List<Channel> tvChannelsToChange = new List<Channel>();
				List<Channel> radioChannelsToChange = new List<Channel>();
				// Collects channels whose ParentTransponder is this very object; the same filter
				// runs over the radio list.
				foreach (Channel chan in m_ChannelList.TVChannels)
				{
					if (m_Transponder != null && chan != null && chan.ParentTransponder != null && chan.ParentTransponder == m_Transponder)
					{
						tvChannelsToChange.Add(chan);
					}
				}
				foreach (Channel chan in m_ChannelList.RadioChannels)
				{
					if (m_Transponder != null && chan != null && chan.ParentTransponder != null && chan.ParentTransponder == m_Transponder)
					{
						radioChannelsToChange.Add(chan);
					}
				}
				TransponderEditConfirmation.Result result = TransponderEditConfirmation.Result.Undefined;
				if (tvChannelsToChange.Count > 0 || radioChannelsToChange.Count > 0)
				{
					TransponderEditConfirmation transpEditConf = new TransponderEditConfirmation(tvChannelsToChange, radioChannelsToChange);
					// Any result other than OK closes the editor without touching the transponder
					// or its channels.
					DialogResult dlgRes = transpEditConf.ShowDialog(this);
					if (dlgRes == DialogResult.OK)
					{
						result = transpEditConf.ConfirmationResult;
					}
					else
					{
						this.Close();
						return;
					}
				}
				else
				{
					// With no dependent channels there is nothing to ask, so the change is applied
					// directly.
					result = TransponderEditConfirmation.Result.ApplyChangesToChannels;
				}

				// DiscardAllChanges leaves everything as it was; both ApplyChangesToChannels and
				// DeleteChannels update the transponder first.
				if (result != TransponderEditConfirmation.Result.DiscardAllChanges)
				{
					//Change transponder
					if (bSatelliteHasChanged)
					{
						m_Transponder.SatelliteIndex = sat.Index;
						m_Transponder.ParentSatellite = sat;
					}
					if (bPolarizationHasChanged)
					{
						m_Transponder.Pol = pol;
						m_Transponder.Polarization = polarization;
					}
					if (bFrequencyHasChanged)
					{
						m_Transponder.Frequency = freq;
					}
					if (bSymbolRateHasChanged)
					{
						m_Transponder.SR = sr;
					}
					if (bTIDHasChanged)
					{
						m_Transponder.TID = tid;
					}
					if (bONIDHasChanged)
					{
						m_Transponder.ONID = onid;
					}
					if (bFECHasChanged)
					{
						m_Transponder.FEC = fec;
					}
					if (bInversionHasChanged)
					{
						m_Transponder.Inversion = inversion;
					}
					//The system must conform with the satellite,
					//so in case one is inconsistent the system is derived 
					//from the satellite.
					if (sat.FeType == Satellite_Titan.FeType_Ti.Cable)
					{
						m_Transponder.System = Transponder_Titan.System_Ti.DVB_C;
					}
					else if (sat.FeType == Satellite_Titan.FeType_Ti.Terrestrial)
					{
						m_Transponder.System = Transponder_Titan.System_Ti.DVB_T;
					}
					else if (system == Transponder_Titan.System_Ti.DVB_C || system == Transponder_Titan.System_Ti.DVB_T)
					{
						m_Transponder.System = Transponder_Titan.System_Ti.DVB_S;
					}
					else
					{
						m_Transponder.System = system;
					}
					if (bModulationHasChanged)
					{
						m_Transponder.Modulation = modulation;
					}
					if (bRollOffHasChanged)
					{
						m_Transponder.RollOff = roll_off_Ti;
					}
					if (bPilotHasChanged)
					{
						m_Transponder.Pilot = pilot_Ti;
					}

					// Refreshes the row passed in by the caller so the list view shows the new
					// values.
					m_Transponder.UpdateTransponderListViewItem(m_TransponderItem);

					//Change channels on demand
					if (result == TransponderEditConfirmation.Result.ApplyChangesToChannels)
					{
						// Channels receive only satellite name, polarization letter, frequency,
						// symbol rate, TID and ONID; changes to FEC, inversion, system,
						// modulation, roll-off and pilot reach only the transponder.
						foreach (Channel chan in tvChannelsToChange)
						{
							if (bSatelliteHasChanged)
							{
								chan.Satellite = m_Transponder.ParentSatellite.Name;
							}
							if (bPolarizationHasChanged)
							{
								chan.Polarization = m_Transponder.Pol;
							}
							if (bFrequencyHasChanged)
							{
								chan.Frequency = m_Transponder.Frequency;
							}
							if (bSymbolRateHasChanged)
							{
								chan.SR = m_Transponder.SR;
							}
							if (bTIDHasChanged)
							{
								chan.TID = m_Transponder.TID;
							}
							if (bONIDHasChanged)
							{
								chan.ONID = m_Transponder.ONID;
							}
							chan.UpdateChannelListViewItem(null);
						}
						foreach (Channel chan in radioChannelsToChange)
						{
							if (bSatelliteHasChanged)
							{
								chan.Satellite = m_Transponder.ParentSatellite.Name;
							}
							if (bPolarizationHasChanged)
							{
								chan.Polarization = m_Transponder.Pol;
							}
							if (bFrequencyHasChanged)
							{
								chan.Frequency = m_Transponder.Frequency;
							}
							if (bSymbolRateHasChanged)
							{
								chan.SR = m_Transponder.SR;
							}
							if (bTIDHasChanged)
							{
								chan.TID = m_Transponder.TID;
							}
							if (bONIDHasChanged)
							{
								chan.ONID = m_Transponder.ONID;
							}
							chan.UpdateChannelListViewItem(null);
						}
					}
					else if (result == TransponderEditConfirmation.Result.DeleteChannels)
					{
						// Each channel's row is found through its Tag; rows are collected and
						// removed after the loops, so the Items collection is not changed while it
						// is being enumerated.
						List<ListViewItem> tvItemsToDelete = new List<ListViewItem>();
						foreach (Channel chan in tvChannelsToChange)
						{
							foreach (ListViewItem currentItem in m_TVListView.Items)
							{
								Channel currentChannel = currentItem.Tag as Channel;
								if (currentChannel != null && currentChannel == chan)
								{
									m_ChannelList.TVChannels.Remove(currentChannel);
									tvItemsToDelete.Add(currentItem);
									break;
								}
							}
						}
						foreach (ListViewItem item in tvItemsToDelete)
						{
							m_TVListView.Items.Remove(item);
						}
						// Reindexing runs after TV removals and again after radio removals so each
						// channel type gets consecutive numbers.
						m_Configuration.MainControl.ReIndexChannelsAccordingToChannelList(ChannelType.TV);
						List<ListViewItem> radioItemsToDelete = new List<ListViewItem>();
						foreach (Channel chan in radioChannelsToChange)
						{
							foreach (ListViewItem currentItem in m_RadioListView.Items)
							{
								Channel currentChannel = currentItem.Tag as Channel;
								if (currentChannel != null && currentChannel == chan)
								{
									m_ChannelList.RadioChannels.Remove(currentChannel);
									radioItemsToDelete.Add(currentItem);
									break;
								}
							}
						}
						foreach (ListViewItem item in radioItemsToDelete)
						{
							m_RadioListView.Items.Remove(item);
						}
						m_Configuration.MainControl.ReIndexChannelsAccordingToChannelList(ChannelType.Radio);
					}
				}
			}
		}

		/// <summary>
		/// Returns false if user input is invalid.
		/// </summary>
		private bool ValidateUserInput()
		{
			// Old error icons are cleared first, so only the field that fails in this attempt is
			// marked.
			ResetErrorProviderForTextBox(m_ONIDTextBox);
			ResetErrorProviderForTextBox(m_TIDTextBox);
			ResetErrorProviderForTextBox(m_SymbolRateTextBox);
			ResetErrorProviderForTextBox(m_FrequencyTextBox);

			// Checks run in the order ONID, TID, symbol rate, frequency and stop at the first
			// failure; for example, "12a" in the TID box marks only that box.
			int onid = 0;
			if (!int.TryParse(m_ONIDTextBox.Text, out onid))
			{
				SetErrorProviderForTextBox(m_ONIDTextBox);
				return false;
			}
			int tid = 0;
			if (!int.TryParse(m_TIDTextBox.Text, out tid))
			{
				SetErrorProviderForTextBox(m_TIDTextBox);
				return false;
			}
			int sr = 0;
			if (!int.TryParse(m_SymbolRateTextBox.Text, out sr))
			{
				SetErrorProviderForTextBox(m_SymbolRateTextBox);
				return false;
			}
			int freq = 0;
			if (!int.TryParse(m_FrequencyTextBox.Text, out freq))
			{
				SetErrorProviderForTextBox(m_FrequencyTextBox);
				return false;
			}

			//Check whether transponder already exists
			char pol = m_PolarizationComboBox.Text[0];
			// The letter code starts as the first character of the displayed enum name, e.g.
			// "Vertical" gives 'V'; circular values are overridden with 'L' and 'R' so they match
			// the codes AddNewTransponder stores.
			if (m_PolarizationComboBox.SelectedItem is Transponder_Titan.Polarization_Ti)
			{
				switch ((Transponder_Titan.Polarization_Ti)m_PolarizationComboBox.SelectedItem)
				{
					case Transponder_Titan.Polarization_Ti.CircularLeft:
						pol = 'L'; break;
					case Transponder_Titan.Polarization_Ti.CircularRight:
						pol = 'R'; break;
				}
			}
			// A duplicate needs the same frequency, TID, ONID, symbol rate, polarization letter
			// and the same satellite object; the error icon is always shown on the frequency box.
			foreach (Transponder tp in m_ChannelList.Transponders)
			{
				if (tp.Frequency == freq && tp.TID == tid && tp.ONID == onid && tp.SR == sr && tp.Pol == pol && tp.ParentSatellite == m_SatelliteComboBox.SelectedItem)
				{
					// In create mode any match is rejected; in edit mode a match is rejected only
					// when it is a different transponder, so saving without changes passes.
					if (m_bCreateNewTransponder)
					{
						SetErrorProviderForTextBox(m_FrequencyTextBox, Properties.Resources.TransponderAlreadyExists);
						return false;
					}
					else if (tp != m_Transponder)
					{
						SetErrorProviderForTextBox(m_FrequencyTextBox, Properties.Resources.TransponderAlreadyExists);
						return false;
					}
				}
			}

			return true;
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Adjusts the system, modulation and FEC boxes to the chosen satellite's front-end type;
		/// every branch reloads the lists and selects their first entry, so earlier modulation and
		/// FEC choices are lost when the satellite changes.
		/// </summary>
		void m_SatelliteComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Satellite_Titan sat = m_SatelliteComboBox.SelectedItem as Satellite_Titan;
			// When the selected item is not a Satellite_Titan, the cast gives null and the other
			// boxes are left unchanged.
			if (sat != null)
			{
				if (sat.FeType == Satellite_Titan.FeType_Ti.Cable)
				{
					foreach (Transponder_Titan.System_Ti sys_Ti in m_SystemComboBox.Items)
					{
						if (sys_Ti == Transponder_Titan.System_Ti.DVB_C)
						{
							m_SystemComboBox.SelectedItem = sys_Ti;
							break;
						}
					}
					// Cable and terrestrial satellites allow only one system, so the box is locked
					// after selecting it.
					m_SystemComboBox.Enabled = false;

					m_ModulationComboBox.Items.Clear();
					foreach (Transponder_Titan.Modulation_Ti_Cable mod_Ti_Cable in Enum.GetValues(typeof(Transponder_Titan.Modulation_Ti_Cable)))
					{
						m_ModulationComboBox.Items.Add(mod_Ti_Cable);
					}
					m_ModulationComboBox.SelectedIndex = 0;

					m_FECComboBox.Items.Clear();
					foreach (Transponder_Titan.FEC_Ti_Sat_And_Cable fec_Ti_Sat_Cable in Enum.GetValues(typeof(Transponder_Titan.FEC_Ti_Sat_And_Cable)))
					{
						m_FECComboBox.Items.Add(fec_Ti_Sat_Cable);
					}
					m_FECComboBox.SelectedIndex = 0;
				}
				else if (sat.FeType == Satellite_Titan.FeType_Ti.Terrestrial)
				{
					foreach (Transponder_Titan.System_Ti sys_Ti in m_SystemComboBox.Items)
					{
						if (sys_Ti == Transponder_Titan.System_Ti.DVB_T)
						{
							m_SystemComboBox.SelectedItem = sys_Ti;
							break;
						}
					}
					m_SystemComboBox.Enabled = false;

					m_ModulationComboBox.Items.Clear();
					foreach (Transponder_Titan.Modulation_Ti_Terrestrial mod_Ti_Terrestrial in Enum.GetValues(typeof(Transponder_Titan.Modulation_Ti_Terrestrial)))
					{
						m_ModulationComboBox.Items.Add(mod_Ti_Terrestrial);
					}
					m_ModulationComboBox.SelectedIndex = 0;

					m_FECComboBox.Items.Clear();
					foreach (Transponder_Titan.FEC_Ti_Terrestrial fec_Ti_Terrestrial in Enum.GetValues(typeof(Transponder_Titan.FEC_Ti_Terrestrial)))
					{
						m_FECComboBox.Items.Add(fec_Ti_Terrestrial);
					}
					m_FECComboBox.SelectedIndex = 0;
				}
				else
				{
					//Check whether system must be changed to DVB-S
					if ((Transponder_Titan.System_Ti)m_SystemComboBox.SelectedItem != Transponder_Titan.System_Ti.DVB_S &&
						(Transponder_Titan.System_Ti)m_SystemComboBox.SelectedItem != Transponder_Titan.System_Ti.DVB_S2)
					{
						// Runs only when the current system is cable or terrestrial; DVB_S2 chosen
						// earlier is kept.
						foreach (Transponder_Titan.System_Ti sys_Ti in m_SystemComboBox.Items)
						{
							if (sys_Ti == Transponder_Titan.System_Ti.DVB_S)
							{
								m_SystemComboBox.SelectedItem = sys_Ti;
								break;
							}
						}
					}
					// Unlocks the box after a cable or terrestrial satellite may have locked it.
					m_SystemComboBox.Enabled = true;

					m_ModulationComboBox.Items.Clear();
					foreach (Transponder_Titan.Modulation_Ti_Sat mod_Ti_Sat in Enum.GetValues(typeof(Transponder_Titan.Modulation_Ti_Sat)))
					{
						m_ModulationComboBox.Items.Add(mod_Ti_Sat);
					}
					m_ModulationComboBox.SelectedIndex = 0;

					m_FECComboBox.Items.Clear();
					foreach (Transponder_Titan.FEC_Ti_Sat_And_Cable fec_Ti_Sat_Cable in Enum.GetValues(typeof(Transponder_Titan.FEC_Ti_Sat_And_Cable)))
					{
						m_FECComboBox.Items.Add(fec_Ti_Sat_Cable);
					}
					m_FECComboBox.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// A failed validation returns before Close, and because the OK button's DialogResult is
		/// None the dialog stays open for correction.
		/// </summary>
		private void m_OKButton_Click(object sender, EventArgs e)
		{
			if (!ValidateUserInput())
			{
				//If user input is not valid user can try change it or click Cancel
				return;
			}

			if (m_bCreateNewTransponder)
			{
				AddNewTransponder();
			}
			else
			{
				ChangeExistingTransponder();
			}

			// Closes after either branch; ChangeExistingTransponder may already have closed the
			// form when the user cancels the confirmation dialog.
			this.Close();
		}

		/// <summary>
		/// The designer also gives this button DialogResult.Cancel and makes it the form's
		/// CancelButton, so Escape closes the dialog too.
		/// </summary>
		private void m_CancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region Form generated stuff

		/// <summary>
		/// Disposes the components container, which owns the ErrorProvider, before the base form
		/// cleans up its controls.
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
		/// Creates and lays out the controls inside the group box; the OK button's DialogResult set
		/// here is replaced by the constructor, and the texts set here are partly replaced by
		/// InitLanguageTexts.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_TransponderGroupBox = new System.Windows.Forms.GroupBox();
			this.m_InversionComboBox = new System.Windows.Forms.ComboBox();
			this.m_InversionLabel = new System.Windows.Forms.Label();
			this.m_FECComboBox = new System.Windows.Forms.ComboBox();
			this.m_FECLabel = new System.Windows.Forms.Label();
			this.m_PolarizationComboBox = new System.Windows.Forms.ComboBox();
			this.m_SatelliteComboBox = new System.Windows.Forms.ComboBox();
			this.m_FrequencyTextBox = new System.Windows.Forms.TextBox();
			this.m_SymbolRateTextBox = new System.Windows.Forms.TextBox();
			this.m_ONIDTextBox = new System.Windows.Forms.TextBox();
			this.m_TIDTextBox = new System.Windows.Forms.TextBox();
			this.m_TIDLabel = new System.Windows.Forms.Label();
			this.m_ONIDLabel = new System.Windows.Forms.Label();
			this.m_SymbolRateLabel = new System.Windows.Forms.Label();
			this.m_FrequencyLabel = new System.Windows.Forms.Label();
			this.m_PolarizationLabel = new System.Windows.Forms.Label();
			this.m_SatelliteLabel = new System.Windows.Forms.Label();
			this.m_SystemComboBox = new System.Windows.Forms.ComboBox();
			this.m_SystemLabel = new System.Windows.Forms.Label();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.m_ModulationLabel = new System.Windows.Forms.Label();
			this.m_RollOffLabel = new System.Windows.Forms.Label();
			this.m_PilotLabel = new System.Windows.Forms.Label();
			this.m_ModulationComboBox = new System.Windows.Forms.ComboBox();
			this.m_RollOffComboBox = new System.Windows.Forms.ComboBox();
			this.m_PilotComboBox = new System.Windows.Forms.ComboBox();
			this.m_TransponderGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// m_TransponderGroupBox
			// 
			this.m_TransponderGroupBox.Controls.Add(this.m_SystemLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_RollOffComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_InversionComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_PilotComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_InversionLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_RollOffLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_FECComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_SystemComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_FECLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_ModulationComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_PolarizationComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_PilotLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_SatelliteComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_ModulationLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_FrequencyTextBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_SymbolRateTextBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_ONIDTextBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_TIDTextBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_TIDLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_ONIDLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_SymbolRateLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_FrequencyLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_PolarizationLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_SatelliteLabel);
			this.m_TransponderGroupBox.Location = new System.Drawing.Point(12, 12);
			this.m_TransponderGroupBox.Name = "m_TransponderGroupBox";
			this.m_TransponderGroupBox.Size = new System.Drawing.Size(260, 352);
			this.m_TransponderGroupBox.TabIndex = 0;
			this.m_TransponderGroupBox.TabStop = false;
			this.m_TransponderGroupBox.Text = "Transponder";
			// 
			// m_InversionComboBox
			// 
			this.m_InversionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_InversionComboBox.FormattingEnabled = true;
			this.m_InversionComboBox.Location = new System.Drawing.Point(85, 314);
			this.m_InversionComboBox.Name = "m_InversionComboBox";
			this.m_InversionComboBox.Size = new System.Drawing.Size(149, 21);
			this.m_InversionComboBox.TabIndex = 11;
			// 
			// m_InversionLabel
			// 
			this.m_InversionLabel.AutoSize = true;
			this.m_InversionLabel.Location = new System.Drawing.Point(6, 317);
			this.m_InversionLabel.Name = "m_InversionLabel";
			this.m_InversionLabel.Size = new System.Drawing.Size(50, 13);
			this.m_InversionLabel.TabIndex = 10;
			this.m_InversionLabel.Text = "Inversion";
			// 
			// m_FECComboBox
			// 
			this.m_FECComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_FECComboBox.FormattingEnabled = true;
			this.m_FECComboBox.Location = new System.Drawing.Point(85, 180);
			this.m_FECComboBox.Name = "m_FECComboBox";
			this.m_FECComboBox.Size = new System.Drawing.Size(149, 21);
			this.m_FECComboBox.TabIndex = 9;
			// 
			// m_FECLabel
			// 
			this.m_FECLabel.AutoSize = true;
			this.m_FECLabel.Location = new System.Drawing.Point(6, 183);
			this.m_FECLabel.Name = "m_FECLabel";
			this.m_FECLabel.Size = new System.Drawing.Size(27, 13);
			this.m_FECLabel.TabIndex = 7;
			this.m_FECLabel.Text = "FEC";
			// 
			// m_PolarizationComboBox
			// 
			this.m_PolarizationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_PolarizationComboBox.FormattingEnabled = true;
			this.m_PolarizationComboBox.Location = new System.Drawing.Point(85, 51);
			this.m_PolarizationComboBox.Name = "m_PolarizationComboBox";
			this.m_PolarizationComboBox.Size = new System.Drawing.Size(149, 21);
			this.m_PolarizationComboBox.TabIndex = 1;
			// 
			// m_SatelliteComboBox
			// 
			this.m_SatelliteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_SatelliteComboBox.FormattingEnabled = true;
			this.m_SatelliteComboBox.Location = new System.Drawing.Point(85, 24);
			this.m_SatelliteComboBox.Name = "m_SatelliteComboBox";
			this.m_SatelliteComboBox.Size = new System.Drawing.Size(149, 21);
			this.m_SatelliteComboBox.TabIndex = 0;
			// 
			// m_FrequencyTextBox
			// 
			this.m_FrequencyTextBox.Location = new System.Drawing.Point(85, 78);
			this.m_FrequencyTextBox.Name = "m_FrequencyTextBox";
			this.m_FrequencyTextBox.Size = new System.Drawing.Size(149, 20);
			this.m_FrequencyTextBox.TabIndex = 2;
			// 
			// m_SymbolRateTextBox
			// 
			this.m_SymbolRateTextBox.Location = new System.Drawing.Point(85, 104);
			this.m_SymbolRateTextBox.Name = "m_SymbolRateTextBox";
			this.m_SymbolRateTextBox.Size = new System.Drawing.Size(149, 20);
			this.m_SymbolRateTextBox.TabIndex = 3;
			// 
			// m_ONIDTextBox
			// 
			this.m_ONIDTextBox.Location = new System.Drawing.Point(85, 130);
			this.m_ONIDTextBox.Name = "m_ONIDTextBox";
			this.m_ONIDTextBox.Size = new System.Drawing.Size(149, 20);
			this.m_ONIDTextBox.TabIndex = 4;
			// 
			// m_TIDTextBox
			// 
			this.m_TIDTextBox.Location = new System.Drawing.Point(85, 155);
			this.m_TIDTextBox.Name = "m_TIDTextBox";
			this.m_TIDTextBox.Size = new System.Drawing.Size(149, 20);
			this.m_TIDTextBox.TabIndex = 5;
			// 
			// m_TIDLabel
			// 
			this.m_TIDLabel.AutoSize = true;
			this.m_TIDLabel.Location = new System.Drawing.Point(6, 158);
			this.m_TIDLabel.Name = "m_TIDLabel";
			this.m_TIDLabel.Size = new System.Drawing.Size(25, 13);
			this.m_TIDLabel.TabIndex = 5;
			this.m_TIDLabel.Text = "TID";
			// 
			// m_ONIDLabel
			// 
			this.m_ONIDLabel.AutoSize = true;
			this.m_ONIDLabel.Location = new System.Drawing.Point(6, 133);
			this.m_ONIDLabel.Name = "m_ONIDLabel";
			this.m_ONIDLabel.Size = new System.Drawing.Size(34, 13);
			this.m_ONIDLabel.TabIndex = 4;
			this.m_ONIDLabel.Text = "ONID";
			// 
			// m_SymbolRateLabel
			// 
			this.m_SymbolRateLabel.AutoSize = true;
			this.m_SymbolRateLabel.Location = new System.Drawing.Point(6, 107);
			this.m_SymbolRateLabel.Name = "m_SymbolRateLabel";
			this.m_SymbolRateLabel.Size = new System.Drawing.Size(62, 13);
			this.m_SymbolRateLabel.TabIndex = 3;
			this.m_SymbolRateLabel.Text = "Symbol rate";
			// 
			// m_FrequencyLabel
			// 
			this.m_FrequencyLabel.AutoSize = true;
			this.m_FrequencyLabel.Location = new System.Drawing.Point(6, 81);
			this.m_FrequencyLabel.Name = "m_FrequencyLabel";
			this.m_FrequencyLabel.Size = new System.Drawing.Size(57, 13);
			this.m_FrequencyLabel.TabIndex = 2;
			this.m_FrequencyLabel.Text = "Frequency";
			// 
			// m_PolarizationLabel
			// 
			this.m_PolarizationLabel.AutoSize = true;
			this.m_PolarizationLabel.Location = new System.Drawing.Point(6, 54);
			this.m_PolarizationLabel.Name = "m_PolarizationLabel";
			this.m_PolarizationLabel.Size = new System.Drawing.Size(61, 13);
			this.m_PolarizationLabel.TabIndex = 1;
			this.m_PolarizationLabel.Text = "Polarization";
			// 
			// m_SatelliteLabel
			// 
			this.m_SatelliteLabel.AutoSize = true;
			this.m_SatelliteLabel.Location = new System.Drawing.Point(6, 27);
			this.m_SatelliteLabel.Name = "m_SatelliteLabel";
			this.m_SatelliteLabel.Size = new System.Drawing.Size(44, 13);
			this.m_SatelliteLabel.TabIndex = 0;
			this.m_SatelliteLabel.Text = "Satellite";
			// 
			// m_SystemComboBox
			// 
			this.m_SystemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_SystemComboBox.FormattingEnabled = true;
			this.m_SystemComboBox.Location = new System.Drawing.Point(85, 234);
			this.m_SystemComboBox.Name = "m_SystemComboBox";
			this.m_SystemComboBox.Size = new System.Drawing.Size(149, 21);
			this.m_SystemComboBox.TabIndex = 8;
			// 
			// m_SystemLabel
			// 
			this.m_SystemLabel.AutoSize = true;
			this.m_SystemLabel.Location = new System.Drawing.Point(6, 237);
			this.m_SystemLabel.Name = "m_SystemLabel";
			this.m_SystemLabel.Size = new System.Drawing.Size(41, 13);
			this.m_SystemLabel.TabIndex = 6;
			this.m_SystemLabel.Text = "System";
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(197, 373);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
			this.m_CancelButton.TabIndex = 11;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
			// 
			// m_OKButton
			// 
			this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_OKButton.Location = new System.Drawing.Point(12, 373);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 23);
			this.m_OKButton.TabIndex = 10;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			// 
			// m_ErrorProvider
			// 
			this.m_ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.m_ErrorProvider.ContainerControl = this;
			// 
			// m_ModulationLabel
			// 
			this.m_ModulationLabel.AutoSize = true;
			this.m_ModulationLabel.Location = new System.Drawing.Point(6, 210);
			this.m_ModulationLabel.Name = "m_ModulationLabel";
			this.m_ModulationLabel.Size = new System.Drawing.Size(59, 13);
			this.m_ModulationLabel.TabIndex = 12;
			this.m_ModulationLabel.Text = "Modulation";
			// 
			// m_RollOffLabel
			// 
			this.m_RollOffLabel.AutoSize = true;
			this.m_RollOffLabel.Location = new System.Drawing.Point(6, 290);
			this.m_RollOffLabel.Name = "m_RollOffLabel";
			this.m_RollOffLabel.Size = new System.Drawing.Size(37, 13);
			this.m_RollOffLabel.TabIndex = 13;
			this.m_RollOffLabel.Text = "Rolloff";
			// 
			// m_PilotLabel
			// 
			this.m_PilotLabel.AutoSize = true;
			this.m_PilotLabel.Location = new System.Drawing.Point(6, 263);
			this.m_PilotLabel.Name = "m_PilotLabel";
			this.m_PilotLabel.Size = new System.Drawing.Size(27, 13);
			this.m_PilotLabel.TabIndex = 14;
			this.m_PilotLabel.Text = "Pilot";
			// 
			// m_ModulationComboBox
			// 
			this.m_ModulationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ModulationComboBox.FormattingEnabled = true;
			this.m_ModulationComboBox.Location = new System.Drawing.Point(85, 207);
			this.m_ModulationComboBox.Name = "m_ModulationComboBox";
			this.m_ModulationComboBox.Size = new System.Drawing.Size(149, 21);
			this.m_ModulationComboBox.TabIndex = 15;
			// 
			// m_RollOffComboBox
			// 
			this.m_RollOffComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_RollOffComboBox.FormattingEnabled = true;
			this.m_RollOffComboBox.Location = new System.Drawing.Point(85, 287);
			this.m_RollOffComboBox.Name = "m_RollOffComboBox";
			this.m_RollOffComboBox.Size = new System.Drawing.Size(149, 21);
			this.m_RollOffComboBox.TabIndex = 16;
			// 
			// m_PilotComboBox
			// 
			this.m_PilotComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_PilotComboBox.FormattingEnabled = true;
			this.m_PilotComboBox.Location = new System.Drawing.Point(85, 260);
			this.m_PilotComboBox.Name = "m_PilotComboBox";
			this.m_PilotComboBox.Size = new System.Drawing.Size(149, 21);
			this.m_PilotComboBox.TabIndex = 17;
			// 
			// TransponderEditor_Titan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(284, 407);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.m_TransponderGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TransponderEditor_titan";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Transponder";
			this.m_TransponderGroupBox.ResumeLayout(false);
			this.m_TransponderGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Container that owns the non-control components created in InitializeComponent; released
		/// in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox m_TransponderGroupBox;
		private System.Windows.Forms.Button m_CancelButton;
		private System.Windows.Forms.Button m_OKButton;
		private System.Windows.Forms.TextBox m_FrequencyTextBox;
		private System.Windows.Forms.TextBox m_SymbolRateTextBox;
		private System.Windows.Forms.TextBox m_ONIDTextBox;
		private System.Windows.Forms.TextBox m_TIDTextBox;
		private System.Windows.Forms.Label m_TIDLabel;
		private System.Windows.Forms.Label m_ONIDLabel;
		private System.Windows.Forms.Label m_SymbolRateLabel;
		private System.Windows.Forms.Label m_FrequencyLabel;
		private System.Windows.Forms.Label m_PolarizationLabel;
		private System.Windows.Forms.Label m_SatelliteLabel;
		private System.Windows.Forms.ComboBox m_PolarizationComboBox;
		private System.Windows.Forms.ComboBox m_SatelliteComboBox;
		private System.Windows.Forms.Label m_SystemLabel;
		private System.Windows.Forms.ComboBox m_FECComboBox;
		private System.Windows.Forms.ComboBox m_SystemComboBox;
		private System.Windows.Forms.Label m_FECLabel;
		private System.Windows.Forms.ErrorProvider m_ErrorProvider;
		private System.Windows.Forms.Label m_RollOffLabel;
		private System.Windows.Forms.Label m_ModulationLabel;
		private System.Windows.Forms.Label m_PilotLabel;
		private System.Windows.Forms.ComboBox m_ModulationComboBox;
		private System.Windows.Forms.ComboBox m_PilotComboBox;
		private System.Windows.Forms.ComboBox m_RollOffComboBox;
		private System.Windows.Forms.ComboBox m_InversionComboBox;
		private System.Windows.Forms.Label m_InversionLabel;

		#endregion
	}
}
