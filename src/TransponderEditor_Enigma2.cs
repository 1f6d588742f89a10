/*
 * A dialog that creates a new satellite transponder or edits an existing one in an Enigma2 channel
 * list. The three-argument constructor fills every combo box and starts in create mode. The longer
 * constructor chains to it, switches to edit mode and loads an existing transponder's values into
 * the controls. Clicking OK runs ValidateUserInput, then either AddNewTransponder or
 * ChangeExistingTransponder. AddNewTransponder appends to the channel list and the transponder
 * list view. ChangeExistingTransponder compares each field with the stored transponder and asks
 * what to do with the channels that use it. CalculateNamespace turns longitude, frequency, ONID
 * and TID into the hex namespace string that both save paths store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
	public class TransponderEditor_Enigma2 : Form
	{
		/// <summary>
		/// Shared model that this dialog reads satellites and transponders from and writes into; TV
		/// and radio channels are also removed from it when the user chooses to delete affected
		/// channels.
		/// </summary>
		private ChannelList m_ChannelList;
		private ListView m_TranspondersListView;
		/// <summary>
		/// Set only by the edit constructor; these views are used only to remove the rows of
		/// deleted channels.
		/// </summary>
		private ListView m_TVListView;
		private ListView m_RadioListView;
		/// <summary>
		/// True in create mode; the edit constructor clears it, and both ValidateUserInput and
		/// m_OKButton_Click branch on it.
		/// </summary>
		private bool m_bCreateNewTransponder;
		/// <summary>
		/// List row of the edited transponder, refreshed in place after changes; stays null in
		/// create mode.
		/// </summary>
		private ListViewItem m_TransponderItem;
		/// <summary>
		/// Transponder being edited; null in create mode, and ChangeExistingTransponder compares
		/// every field against it.
		/// </summary>
		private Transponder_Enigma2 m_Transponder;
		private Configuration m_Configuration;
		private IContainer components;
		private GroupBox m_TransponderGroupBox;
		private Button m_CancelButton;
		private Button m_OKButton;
		private TextBox m_FrequencyTextBox;
		private TextBox m_SymbolRateTextBox;
		private TextBox m_ONIDTextBox;
		private TextBox m_TIDTextBox;
		private Label m_TIDLabel;
		private Label m_ONIDLabel;
		private Label m_SymbolRateLabel;
		private Label m_FrequencyLabel;
		private Label m_PolarizationLabel;
		private Label m_SatelliteLabel;
		private ComboBox m_PolarizationComboBox;
		private ComboBox m_SatelliteComboBox;
		private Label m_SystemLabel;
		private ComboBox m_FECComboBox;
		private ComboBox m_SystemComboBox;
		private Label m_FECLabel;
		private ErrorProvider m_ErrorProvider;
		private Label m_RollOffLabel;
		private Label m_ModulationLabel;
		private Label m_PilotLabel;
		private GroupBox m_OptionalGroupBox;
		private ComboBox m_ModulationComboBox;
		private ComboBox m_PilotComboBox;
		private ComboBox m_RollOffComboBox;
		private ComboBox m_InversionComboBox;
		private Label m_InversionLabel;
		private TextBox m_FlagsTextBox;
		private Label m_FlagsLabel;

		/// <summary>
		/// Create mode: fills all combo boxes, selects the first satellite, H, the first FEC and
		/// the first inversion, and leaves all text boxes empty.
		/// </summary>
		public TransponderEditor_Enigma2(Configuration config, ChannelList channelList, ListView transponderListView)
		{
			InitializeComponent();
			InitLanguageTexts();
			
			m_Configuration = config;
			m_ChannelList = channelList;
			m_TranspondersListView = transponderListView;
			m_bCreateNewTransponder = true;

			foreach (Satellite_Enigma2 sat in m_ChannelList.Satellites)
			{
				m_SatelliteComboBox.Items.Add(sat);
			}
			// Needs at least one satellite in the channel list; with none, setting SelectedIndex
			// to 0 throws ArgumentOutOfRangeException.
			m_SatelliteComboBox.SelectedIndex = 0;

			// Items are plain chars, so saving and validation read the choice back as Text[0].
			m_PolarizationComboBox.Items.Add('H');
			m_PolarizationComboBox.Items.Add('V');
			m_PolarizationComboBox.SelectedIndex = 0;

			// Each FEC_E2 value is wrapped in FEC_Enigma2 for display; the edit constructor and
			// both save paths read the enum back through FEC_Enum.
			Array arrFECs = Enum.GetValues(Transponder_Enigma2.FEC_E2.FEC_Auto.GetType());
			foreach (Transponder_Enigma2.FEC_E2 fec in arrFECs)
			{
				FEC_Enigma2 fecFEC = new FEC_Enigma2(fec);
				m_FECComboBox.Items.Add(fecFEC);
			}
			m_FECComboBox.SelectedIndex = 0;

			Array arrInversions = Enum.GetValues(Transponder_Enigma2.Inversion_E2.Off.GetType());
			foreach (Transponder_Enigma2.Inversion_E2 inv in arrInversions)
			{
				m_InversionComboBox.Items.Add(inv);
			}
			m_InversionComboBox.SelectedIndex = 0;
			// Flags cannot be typed for Enigma2_V3 receivers, and ValidateUserInput demands flags
			// only for other receivers.
			if (m_Configuration.CurrentReceiver == Receiver.Enigma2_V3)
			{
				m_FlagsTextBox.Enabled = false;
			}
			else
			{
				m_FlagsTextBox.Enabled = true;
			}

			// System, modulation, roll-off and pilot get no default selection, and Undefined is not
			// offered. A null SelectedItem means the optional value is left out, and validation and
			// saving both rely on that.
			Array arrSystems = Enum.GetValues(Transponder_Enigma2.System_E2.DVB_S.GetType());
			foreach (Transponder_Enigma2.System_E2 sys in arrSystems)
			{
				if (sys != Transponder_Enigma2.System_E2.Undefined) m_SystemComboBox.Items.Add(sys);
			}

			Array arrModulations = Enum.GetValues(Transponder_Enigma2.Modulation_E2.Auto.GetType());
			foreach (Transponder_Enigma2.Modulation_E2 mod in arrModulations)
			{
				if (mod != Transponder_Enigma2.Modulation_E2.Undefined) m_ModulationComboBox.Items.Add(mod);
			}

			Array arrRollOff = Enum.GetValues(Transponder_Enigma2.RollOff_E2.alpha_0_20.GetType());
			foreach (Transponder_Enigma2.RollOff_E2 roll in arrRollOff)
			{
				if (roll != Transponder_Enigma2.RollOff_E2.Undefined) m_RollOffComboBox.Items.Add(roll);
			}

			Array arrPilots = Enum.GetValues(Transponder_Enigma2.Pilot_E2.Off.GetType());
			foreach (Transponder_Enigma2.Pilot_E2 pilot in arrPilots)
			{
				m_PilotComboBox.Items.Add(pilot);
			}

			// Overrides the designer's DialogResult.OK so clicking OK does not close the modal
			// dialog by itself; m_OKButton_Click closes it only after validation passes.
			m_OKButton.DialogResult = DialogResult.None;
		}

		/// <summary>
		/// Edit mode: chains to the create constructor to fill the lists, then selects the values
		/// of transp. A value with no matching item keeps the create-mode default, or leaves an
		/// optional box unselected.
		/// </summary>
		public TransponderEditor_Enigma2(Configuration config, ChannelList channelList, Transponder_Enigma2 transp, ListViewItem transponderItem, ListView transponderListView, ListView tvListView, ListView radioListView)
			: this(config, channelList, transponderListView)
		{
			m_bCreateNewTransponder = false;
			m_Transponder = transp;
			m_TransponderItem = transponderItem;

			m_TVListView = tvListView;
			m_RadioListView = radioListView;

			m_SatelliteComboBox.SelectedItem = transp.ParentSatellite;

			// Any polarization other than 'H' is shown as V.
			if (transp.Pol == 'H')
			{
				m_PolarizationComboBox.SelectedIndex = 0;
			}
			else
			{
				m_PolarizationComboBox.SelectedIndex = 1;
			}

			m_FrequencyTextBox.Text = transp.Frequency.ToString();
			m_ONIDTextBox.Text = transp.ONID.ToString();
			m_TIDTextBox.Text = transp.TID.ToString();
			m_SymbolRateTextBox.Text = transp.SR.ToString();

			// FEC items are wrapper objects, so the match goes through FEC_Enum instead of
			// assigning the enum directly.
			foreach (FEC_Enigma2 fec in m_FECComboBox.Items)
			{
				if (fec.FEC_Enum == transp.FEC)
				{
					m_FECComboBox.SelectedItem = fec;
					break;
				}
			}

			foreach (Transponder_Enigma2.Inversion_E2 inv in m_InversionComboBox.Items)
			{
				if (inv == transp.Inversion)
				{
					m_InversionComboBox.SelectedItem = inv;
					break;
				}
			}

			// -1 marks absent flags; the box then stays empty, which validation and saving both
			// read as no flags.
			if (transp.Flags != -1)
			{
				m_FlagsTextBox.Text = transp.Flags.ToString();
			}

			// System, modulation and roll-off boxes contain no Undefined item, so a stored
			// Undefined finds no match and leaves the box unselected.
			foreach (Transponder_Enigma2.System_E2 sys in m_SystemComboBox.Items)
			{
				if (sys == transp.System)
				{
					m_SystemComboBox.SelectedItem = sys;
					break;
				}
			}

			foreach (Transponder_Enigma2.Modulation_E2 mod in m_ModulationComboBox.Items)
			{
				if (mod == transp.Modulation)
				{
					m_ModulationComboBox.SelectedItem = mod;
					break;
				}
			}

			foreach (Transponder_Enigma2.RollOff_E2 roll in m_RollOffComboBox.Items)
			{
				if (roll == transp.RollOff)
				{
					m_RollOffComboBox.SelectedItem = roll;
					break;
				}
			}

			foreach (Transponder_Enigma2.Pilot_E2 pilot in m_PilotComboBox.Items)
			{
				if (pilot == transp.Pilot)
				{
					m_PilotComboBox.SelectedItem = pilot;
					break;
				}
			}
		}

		/// <summary>
		/// Replaces designer captions with localized resource strings; the inversion, system,
		/// modulation, roll-off, pilot and flags labels keep their designer texts.
		/// </summary>
		private void InitLanguageTexts()
		{
			Text = Resources.TransponderEditorTitle;
			m_TransponderGroupBox.Text = Resources.Transponder;
			m_SatelliteLabel.Text = Resources.Satellite;
			m_PolarizationLabel.Text = Resources.Polarization;
			m_FrequencyLabel.Text = Resources.Frequency;
			m_SymbolRateLabel.Text = Resources.SymbolRate;
			m_ONIDLabel.Text = Resources.ONID;
			m_TIDLabel.Text = Resources.TID;
			m_FECLabel.Text = Resources.FEC;
			m_OptionalGroupBox.Text = Resources.OptionalParameters;
			m_OKButton.Text = Resources.OK;
			m_CancelButton.Text = Resources.Cancel;
		}

		/// <summary>
		/// Selects the whole text so the user can retype it, and shows the generic invalid-value
		/// message beside the box.
		/// </summary>
		private void SetErrorProviderForTextBox(TextBox textBox)
		{
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, Resources.ErrorProviderValidValue);
		}

		/// <summary>
		/// Same as the one-argument overload but with a caller-chosen message, used for the
		/// duplicate-transponder error.
		/// </summary>
		private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
		{
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, strErrorProviderText);
		}

		/// <summary>
		/// An empty string removes the ErrorProvider mark from the control.
		/// </summary>
		private void ResetErrorProviderForTextBox(TextBox textBox)
		{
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
		/// Runs only after ValidateUserInput succeeded, so the parses below cannot fail and their
		/// return values are ignored. Builds the transponder, adds it to the channel list and the
		/// list view, and leaves it as the only selected row.
		/// </summary>
		private void AddNewTransponder()
		{
			Satellite_Enigma2 sat = m_SatelliteComboBox.SelectedItem as Satellite_Enigma2;

			// The first character of the shown text is the 'H' or 'V' item; the char and the enum
			// are both passed on.
			char pol = m_PolarizationComboBox.Text[0];
			Transponder_Enigma2.Polarization_E2 polarization = Transponder_Enigma2.Polarization_E2.Horizontal;
			if (pol == 'H')
			{
				polarization = Transponder_Enigma2.Polarization_E2.Horizontal;
			}
			else
			{
				polarization = Transponder_Enigma2.Polarization_E2.Vertical;
			}

			int iFrequency = 0;
			Int32.TryParse(m_FrequencyTextBox.Text, out iFrequency);

			int iSymbolRate = 0;
			Int32.TryParse(m_SymbolRateTextBox.Text, out iSymbolRate);

			int iTid = 0;
			Int32.TryParse(m_TIDTextBox.Text, out iTid);

			int iOnid = 0;
			Int32.TryParse(m_ONIDTextBox.Text, out iOnid);

			FEC_Enigma2 fec = m_FECComboBox.SelectedItem as FEC_Enigma2;
			Transponder_Enigma2.FEC_E2 fecenum = fec.FEC_Enum;

			Transponder_Enigma2.Inversion_E2 inv = (Transponder_Enigma2.Inversion_E2)m_InversionComboBox.SelectedItem;

			// Uses the same inputs as the edit path; see CalculateNamespace for a worked example.
			string strNamespace = CalculateNamespace(sat.Longitude, iFrequency, iOnid, iTid); 

			Transponder_Enigma2 newTransp = new Transponder_Enigma2(strNamespace, sat.Index, iFrequency, iSymbolRate, iTid, iOnid, pol, polarization, fecenum, inv);
			newTransp.ParentSatellite = sat;

			// optional values
			int iFlags = -1;
			if (m_FlagsTextBox.Text != string.Empty)
			{
				// Already validated as a non-negative Int32.
				Int32.TryParse(m_FlagsTextBox.Text, out iFlags);
				newTransp.Flags = iFlags;
			}

			Transponder_Enigma2.System_E2 system = Transponder_Enigma2.System_E2.DVB_S;
			if (m_SystemComboBox.SelectedItem != null)
			{
				system = (Transponder_Enigma2.System_E2)m_SystemComboBox.SelectedItem;
				newTransp.System = system;
			}

			Transponder_Enigma2.Modulation_E2 modulation = Transponder_Enigma2.Modulation_E2.QPSK;
			if (m_ModulationComboBox.SelectedItem != null)
			{
				modulation = (Transponder_Enigma2.Modulation_E2)m_ModulationComboBox.SelectedItem;
				newTransp.Modulation = modulation;
			}

			Transponder_Enigma2.RollOff_E2 rollOff = Transponder_Enigma2.RollOff_E2.alpha_0_35;
			if (m_RollOffComboBox.SelectedItem != null)
			{
				rollOff = (Transponder_Enigma2.RollOff_E2)m_RollOffComboBox.SelectedItem;
				newTransp.RollOff = rollOff;
			}

			Transponder_Enigma2.Pilot_E2 pilot = Transponder_Enigma2.Pilot_E2.Off;
			if (m_PilotComboBox.SelectedItem != null)
			{
				pilot = (Transponder_Enigma2.Pilot_E2)m_PilotComboBox.SelectedItem;
				newTransp.Pilot = pilot;
			}

			m_ChannelList.Transponders.Add(newTransp);
			ListViewItem lviTransponder = newTransp.ToListViewItem();

			m_TranspondersListView.Items.Add(lviTransponder);

			// Clears earlier selections so only the new row is selected, then scrolls it into
			// view.
			foreach (ListViewItem item in m_TranspondersListView.Items)
			{
				item.Selected = false;
			}
			lviTransponder.Selected = true;
			lviTransponder.EnsureVisible();
		}

		/// <summary>
		/// Compares every field with m_Transponder, one flag per field, and does nothing when none
		/// differs. Otherwise it collects the TV and radio channels that use this transponder and
		/// lets the user choose what happens to them. It then writes only the changed fields and
		/// updates or deletes those channels.
		/// </summary>
		private void ChangeExistingTransponder()
		{
			Satellite_Enigma2 sat = m_SatelliteComboBox.SelectedItem as Satellite_Enigma2;
			bool bSatelliteChanged = false;
			if (m_Transponder.ParentSatellite != sat)
			{
				bSatelliteChanged = true;
			}

			char pol = m_PolarizationComboBox.Text[0];
			bool bPolChanged = false;
			Transponder_Enigma2.Polarization_E2 polarization = Transponder_Enigma2.Polarization_E2.Horizontal;
			if (pol == 'H')
			{
				polarization = Transponder_Enigma2.Polarization_E2.Horizontal;
			}
			else
			{
				polarization = Transponder_Enigma2.Polarization_E2.Vertical;
			}
			if (m_Transponder.Pol != pol)
			{
				bPolChanged = true;
			}

			int iFrequency = 0;
			bool bFrequencyChanged = false;
			Int32.TryParse(m_FrequencyTextBox.Text, out iFrequency);
			if (m_Transponder.Frequency != iFrequency)
			{
				bFrequencyChanged = true;
			}

			int iSymbolRate = 0;
			bool bSymbolRateChanged = false;
			Int32.TryParse(m_SymbolRateTextBox.Text, out iSymbolRate);
			if (m_Transponder.SR != iSymbolRate)
			{
				bSymbolRateChanged = true;
			}

			int iTid = 0;
			bool bTidChanged = false;
			Int32.TryParse(m_TIDTextBox.Text, out iTid);
			if (m_Transponder.TID != iTid)
			{
				bTidChanged = true;
			}

			int iOnid = 0;
			bool bOnidChanged = false;
			Int32.TryParse(m_ONIDTextBox.Text, out iOnid);
			if (m_Transponder.ONID != iOnid)
			{
				bOnidChanged = true;
			}

			bool bFecChanged = false;
			FEC_Enigma2 fec = m_FECComboBox.SelectedItem as FEC_Enigma2;
			Transponder_Enigma2.FEC_E2 fecenum = fec.FEC_Enum;
			if (m_Transponder.FEC != fecenum)
			{
				bFecChanged = true;
			}

			bool bInversionChanged = false;
			Transponder_Enigma2.Inversion_E2 inv = (Transponder_Enigma2.Inversion_E2)m_InversionComboBox.SelectedItem;
			if (m_Transponder.Inversion != inv)
			{
				bInversionChanged = true;
			}

			// An empty flags box counts as unchanged, so clearing it leaves the stored flags as
			// they were.
			bool bFlagsChanged = false;
			int iFlags = -1;
			if (m_FlagsTextBox.Text != string.Empty)
			{
				Int32.TryParse(m_FlagsTextBox.Text, out iFlags);
				if (m_Transponder.Flags != iFlags)
				{
					bFlagsChanged = true;
				}
			}

			// An unselected optional box also counts as unchanged, and its local default is then
			// never written.
			bool bSystemChanged = false;
			Transponder_Enigma2.System_E2 system = Transponder_Enigma2.System_E2.DVB_S;
			if (m_SystemComboBox.SelectedItem != null)
			{
				system = (Transponder_Enigma2.System_E2)m_SystemComboBox.SelectedItem;
				if (m_Transponder.System != system)
				{
					bSystemChanged = true;
				}
			}

			bool bModulationChanged = false;
			Transponder_Enigma2.Modulation_E2 modulation = Transponder_Enigma2.Modulation_E2.QPSK;
			if (m_ModulationComboBox.SelectedItem != null)
			{
				modulation = (Transponder_Enigma2.Modulation_E2)m_ModulationComboBox.SelectedItem;
				if (m_Transponder.Modulation != modulation)
				{
					bModulationChanged = true;
				}
			}

			bool bRollOffChanged = false;
			Transponder_Enigma2.RollOff_E2 rollOff = Transponder_Enigma2.RollOff_E2.alpha_0_35;
			if (m_RollOffComboBox.SelectedItem != null)
			{
				rollOff = (Transponder_Enigma2.RollOff_E2)m_RollOffComboBox.SelectedItem;
				if (m_Transponder.RollOff != rollOff)
				{
					bRollOffChanged = true;
				}
			}

			bool bPilotChanged = false;
			Transponder_Enigma2.Pilot_E2 pilot = Transponder_Enigma2.Pilot_E2.Off;
			if (m_PilotComboBox.SelectedItem != null)
			{
				pilot = (Transponder_Enigma2.Pilot_E2)m_PilotComboBox.SelectedItem;
				if (m_Transponder.Pilot != pilot)
				{
					bPilotChanged = true;
				}
			}

			if (bSatelliteChanged ||
				bPolChanged ||
				bFrequencyChanged ||
				bSymbolRateChanged ||
				bTidChanged ||
				bOnidChanged ||
				bFecChanged ||
				bInversionChanged ||
				bFlagsChanged ||
				bSystemChanged ||
				bModulationChanged ||
				bRollOffChanged ||
				bPilotChanged)
			{
				List<Channel> tvChannelsWithChangingTransponder = new List<Channel>();
				List<Channel> radioChannelsWithChangingTransponder = new List<Channel>();
				foreach (Channel chan in m_ChannelList.TVChannels)
				{
					// Channels are tied to the transponder through ParentTransponder; the null
					// checks skip channels without one.
					if ((m_Transponder != null) && (chan != null) && (chan.ParentTransponder != null) && (chan.ParentTransponder == m_Transponder))
					{
						tvChannelsWithChangingTransponder.Add(chan);
					}
				}
				foreach (Channel chan in m_ChannelList.RadioChannels)
				{
					if ((m_Transponder != null) && (chan != null) && (chan.ParentTransponder != null) && (chan.ParentTransponder == m_Transponder))
					{
						radioChannelsWithChangingTransponder.Add(chan);
					}
				}

				TransponderEditConfirmation.Result eRes = TransponderEditConfirmation.Result.Undefined;
				// The confirmation dialog appears only when channels use this transponder; with
				// none, changes apply directly as if the user chose to update channels.
				if (tvChannelsWithChangingTransponder.Count > 0 || radioChannelsWithChangingTransponder.Count > 0)
				{
					TransponderEditConfirmation confirmationForm = new TransponderEditConfirmation(tvChannelsWithChangingTransponder, radioChannelsWithChangingTransponder);
					DialogResult res = confirmationForm.ShowDialog(this);
					if (res == DialogResult.OK)
					{
						eRes = confirmationForm.ConfirmationResult;
					}
					else
					{
						// Any result other than OK closes the editor and discards every edit,
						// including the transponder fields.
						Close();
						return;
					}
				}
				else
				{
					eRes = TransponderEditConfirmation.Result.ApplyChangesToChannels;
				}

				// If the dialog returned OK but reported Undefined, no field is written.
				if (eRes != TransponderEditConfirmation.Result.Undefined)
				{
					// The namespace is recomputed from the new values whenever satellite,
					// frequency or ONID changes.
					if (bSatelliteChanged)
					{
						m_Transponder.SatelliteIndex = sat.Index;
						m_Transponder.ParentSatellite = sat;
						m_Transponder.Namespace = CalculateNamespace(sat.Longitude, iFrequency, iOnid, iTid);
					}

					if (bPolChanged)
					{
						m_Transponder.Pol = pol;
						m_Transponder.Polarization = polarization;
					}

					if (bFrequencyChanged)
					{
						m_Transponder.Frequency = iFrequency;
						m_Transponder.Namespace = CalculateNamespace(sat.Longitude, iFrequency, iOnid, iTid);
					}

					if (bSymbolRateChanged)
					{
						m_Transponder.SR = iSymbolRate;
					}

					if (bTidChanged)
					{
						m_Transponder.TID = iTid;
					}

					if (bOnidChanged)
					{
						m_Transponder.ONID = iOnid;
						m_Transponder.Namespace = CalculateNamespace(sat.Longitude, iFrequency, iOnid, iTid);
					}

					if (bFecChanged)
					{
						m_Transponder.FEC = fecenum;
					}

					if (bInversionChanged)
					{
						m_Transponder.Inversion = inv;
					}

					if (bFlagsChanged)
					{
						m_Transponder.Flags = iFlags;
					}

					if (bSystemChanged)
					{
						m_Transponder.System = system;
					}

					if (bModulationChanged)
					{
						m_Transponder.Modulation = modulation;
					}

					if (bRollOffChanged)
					{
						m_Transponder.RollOff = rollOff;
					}

					if (bPilotChanged)
					{
						m_Transponder.Pilot = pilot;
					}

					// Refreshes the existing list row in place instead of building a new one.
					m_Transponder.UpdateTransponderListViewItem(m_TransponderItem);

					// Channels hold their own satellite name, polarization, frequency, symbol
					// rate, TID and ONID, so each changed field is copied to them. FEC, inversion,
					// flags and the optional values are not copied.
					if (eRes == TransponderEditConfirmation.Result.ApplyChangesToChannels)
					{
						foreach (Channel chan in tvChannelsWithChangingTransponder)
						{
							if (bSatelliteChanged)
							{
								chan.Satellite = m_Transponder.ParentSatellite.Name;
							}

							if (bPolChanged)
							{
								chan.Polarization = m_Transponder.Pol;
							}

							if (bFrequencyChanged)
							{
								chan.Frequency = m_Transponder.Frequency;
							}

							if (bSymbolRateChanged)
							{
								chan.SR = m_Transponder.SR;
							}

							if (bTidChanged)
							{
								chan.TID = m_Transponder.TID;
							}

							if (bOnidChanged)
							{
								chan.ONID = m_Transponder.ONID;
							}

							chan.UpdateChannelListViewItem(null);
						}

						foreach (Channel chan in radioChannelsWithChangingTransponder)
						{
							if (bSatelliteChanged)
							{
								chan.Satellite = m_Transponder.ParentSatellite.Name;
							}

							if (bPolChanged)
							{
								chan.Polarization = m_Transponder.Pol;
							}

							if (bFrequencyChanged)
							{
								chan.Frequency = m_Transponder.Frequency;
							}

							if (bSymbolRateChanged)
							{
								chan.SR = m_Transponder.SR;
							}

							if (bTidChanged)
							{
								chan.TID = m_Transponder.TID;
							}

							if (bOnidChanged)
							{
								chan.ONID = m_Transponder.ONID;
							}

							chan.UpdateChannelListViewItem(null);
						}
					}
					else if (eRes == TransponderEditConfirmation.Result.DeleteChannels)
					{
						// Rows are collected first and removed after the loop, because removing
						// from Items while enumerating it breaks the enumeration. Each row is
						// matched to its channel through Tag.
						List<ListViewItem> tvChannelsToRemove = new List<ListViewItem>();
						foreach (Channel chan in tvChannelsWithChangingTransponder)
						{
							foreach (ListViewItem tvItem in m_TVListView.Items)
							{
								Channel c = tvItem.Tag as Channel;
								if (c != null && c == chan)
								{
									m_ChannelList.TVChannels.Remove(c);
									tvChannelsToRemove.Add(tvItem);
									break;
								}
							}
						}
						foreach (ListViewItem item in tvChannelsToRemove)
						{
							m_TVListView.Items.Remove(item);
						}
						// Renumbers the remaining TV channels after removal; the radio list gets
						// the same below.
						m_Configuration.MainControl.ReIndexChannelsAccordingToChannelList(ChannelType.TV);

						List<ListViewItem> radioChannelsToRemove = new List<ListViewItem>();
						foreach (Channel chan in radioChannelsWithChangingTransponder)
						{
							foreach (ListViewItem radioItem in m_RadioListView.Items)
							{
								Channel c = radioItem.Tag as Channel;
								if (c != null && c == chan)
								{
									m_ChannelList.RadioChannels.Remove(c);
									radioChannelsToRemove.Add(radioItem);
									break;
								}
							}
						}
						foreach (ListViewItem item in radioChannelsToRemove)
						{
							m_RadioListView.Items.Remove(item);
						}
						m_Configuration.MainControl.ReIndexChannelsAccordingToChannelList(ChannelType.Radio);
					}
				}
			}
		}

		/// <summary>
		/// Checks input in a fixed order and stops at the first error, marking that control.
		/// Required numbers must parse as Int32, and flags, if given, must be a non-negative Int32.
		/// Optional values form a chain: modulation needs a system, roll-off needs both, and pilot
		/// needs all three. On receivers other than Enigma2_V3, each of them also needs flags.
		/// Finally, no other transponder may share frequency, TID, ONID, symbol rate, polarization
		/// and satellite.
		/// </summary>
		private bool ValidateUserInput()
		{
			// Clears marks from an earlier attempt so only the current error shows; the pilot box
			// is not cleared because no check marks it.
			ResetErrorProviderForTextBox(m_ONIDTextBox);
			ResetErrorProviderForTextBox(m_TIDTextBox);
			ResetErrorProviderForTextBox(m_SymbolRateTextBox);
			ResetErrorProviderForTextBox(m_FrequencyTextBox);
			ResetErrorProviderForTextBox(m_FlagsTextBox);
			ResetErrorProviderForComboBox(m_SystemComboBox);
			ResetErrorProviderForComboBox(m_ModulationComboBox);
			ResetErrorProviderForComboBox(m_RollOffComboBox);

			int iONID = 0;
			if (!Int32.TryParse(m_ONIDTextBox.Text, out iONID))
			{
				SetErrorProviderForTextBox(m_ONIDTextBox);
				return false;
			}

			int iTID = 0;
			if (!Int32.TryParse(m_TIDTextBox.Text, out iTID))
			{
				SetErrorProviderForTextBox(m_TIDTextBox);
				return false;
			}

			int iSymbolRate = 0;
			if (!Int32.TryParse(m_SymbolRateTextBox.Text, out iSymbolRate))
			{
				SetErrorProviderForTextBox(m_SymbolRateTextBox);
				return false;
			}

			int iFrequency = 0;
			if (!Int32.TryParse(m_FrequencyTextBox.Text, out iFrequency))
			{
				SetErrorProviderForTextBox(m_FrequencyTextBox);
				return false;
			}

			// The polarization box always has H or V selected, so Text has at least one character.
			char pol = m_PolarizationComboBox.Text[0];

			// -1 stays as the no-flags marker when the box is empty; a typed negative value is
			// rejected, so it cannot be confused with that marker.
			int iFlags = -1;
			if (m_FlagsTextBox.Text != string.Empty)
			{
				if (!Int32.TryParse(m_FlagsTextBox.Text, out iFlags))
				{
					SetErrorProviderForTextBox(m_FlagsTextBox);
					return false;
				}
				if (iFlags < 0)
				{
					SetErrorProviderForTextBox(m_FlagsTextBox);
					return false;
				}
			}
			// Undefined here means the box is unselected, since Undefined is never offered as an
			// item.
			Transponder_Enigma2.System_E2 system = Transponder_Enigma2.System_E2.Undefined;
			if (m_SystemComboBox.SelectedItem != null)
			{
				system = (Transponder_Enigma2.System_E2)m_SystemComboBox.SelectedItem;
				if (m_Configuration.CurrentReceiver != Receiver.Enigma2_V3)
				{
					if (iFlags == -1)
					{
						SetErrorProviderForTextBox(m_FlagsTextBox);
						return false;
					}
				}
			}
			Transponder_Enigma2.Modulation_E2 modulation = Transponder_Enigma2.Modulation_E2.Undefined;
			if (m_ModulationComboBox.SelectedItem != null)
			{
				modulation = (Transponder_Enigma2.Modulation_E2)m_ModulationComboBox.SelectedItem;
				if (m_Configuration.CurrentReceiver != Receiver.Enigma2_V3)
				{
					if (iFlags == -1)
					{
						SetErrorProviderForTextBox(m_FlagsTextBox);
						return false;
					}
				}
				if (system == Transponder_Enigma2.System_E2.Undefined)
				{
					SetErrorProviderForComboBox(m_SystemComboBox);
					return false;
				}
			}
			Transponder_Enigma2.RollOff_E2 rollOff = Transponder_Enigma2.RollOff_E2.Undefined;
			if (m_RollOffComboBox.SelectedItem != null)
			{
				rollOff = (Transponder_Enigma2.RollOff_E2)m_RollOffComboBox.SelectedItem;
				if (m_Configuration.CurrentReceiver != Receiver.Enigma2_V3)
				{
					if (iFlags == -1)
					{
						SetErrorProviderForTextBox(m_FlagsTextBox);
						return false;
					}
				}
				if (system == Transponder_Enigma2.System_E2.Undefined)
				{
					SetErrorProviderForComboBox(m_SystemComboBox);
					return false;
				}
				if (modulation == Transponder_Enigma2.Modulation_E2.Undefined)
				{
					SetErrorProviderForComboBox(m_ModulationComboBox);
					return false;
				}
			}
			if (m_PilotComboBox.SelectedItem != null)
			{
				Transponder_Enigma2.Pilot_E2 pilot = (Transponder_Enigma2.Pilot_E2)m_PilotComboBox.SelectedItem;
				if (m_Configuration.CurrentReceiver != Receiver.Enigma2_V3)
				{
					if (iFlags == -1)
					{
						SetErrorProviderForTextBox(m_FlagsTextBox);
						return false;
					}
				}
				if (system == Transponder_Enigma2.System_E2.Undefined)
				{
					SetErrorProviderForComboBox(m_SystemComboBox);
					return false;
				}
				if (modulation == Transponder_Enigma2.Modulation_E2.Undefined)
				{
					SetErrorProviderForComboBox(m_ModulationComboBox);
					return false;
				}
				if (rollOff == Transponder_Enigma2.RollOff_E2.Undefined)
				{
					SetErrorProviderForComboBox(m_RollOffComboBox);
					return false;
				}
			}
			// When editing, a transponder whose key fields are unchanged matches itself, which is
			// allowed. A match with any other transponder, or any match in create mode, is
			// reported on the frequency box.
			foreach (Transponder transponder in m_ChannelList.Transponders)
			{
				if ((transponder.Frequency == iFrequency) &&
					(transponder.TID == iTID) &&
					(transponder.ONID == iONID) &&
					(transponder.SR == iSymbolRate) &&
					(transponder.Pol == pol) &&
					(transponder.ParentSatellite == m_SatelliteComboBox.SelectedItem))
				{
					if (m_bCreateNewTransponder)
					{
						SetErrorProviderForTextBox(m_FrequencyTextBox, Resources.TransponderAlreadyExists);
						return false;
					}
					else if (transponder != m_Transponder)
					{
						SetErrorProviderForTextBox(m_FrequencyTextBox, Resources.TransponderAlreadyExists);
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Builds an 8-digit uppercase hex string with the longitude in the upper 16 bits, adding
		/// frequency/1000 only when IsValid_ONID_TID rejects the pair. Example: longitude 192 with
		/// ONID 1 passes, giving 192 &lt;&lt; 16 = 0xC00000, "00C00000". Longitude 130, ONID 0 and
		/// frequency 11362000 fail, so 0x820000 + 11362 (0x2C62) gives "00822C62".
		/// </summary>
		public static string CalculateNamespace(int iLongitude, int iFrequency, int iONID, int iTID)
		{
			int iTemp = iLongitude << 16;
			if (!IsValid_ONID_TID(iLongitude, iONID, iTID))
			{
				iTemp += (iFrequency / 1000);
			}
			string strNamespace = iTemp.ToString("X8");
			return strNamespace;
		}

		/// <summary>
		/// Returns false for ONIDs 0 and 4369 and for any ONID of 65280 or above. ONIDs 318, 1,
		/// 177, 235 and 2 are rejected only with the longitudes or TIDs tested below, and every
		/// other ONID passes.
		/// </summary>
		private static bool IsValid_ONID_TID(int iLongitude, int iONID, int iTID)
		{
			switch (iONID)
			{
				case 0:
				case 4369:
					return false;

				case 318:
					if ((iLongitude == 130) && (iTID == 1400))
						return false;
					break;
				case 1:
					if (iLongitude != 192)
						return false;
					break;
				case 177:
					if (iTID == 176)
						return false;
					break;
				case 235:
					if (iTID == 17185)
						return false;
					break;
				case 2:
					// Accepts only longitudes 277 to 287; for example, 276 differs by 6 and is
					// rejected.
					if (Math.Abs(iLongitude - 282) >= 6)
						return false;
					break;
				default:
					if (iONID >= 65280)
						return false;
					break;
			}

			return true;
		}

		#region Events

		/// <summary>
		/// A validation failure returns without closing and leaves the error marks visible; this
		/// works only because the constructor set this button's DialogResult to None.
		/// </summary>
		private void m_OKButton_Click(object sender, EventArgs e)
		{
			if (!ValidateUserInput())
			{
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

			Close();
		}

		/// <summary>
		/// Writes nothing; the designer also makes this the form's CancelButton, so pressing Esc
		/// does the same.
		/// </summary>
		private void m_CancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		// Misc
		#region Windows Forms Designer generated code

		protected override void Dispose(bool disposing)
		{
			// Designer components, among them the ErrorProvider, are released only on explicit
			// disposal.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the transponder group holds the required fields and the optional group
		/// holds flags, system, modulation, roll-off and pilot. The DialogResult.OK set here on the
		/// OK button is replaced by None in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.m_TransponderGroupBox = new GroupBox();
			this.m_InversionComboBox = new ComboBox();
			this.m_InversionLabel = new Label();
			this.m_FECComboBox = new ComboBox();
			this.m_FECLabel = new Label();
			this.m_PolarizationComboBox = new ComboBox();
			this.m_SatelliteComboBox = new ComboBox();
			this.m_FrequencyTextBox = new TextBox();
			this.m_SymbolRateTextBox = new TextBox();
			this.m_ONIDTextBox = new TextBox();
			this.m_TIDTextBox = new TextBox();
			this.m_TIDLabel = new Label();
			this.m_ONIDLabel = new Label();
			this.m_SymbolRateLabel = new Label();
			this.m_FrequencyLabel = new Label();
			this.m_PolarizationLabel = new Label();
			this.m_SatelliteLabel = new Label();
			this.m_SystemComboBox = new ComboBox();
			this.m_SystemLabel = new Label();
			this.m_CancelButton = new Button();
			this.m_OKButton = new Button();
			this.m_ErrorProvider = new ErrorProvider(this.components);
			this.m_ModulationLabel = new Label();
			this.m_RollOffLabel = new Label();
			this.m_PilotLabel = new Label();
			this.m_ModulationComboBox = new ComboBox();
			this.m_RollOffComboBox = new ComboBox();
			this.m_PilotComboBox = new ComboBox();
			this.m_OptionalGroupBox = new GroupBox();
			this.m_FlagsTextBox = new TextBox();
			this.m_FlagsLabel = new Label();
			this.m_TransponderGroupBox.SuspendLayout();
			((ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			this.m_OptionalGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TransponderGroupBox
			// 
			this.m_TransponderGroupBox.Controls.Add(this.m_InversionComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_InversionLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_FECComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_FECLabel);
			this.m_TransponderGroupBox.Controls.Add(this.m_PolarizationComboBox);
			this.m_TransponderGroupBox.Controls.Add(this.m_SatelliteComboBox);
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
			this.m_TransponderGroupBox.Location = new Point(12, 12);
			this.m_TransponderGroupBox.Name = "m_TransponderGroupBox";
			this.m_TransponderGroupBox.Size = new Size(260, 238);
			this.m_TransponderGroupBox.TabIndex = 0;
			this.m_TransponderGroupBox.TabStop = false;
			this.m_TransponderGroupBox.Text = "Transponder";
			// 
			// m_InversionComboBox
			// 
			this.m_InversionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_InversionComboBox.FormattingEnabled = true;
			this.m_InversionComboBox.Location = new Point(85, 206);
			this.m_InversionComboBox.Name = "m_InversionComboBox";
			this.m_InversionComboBox.Size = new Size(149, 21);
			this.m_InversionComboBox.TabIndex = 11;
			// 
			// m_InversionLabel
			// 
			this.m_InversionLabel.AutoSize = true;
			this.m_InversionLabel.Location = new Point(6, 209);
			this.m_InversionLabel.Name = "m_InversionLabel";
			this.m_InversionLabel.Size = new Size(50, 13);
			this.m_InversionLabel.TabIndex = 10;
			this.m_InversionLabel.Text = "Inversion";
			// 
			// m_FECComboBox
			// 
			this.m_FECComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_FECComboBox.FormattingEnabled = true;
			this.m_FECComboBox.Location = new Point(85, 180);
			this.m_FECComboBox.Name = "m_FECComboBox";
			this.m_FECComboBox.Size = new Size(149, 21);
			this.m_FECComboBox.TabIndex = 9;
			// 
			// m_FECLabel
			// 
			this.m_FECLabel.AutoSize = true;
			this.m_FECLabel.Location = new Point(6, 183);
			this.m_FECLabel.Name = "m_FECLabel";
			this.m_FECLabel.Size = new Size(27, 13);
			this.m_FECLabel.TabIndex = 7;
			this.m_FECLabel.Text = "FEC";
			// 
			// m_PolarizationComboBox
			// 
			this.m_PolarizationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_PolarizationComboBox.FormattingEnabled = true;
			this.m_PolarizationComboBox.Location = new Point(85, 51);
			this.m_PolarizationComboBox.Name = "m_PolarizationComboBox";
			this.m_PolarizationComboBox.Size = new Size(46, 21);
			this.m_PolarizationComboBox.TabIndex = 1;
			// 
			// m_SatelliteComboBox
			// 
			this.m_SatelliteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_SatelliteComboBox.FormattingEnabled = true;
			this.m_SatelliteComboBox.Location = new Point(85, 24);
			this.m_SatelliteComboBox.Name = "m_SatelliteComboBox";
			this.m_SatelliteComboBox.Size = new Size(149, 21);
			this.m_SatelliteComboBox.TabIndex = 0;
			// 
			// m_FrequencyTextBox
			// 
			this.m_FrequencyTextBox.Location = new Point(85, 78);
			this.m_FrequencyTextBox.Name = "m_FrequencyTextBox";
			this.m_FrequencyTextBox.Size = new Size(149, 20);
			this.m_FrequencyTextBox.TabIndex = 2;
			// 
			// m_SymbolRateTextBox
			// 
			this.m_SymbolRateTextBox.Location = new Point(85, 104);
			this.m_SymbolRateTextBox.Name = "m_SymbolRateTextBox";
			this.m_SymbolRateTextBox.Size = new Size(149, 20);
			this.m_SymbolRateTextBox.TabIndex = 3;
			// 
			// m_ONIDTextBox
			// 
			this.m_ONIDTextBox.Location = new Point(85, 130);
			this.m_ONIDTextBox.Name = "m_ONIDTextBox";
			this.m_ONIDTextBox.Size = new Size(149, 20);
			this.m_ONIDTextBox.TabIndex = 4;
			// 
			// m_TIDTextBox
			// 
			this.m_TIDTextBox.Location = new Point(85, 155);
			this.m_TIDTextBox.Name = "m_TIDTextBox";
			this.m_TIDTextBox.Size = new Size(149, 20);
			this.m_TIDTextBox.TabIndex = 5;
			// 
			// m_TIDLabel
			// 
			this.m_TIDLabel.AutoSize = true;
			this.m_TIDLabel.Location = new Point(6, 158);
			this.m_TIDLabel.Name = "m_TIDLabel";
			this.m_TIDLabel.Size = new Size(25, 13);
			this.m_TIDLabel.TabIndex = 5;
			this.m_TIDLabel.Text = "TID";
			// 
			// m_ONIDLabel
			// 
			this.m_ONIDLabel.AutoSize = true;
			this.m_ONIDLabel.Location = new Point(6, 133);
			this.m_ONIDLabel.Name = "m_ONIDLabel";
			this.m_ONIDLabel.Size = new Size(34, 13);
			this.m_ONIDLabel.TabIndex = 4;
			this.m_ONIDLabel.Text = "ONID";
			// 
			// m_SymbolRateLabel
			// 
			this.m_SymbolRateLabel.AutoSize = true;
			this.m_SymbolRateLabel.Location = new Point(6, 107);
			this.m_SymbolRateLabel.Name = "m_SymbolRateLabel";
			this.m_SymbolRateLabel.Size = new Size(62, 13);
			this.m_SymbolRateLabel.TabIndex = 3;
			this.m_SymbolRateLabel.Text = "Symbol rate";
			// 
			// m_FrequencyLabel
			// 
			this.m_FrequencyLabel.AutoSize = true;
			this.m_FrequencyLabel.Location = new Point(6, 81);
			this.m_FrequencyLabel.Name = "m_FrequencyLabel";
			this.m_FrequencyLabel.Size = new Size(57, 13);
			this.m_FrequencyLabel.TabIndex = 2;
			this.m_FrequencyLabel.Text = "Frequency";
			// 
			// m_PolarizationLabel
			// 
			this.m_PolarizationLabel.AutoSize = true;
			this.m_PolarizationLabel.Location = new Point(6, 54);
			this.m_PolarizationLabel.Name = "m_PolarizationLabel";
			this.m_PolarizationLabel.Size = new Size(61, 13);
			this.m_PolarizationLabel.TabIndex = 1;
			this.m_PolarizationLabel.Text = "Polarization";
			// 
			// m_SatelliteLabel
			// 
			this.m_SatelliteLabel.AutoSize = true;
			this.m_SatelliteLabel.Location = new Point(6, 27);
			this.m_SatelliteLabel.Name = "m_SatelliteLabel";
			this.m_SatelliteLabel.Size = new Size(44, 13);
			this.m_SatelliteLabel.TabIndex = 0;
			this.m_SatelliteLabel.Text = "Satellite";
			// 
			// m_SystemComboBox
			// 
			this.m_SystemComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_SystemComboBox.FormattingEnabled = true;
			this.m_SystemComboBox.Location = new Point(85, 46);
			this.m_SystemComboBox.Name = "m_SystemComboBox";
			this.m_SystemComboBox.Size = new Size(149, 21);
			this.m_SystemComboBox.TabIndex = 8;
			// 
			// m_SystemLabel
			// 
			this.m_SystemLabel.AutoSize = true;
			this.m_SystemLabel.Location = new Point(6, 49);
			this.m_SystemLabel.Name = "m_SystemLabel";
			this.m_SystemLabel.Size = new Size(41, 13);
			this.m_SystemLabel.TabIndex = 6;
			this.m_SystemLabel.Text = "System";
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.m_CancelButton.DialogResult = DialogResult.Cancel;
			this.m_CancelButton.Location = new Point(197, 426);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new Size(75, 23);
			this.m_CancelButton.TabIndex = 11;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			this.m_CancelButton.Click += new EventHandler(this.m_CancelButton_Click);
			// 
			// m_OKButton
			// 
			this.m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.m_OKButton.DialogResult = DialogResult.OK;
			this.m_OKButton.Location = new Point(12, 426);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new Size(75, 23);
			this.m_OKButton.TabIndex = 10;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new EventHandler(this.m_OKButton_Click);
			// 
			// m_ErrorProvider
			// 
			this.m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
			this.m_ErrorProvider.ContainerControl = this;
			// 
			// m_ModulationLabel
			// 
			this.m_ModulationLabel.AutoSize = true;
			this.m_ModulationLabel.Location = new Point(6, 75);
			this.m_ModulationLabel.Name = "m_ModulationLabel";
			this.m_ModulationLabel.Size = new Size(59, 13);
			this.m_ModulationLabel.TabIndex = 12;
			this.m_ModulationLabel.Text = "Modulation";
			// 
			// m_RollOffLabel
			// 
			this.m_RollOffLabel.AutoSize = true;
			this.m_RollOffLabel.Location = new Point(6, 102);
			this.m_RollOffLabel.Name = "m_RollOffLabel";
			this.m_RollOffLabel.Size = new Size(37, 13);
			this.m_RollOffLabel.TabIndex = 13;
			this.m_RollOffLabel.Text = "Rolloff";
			// 
			// m_PilotLabel
			// 
			this.m_PilotLabel.AutoSize = true;
			this.m_PilotLabel.Location = new Point(6, 128);
			this.m_PilotLabel.Name = "m_PilotLabel";
			this.m_PilotLabel.Size = new Size(27, 13);
			this.m_PilotLabel.TabIndex = 14;
			this.m_PilotLabel.Text = "Pilot";
			// 
			// m_ModulationComboBox
			// 
			this.m_ModulationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_ModulationComboBox.FormattingEnabled = true;
			this.m_ModulationComboBox.Location = new Point(85, 72);
			this.m_ModulationComboBox.Name = "m_ModulationComboBox";
			this.m_ModulationComboBox.Size = new Size(149, 21);
			this.m_ModulationComboBox.TabIndex = 15;
			// 
			// m_RollOffComboBox
			// 
			this.m_RollOffComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_RollOffComboBox.FormattingEnabled = true;
			this.m_RollOffComboBox.Location = new Point(85, 99);
			this.m_RollOffComboBox.Name = "m_RollOffComboBox";
			this.m_RollOffComboBox.Size = new Size(149, 21);
			this.m_RollOffComboBox.TabIndex = 16;
			// 
			// m_PilotComboBox
			// 
			this.m_PilotComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_PilotComboBox.FormattingEnabled = true;
			this.m_PilotComboBox.Location = new Point(85, 125);
			this.m_PilotComboBox.Name = "m_PilotComboBox";
			this.m_PilotComboBox.Size = new Size(149, 21);
			this.m_PilotComboBox.TabIndex = 17;
			// 
			// m_OptionalGroupBox
			// 
			this.m_OptionalGroupBox.Controls.Add(this.m_FlagsTextBox);
			this.m_OptionalGroupBox.Controls.Add(this.m_FlagsLabel);
			this.m_OptionalGroupBox.Controls.Add(this.m_SystemLabel);
			this.m_OptionalGroupBox.Controls.Add(this.m_RollOffComboBox);
			this.m_OptionalGroupBox.Controls.Add(this.m_PilotComboBox);
			this.m_OptionalGroupBox.Controls.Add(this.m_RollOffLabel);
			this.m_OptionalGroupBox.Controls.Add(this.m_SystemComboBox);
			this.m_OptionalGroupBox.Controls.Add(this.m_ModulationComboBox);
			this.m_OptionalGroupBox.Controls.Add(this.m_PilotLabel);
			this.m_OptionalGroupBox.Controls.Add(this.m_ModulationLabel);
			this.m_OptionalGroupBox.Location = new Point(12, 256);
			this.m_OptionalGroupBox.Name = "m_OptionalGroupBox";
			this.m_OptionalGroupBox.Size = new Size(260, 159);
			this.m_OptionalGroupBox.TabIndex = 18;
			this.m_OptionalGroupBox.TabStop = false;
			this.m_OptionalGroupBox.Text = "optional parameters";
			// 
			// m_FlagsTextBox
			// 
			this.m_FlagsTextBox.Location = new Point(85, 20);
			this.m_FlagsTextBox.Name = "m_FlagsTextBox";
			this.m_FlagsTextBox.Size = new Size(149, 20);
			this.m_FlagsTextBox.TabIndex = 19;
			// 
			// m_FlagsLabel
			// 
			this.m_FlagsLabel.AutoSize = true;
			this.m_FlagsLabel.Location = new Point(6, 23);
			this.m_FlagsLabel.Name = "m_FlagsLabel";
			this.m_FlagsLabel.Size = new Size(32, 13);
			this.m_FlagsLabel.TabIndex = 18;
			this.m_FlagsLabel.Text = "Flags";
			// 
			// TransponderEditor_Enigma2
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new Size(284, 460);
			this.Controls.Add(this.m_OptionalGroupBox);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.m_TransponderGroupBox);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TransponderEditor_Enigma2";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Edit Transponder";
			this.m_TransponderGroupBox.ResumeLayout(false);
			this.m_TransponderGroupBox.PerformLayout();
			((ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			this.m_OptionalGroupBox.ResumeLayout(false);
			this.m_OptionalGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#endregion
	}
}
