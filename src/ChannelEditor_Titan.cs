/*
 * Implements a modal dialog that creates a new Titan channel or edits an existing one, picking it
 * from a satellite and then a transponder. The constructors first group the list's transponders by
 * parent satellite. They then fill the combo boxes and load the channel's values or defaults.
 * Selecting a satellite refills the transponder combo, and selecting a transponder updates the
 * read-only transponder fields and the picon file name. Pressing OK validates the numeric IDs and
 * rejects duplicates before either appending a new channel (to the channel list and the list view)
 * or writing the edits back into the existing channel object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SatChannelListEditor {
	public class ChannelEditor_Titan : Form {
		#region Member(Private)

		/// <summary>
		/// True in create mode; chooses between AddNewChannel and ChangeExistingChannel and turns
		/// on the transponder check in ValidateUserInput.
		/// </summary>
		private bool m_bCreateNewChannel;
		/// <summary>
		/// In create mode, one more than the number of channels of the current type, used as the
		/// new channel's index; in edit mode 0.
		/// </summary>
		private int m_iMaxIndexValue;

		/// <summary>
		/// Each satellite's transponders, filled once per constructor run and sorted in place by
		/// frequency the first time a satellite is selected.
		/// </summary>
		private Dictionary<Satellite, List<Transponder>> m_dicSatelliteToTransponders;
		private Configuration m_Configuration;
		private ChannelList m_ChannelList;
		private Channel_Titan m_Channel;
		private ListView m_ChannelListView;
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
		private ErrorProvider m_ErrorProvider;
		private Label m_TypeLabel;
		private Label m_SIDLabel;
		private ComboBox m_TypeComboBox;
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

		private CheckBox m_LockCheckBox;
		private TextBox m_ProviderTextBox;
		private Label m_ProviderLabel;
		private Button m_AssignPiconButton;
		private PictureBox m_PiconPictureBox;
		private Label label1;
		private Button m_SavePiconButton;
		private Label m_PiconNameLabel;
		private TextBox m_APIDTextBox;
		private Label m_VPIDLabel;
		private Label m_APIDLabel;
		private TextBox m_VPIDTextBox;
		private Label m_PPIDLabel;
		private TextBox m_PPIDTextBox;
		#endregion

		#region Construction

		public ChannelEditor_Titan() {
			InitializeComponent();
			InitLanguageTexts();
			InitEvents();
		}

		/// <summary>
		/// Create-mode constructor; the edit constructor chains through it, so this body also runs
		/// for edits.
		/// </summary>
		public ChannelEditor_Titan(ChannelList channelList, Configuration configuration, ListView channelListView) : this() {
			m_bCreateNewChannel = true;
			m_ChannelList = channelList;
			m_Configuration = configuration;
			m_ChannelListView = channelListView;

			// build dictionaries
			m_dicSatelliteToTransponders = new Dictionary<Satellite, List<Transponder>>();
			List<Transponder> transpondersList;
			// Each satellite gets an empty list first, so a satellite with no transponders still
			// yields an empty transponder combo.
			foreach (Satellite satellite in m_ChannelList.Satellites) {
				transpondersList = new List<Transponder>();
				m_dicSatelliteToTransponders.Add(satellite, transpondersList);
			}
			List<Transponder> existingSatelliteTransponders;
			// Transponders without a parent satellite are skipped; any other transponder's parent
			// must be one of Satellites, because the dictionary indexer throws
			// KeyNotFoundException for an unknown key.
			foreach (Transponder transponder in m_ChannelList.Transponders) {
				if (transponder.ParentSatellite != null) {
					existingSatelliteTransponders = m_dicSatelliteToTransponders[transponder.ParentSatellite];
					if (existingSatelliteTransponders != null) {
						existingSatelliteTransponders.Add(transponder);
					}
				}
			}

			InitControls();
			InitData();
			// With DialogResult None the OK button no longer closes the dialog by itself, so a
			// failed validation in m_OKButton_Click keeps it open; the handler calls Close on
			// success. The edit constructor does not reset this.
			m_OKButton.DialogResult = DialogResult.None;
		}

		/// <summary>
		/// Edit-mode constructor: after the chained create-mode setup, it sets the channel and runs
		/// InitControls and InitData again so the controls show this channel instead of the
		/// defaults.
		/// </summary>
		public ChannelEditor_Titan(Channel_Titan chan, ChannelList channelList, Configuration configuration, ListViewItem channelItem, ListView channelListView) : this(channelList, configuration, channelListView) {
			m_bCreateNewChannel = false;
			m_Channel = chan;
			m_ChannelItem = channelItem;
			InitControls();
			InitData();
		}
		#endregion
		#region Member(Data Init)
		/// <summary>
		/// Rebuilds the combo lists and enables or disables groups and fields from the
		/// configuration flags. Clearing first makes the second call in edit mode safe.
		/// </summary>
		private void InitControls() {
			// combo box
			m_SatelliteComboBox.Items.Clear();
			m_TransponderComboBox.Items.Clear();
			m_TypeComboBox.Items.Clear();

			// adding sorted satellite (by name) to combobox item list
			List<Satellite> sortedSatellites = new List<Satellite>(m_ChannelList.Satellites);
			sortedSatellites.Sort(ChannelEditor.CompareSatellitesByName);
			foreach (Satellite satellite in sortedSatellites) {
				m_SatelliteComboBox.Items.Add(satellite);
			}

			if (m_Configuration.CanEditAdvancedSatelliteSettings) {
				m_SatelliteSettingsGroupBox.Enabled = true;
			}
			else {
				m_SatelliteSettingsGroupBox.Enabled = false;
			}
			if (m_Configuration.CanEditAdvancedTransponderSettings) {
				m_TransponderSettingsGroupBox.Enabled = true;
			}
			else {
				m_TransponderSettingsGroupBox.Enabled = false;
			}

			// The index is never typed by the user: it shows the channel's favorite positions or
			// "-" and is not parsed.
			m_ChannelIndexTextBox.Enabled = false;

			// adding channel types to combobox item list
			m_TypeComboBox.Items.Add(Properties.Resources.TV);
			m_TypeComboBox.Items.Add(Properties.Resources.Radio);

			if (m_Configuration.CanEditAdvancedChannelSettings) {
				m_TypeComboBox.Enabled = true;
				m_LockCheckBox.Enabled = true;
				m_SIDTextBox.Enabled = true;
				m_VPIDTextBox.Enabled = true;
				m_APIDTextBox.Enabled = true;
				m_PPIDTextBox.Enabled = true;
			}
			else {
				m_TypeComboBox.Enabled = false;
				m_LockCheckBox.Enabled = false;
				m_SIDTextBox.Enabled = false;
				m_VPIDTextBox.Enabled = false;
				m_APIDTextBox.Enabled = false;
				m_PPIDTextBox.Enabled = false;
			}
		}

		private void InitLanguageTexts() {
			// dialog text
			Text = Properties.Resources.ChannelEditorTitle;

			// group boxes
			m_SatelliteSettingsGroupBox.Text = Properties.Resources.SatelliteSettings;
			m_TransponderSettingsGroupBox.Text = Properties.Resources.TransponderSettings;
			m_ChannelSettingsGroupBox.Text = Properties.Resources.ChannelSettings;

			// satellite settings
			m_SatelliteNameLabel.Text = Properties.Resources.EditChannelDialog_SatelliteName;

			// transponder settings
			m_FrequencyLabel.Text = Properties.Resources.EditChannelDialog_Frequency;
			m_SRLabel.Text = Properties.Resources.EditChannelDialog_SymbolRate;
			m_PolarizationLabel.Text = Properties.Resources.EditChannelDialog_Polarization;

			// channel settings
			m_IndexLabel.Text = Properties.Resources.Number + ":";
			m_ChannelNameLabel.Text = Properties.Resources.Name + ":";
			m_ProviderLabel.Text = Properties.Resources.Provider + ":";
			m_TypeLabel.Text = Properties.Resources.EditChannelDialog_Type;
			m_LockCheckBox.Text = Properties.Resources.EditChannelDialog_Lock;

			// buttons
			m_OKButton.Text = Properties.Resources.OK;
			m_CancelButton.Text = Properties.Resources.Cancel;
		}

		/// <summary>
		/// Must run before InitData, because selecting a satellite there relies on these handlers
		/// to fill the transponder combo and its detail fields.
		/// </summary>
		private void InitEvents() {
			// combo boxes
			m_SatelliteComboBox.SelectedIndexChanged += new EventHandler(m_SatelliteComboBox_SelectedIndexChanged);
			m_TransponderComboBox.SelectedIndexChanged += new EventHandler(m_TransponderComboBox_SelectedIndexChanged);
		}

		/// <summary>
		/// Loads values into the controls. In edit mode it copies the channel's values; in create
		/// mode it selects the first satellite and transponder and sets placeholder IDs.
		/// </summary>
		private void InitData() {
			if (m_Channel != null) {
				//
				// editor dialog should display existing channel
				//
				if (m_Channel.ParentTransponder != null && m_Channel.ParentTransponder.ParentSatellite != null) {
					// Selecting the satellite fires the handler, which refills the transponder
					// combo and selects its first entry; the next line then moves the selection to
					// the channel's own transponder.
					m_SatelliteComboBox.SelectedItem = m_Channel.ParentTransponder.ParentSatellite;
					m_TransponderComboBox.SelectedItem = m_Channel.ParentTransponder;
				}
				m_ChannelNameTextBox.Text = m_Channel.Name;
				m_ProviderTextBox.Text = m_Channel.Provider;

				// type / index
				if (m_Channel.Type == ChannelType.TV) {
					m_TypeComboBox.SelectedItem = Properties.Resources.TV;
					m_iMaxIndexValue = 0;
					// The index box shows where the channel appears in the favorites of its type,
					// as formatted by FindChannelIndices.
					m_ChannelIndexTextBox.Text = m_Channel.FindChannelIndices(m_Configuration.ChannelList.TVFavorites);
				}
				else {
					m_TypeComboBox.SelectedItem = Properties.Resources.Radio;
					m_iMaxIndexValue = 0;
					m_ChannelIndexTextBox.Text = m_Channel.FindChannelIndices(m_Configuration.ChannelList.RadioFavorites);
				}
				// in edit mode, the type can't be changed. To change type, a channel ha to be removed and added to the channel list.
				m_TypeComboBox.Enabled = false;
				if (!m_Channel.Lock) {
					m_LockCheckBox.Checked = false;
				}
				else {
					m_LockCheckBox.Checked = true;
				}
				// Writing the SID text fires m_SIDTextBox_TextChanged, so the picon label is
				// refreshed with the channel's SID.
				m_SIDTextBox.Text = m_Channel.SID.ToString();
				m_VPIDTextBox.Text = m_Channel.VPID.ToString();
				m_APIDTextBox.Text = m_Channel.APID.ToString();
				m_PPIDTextBox.Text = m_Channel.PPID.ToString();
				if (m_Channel.Picon != null) {
					m_PiconPictureBox.Image = m_Channel.Picon;
				}
			}
			else {
				//
				// create new channel
				// select the first settings - if available
				if (m_SatelliteComboBox.Items.Count > 0) {
					// Fills the transponder combo through the satellite handler, which also
					// selects its first entry when there is one; the next check then finds the
					// combo already filled.
					m_SatelliteComboBox.SelectedIndex = 0;
				}
				if (m_TransponderComboBox.Items.Count > 0) {
					m_TransponderComboBox.SelectedIndex = 0;
				}

				if (m_Configuration.CurrentChannelType == ChannelType.TV) {
					m_TypeComboBox.SelectedItem = Properties.Resources.TV;
					m_ChannelIndexTextBox.Text = "-";
					// Example: with 10 TV channels the new channel gets index 11.
					m_iMaxIndexValue = m_ChannelList.TVChannels.Count + 1;
				}
				else {
					m_TypeComboBox.SelectedItem = Properties.Resources.Radio;
					m_ChannelIndexTextBox.Text = "-";
					m_iMaxIndexValue = m_ChannelList.RadioChannels.Count + 1;
				}
				// The type follows CurrentChannelType and cannot be changed here.
				m_TypeComboBox.Enabled = false;
				m_LockCheckBox.Checked = false;
				// An empty SID cannot be parsed, so OK fails validation until the user enters one;
				// the PID boxes start at -1.
				m_SIDTextBox.Text = string.Empty;
				m_VPIDTextBox.Text = "-1";
				m_APIDTextBox.Text = "-1";
				m_PPIDTextBox.Text = "-1";
			}
		}
		#endregion
		#region Member(ErrorProvider)

		/// <summary>
		/// Selects the whole text so the user can overwrite the bad value. The index box gets the
		/// allowed range appended, e.g. "(1 - 11)" when m_iMaxIndexValue is 11.
		/// </summary>
		private void SetErrorProviderForTextBox(TextBox textBox) {
			textBox.Select(0, textBox.Text.Length);
			if (textBox == m_ChannelIndexTextBox) {
				m_ErrorProvider.SetError(textBox, Properties.Resources.ErrorProviderValidValue + " (1 - " + m_iMaxIndexValue.ToString() + ")");
			}
			else {
				m_ErrorProvider.SetError(textBox, Properties.Resources.ErrorProviderValidValue);
			}
		}

		private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText) {
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, strErrorProviderText);
		}

		private void ResetErrorProviderForTextBox(TextBox textBox) {
			m_ErrorProvider.SetError(textBox, string.Empty);
		}

		#endregion
		#region Member(Channel Add/Change)

		/// <summary>
		/// Builds the new channel from the selections and text boxes and adds it to the list of the
		/// current type. Expects ValidateUserInput to have passed, which ensures that a transponder
		/// is selected and that the four ID fields parse.
		/// </summary>
		private void AddNewChannel() {
			Satellite sat = m_SatelliteComboBox.SelectedItem as Satellite;
			Transponder trans = m_TransponderComboBox.SelectedItem as Transponder;
			// The new channel is appended at index count + 1, computed in InitData.
			int iIndex = m_iMaxIndexValue;
			string strName = m_ChannelNameTextBox.Text;
			string strProvider = m_ProviderTextBox.Text;
			ChannelType type;
			string selectedType = m_TypeComboBox.SelectedItem as string;
			if (selectedType == Properties.Resources.TV) {
				type = ChannelType.TV;
			}
			else {
				type = ChannelType.Radio;
			}
			bool bLock;
			if (m_LockCheckBox.Checked) {
				bLock = true;
			}
			else {
				bLock = false;
			}
			int iSID;
			// The TryParse results are ignored here because ValidateUserInput already checked
			// these fields.
			int.TryParse(m_SIDTextBox.Text, out iSID);
			int iVPID, iAPID, iPPID;
			int.TryParse(m_VPIDTextBox.Text, out iVPID);
			int.TryParse(m_APIDTextBox.Text, out iAPID);
			int.TryParse(m_PPIDTextBox.Text, out iPPID);
			// Satellite name and longitude come from the selected satellite; polarization,
			// frequency, symbol rate, ONID and TID come from the transponder.
			m_Channel = new Channel_Titan(iIndex, strName, type, sat.Name, sat.Longitude,
			                              strProvider, trans.Pol, bLock, trans.Frequency, trans.SR, iSID, trans.ONID, trans.TID,
			                              iVPID, iAPID, iPPID);
			m_Channel.Picon = m_PiconPictureBox.Image;
			m_Channel.ParentTransponder = trans;

			// add channel to channel list
			if (m_Configuration.CurrentChannelType == ChannelType.TV) {
				m_ChannelList.TVChannels.Add(m_Channel);
			}
			else {
				m_ChannelList.RadioChannels.Add(m_Channel);
			}

			// add item to channel listview
			ListViewItem itemChannel = m_Channel.ToListViewItem(null);
			m_ChannelListView.Items.Add(itemChannel);
			// Clears any earlier selection so only the new row is selected and scrolled into view.
			foreach (ListViewItem item in m_ChannelListView.Items) {
				item.Selected = false;
			}
			itemChannel.Selected = true;
			itemChannel.EnsureVisible();
		}

		/// <summary>
		/// Writes the dialog values back into the existing channel object in place. Satellite and
		/// transponder fields change only when the matching combo has a selection, and the channel
		/// type is never changed.
		/// </summary>
		private void ChangeExistingChannel() {
			Satellite sat = m_SatelliteComboBox.SelectedItem as Satellite;
			if (sat != null) {
				m_Channel.Satellite = sat.Name;
				m_Channel.Position = sat.Longitude;
			}
			Transponder trans = m_TransponderComboBox.SelectedItem as Transponder;
			if (trans != null) {
				m_Channel.ParentTransponder = trans;
				m_Channel.Frequency = trans.Frequency;
				m_Channel.SR = trans.SR;
				m_Channel.Polarization = trans.Pol;
				m_Channel.TID = trans.TID;
				m_Channel.ONID = trans.ONID;
			}
			m_Channel.Name = m_ChannelNameTextBox.Text;
			m_Channel.Provider = m_ProviderTextBox.Text;
			if (m_LockCheckBox.Checked) {
				m_Channel.Lock = true;
			}
			else {
				m_Channel.Lock = false;
			}
			int iTmpValue;
			// Fields that do not parse keep their old value; after validation all four parse
			// anyway.
			if (Int32.TryParse(m_SIDTextBox.Text, out iTmpValue)) {
				m_Channel.SID = iTmpValue;
			}
			int iTmpVPID;
			int iTmpAPID;
			int iTmpPPID;
			if (Int32.TryParse(m_VPIDTextBox.Text, out iTmpVPID)) {
				m_Channel.VPID = iTmpVPID;
			}
			if (Int32.TryParse(m_APIDTextBox.Text, out iTmpAPID)) {
				m_Channel.APID = iTmpAPID;
			}
			if (Int32.TryParse(m_PPIDTextBox.Text, out iTmpPPID)) {
				m_Channel.PPID = iTmpPPID;
			}
			m_Channel.Picon = m_PiconPictureBox.Image;

			// Refreshes using the favorites list that matches the channel's own type.
			if (m_Channel.Type == ChannelType.TV) {
				Channel.UpdateChannelListViewItem(m_ChannelList.TVFavorites);
			}
			else {
				Channel.UpdateChannelListViewItem(m_ChannelList.RadioFavorites);
			}
		}

		/// <summary>
		/// Clears old error marks, then checks the fields in order and stops at the first failure,
		/// flagging only that control. Order: transponder (create mode only), SID, VPID, APID,
		/// PPID, then duplicates.
		/// </summary>
		private bool ValidateUserInput() {
			// check for errors
			// reset errorproviders
			ResetErrorProviderForTextBox(m_ChannelIndexTextBox);
			ResetErrorProviderForTextBox(m_SIDTextBox);
			ResetErrorProviderForTextBox(m_VPIDTextBox);
			ResetErrorProviderForTextBox(m_APIDTextBox);
			ResetErrorProviderForTextBox(m_PPIDTextBox);
			m_ErrorProvider.SetError(m_TransponderComboBox, string.Empty);

			if (m_bCreateNewChannel && !(m_TransponderComboBox.SelectedItem is Transponder)) {
				m_ErrorProvider.SetError(m_TransponderComboBox, Properties.Resources.ErrorProviderValidValue);
				return false;
			}

			int iSID;
			if (!Int32.TryParse(m_SIDTextBox.Text, out iSID)) {
				SetErrorProviderForTextBox(m_SIDTextBox);
				return false;
			}
			int iVPID;
			if (!Int32.TryParse(m_VPIDTextBox.Text, out iVPID)) {
				SetErrorProviderForTextBox(m_VPIDTextBox);
				return false;
			}
			int iAPID;
			if (!Int32.TryParse(m_APIDTextBox.Text, out iAPID)) {
				SetErrorProviderForTextBox(m_APIDTextBox);
				return false;
			}
			int iPPID;
			if (!Int32.TryParse(m_PPIDTextBox.Text, out iPPID)) {
				SetErrorProviderForTextBox(m_PPIDTextBox);
				return false;
			}

			// The duplicate search uses the list for CurrentChannelType, not the edited channel's
			// Type.
			List<Channel> sameTypeChannelList;
			if (m_Configuration.CurrentChannelType == ChannelType.TV) {
				sameTypeChannelList = m_ChannelList.TVChannels;
			}
			else {
				sameTypeChannelList = m_ChannelList.RadioChannels;
			}
			foreach (Channel chan in sameTypeChannelList) {
				// A duplicate matches all four IDs and the very same transponder object as the
				// current selection.
				if ((chan.SID == iSID) && (chan.VPID == iVPID) && (chan.APID == iAPID) && (chan.PPID == iPPID) &&
				    (chan.ParentTransponder == m_TransponderComboBox.SelectedItem)) {
					if (m_bCreateNewChannel) {
						SetErrorProviderForTextBox(m_SIDTextBox, Properties.Resources.ChannelAlreadyExists);
						return false;
					}
					else {
						// In edit mode, matching itself is allowed; only another channel with the
						// same IDs counts as a duplicate.
						if (chan != m_Channel) {
							SetErrorProviderForTextBox(m_SIDTextBox, Properties.Resources.ChannelAlreadyExists);
							return false;
						}
					}
				}
			}
			return true;
		}
		#endregion
		#region Event Handler(Private)

		/// <summary>
		/// Refills the transponder combo for the chosen satellite and selects the first entry,
		/// which in turn fires the transponder handler.
		/// </summary>
		private void m_SatelliteComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			Satellite sat = m_SatelliteComboBox.SelectedItem as Satellite;
			if (sat != null) {
				m_TransponderComboBox.Items.Clear();
				List<Transponder> transponderList = m_dicSatelliteToTransponders[sat];
				// Sorting in place keeps the dictionary list sorted for later selections.
				transponderList.Sort(ChannelEditor.CompareTransponderByFrequency);
				if (transponderList != null) {
					foreach (Transponder trans in transponderList) {
						m_TransponderComboBox.Items.Add(trans);
					}
					if (m_TransponderComboBox.Items.Count > 0) {
						m_TransponderComboBox.SelectedIndex = 0;
					}
				}
			}
		}

		/// <summary>
		/// Only a Transponder_Titan updates the read-only detail boxes and the picon label; any
		/// other selection leaves them unchanged.
		/// </summary>
		private void m_TransponderComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			Transponder_Titan trans = m_TransponderComboBox.SelectedItem as Transponder_Titan;
			if (trans != null) {
				m_SRTextBox.Text = trans.SR.ToString();
				m_PolarizationTextBox.Text = trans.Pol.ToString();
				m_TIDTextBox.Text = trans.TID.ToString();
				m_ONIDTextBox.Text = trans.ONID.ToString();

				UpdatePiconLabel();
			}
		}

		/// <summary>
		/// Runs validation first; on failure the dialog stays open with the error mark shown,
		/// otherwise it applies the change in the matching mode and closes.
		/// </summary>
		private void m_OKButton_Click(object sender, EventArgs e) {
			if (!ValidateUserInput()) {
				return;
			}
			if (!m_bCreateNewChannel) {
				ChangeExistingChannel();
			}
			else {
				AddNewChannel();
			}

			Close();
		}
		#endregion
		#region Properties

		/// <summary>
		/// After OK, the channel that was created or edited; null in create mode until OK succeeds.
		/// </summary>
		public Channel Channel {
			get { return m_Channel; }
		}
		#endregion

		/// <summary>
		/// Returns the picon file name from SID, TID, ONID and the transponder's System plus
		/// ".png", or null when the SID does not parse or no transponder is selected. The selected
		/// transponder must be a Transponder_Titan for the cast.
		/// </summary>
		private string GetPiconFilename() {
			int sid = -1;
			bool bValid = Int32.TryParse(m_SIDTextBox.Text, out sid);
			if (!bValid) {
				return null;
			}
			Transponder trans = m_TransponderComboBox.SelectedItem as Transponder;
			if (trans == null) {
				return null;
			}

			string filename = ChannelListFileIO_Titan.GetPiconFilename(sid, trans.TID, trans.ONID, ((Transponder_Titan) trans).System) + ".png";
			return filename;
		}

		/// <summary>
		/// Called on every SID text change and every transponder selection, so the label tracks
		/// both inputs.
		/// </summary>
		private void UpdatePiconLabel() {
			string filename = GetPiconFilename();
			if (filename == null) {
				m_PiconNameLabel.Text = "error!!!";
			}
			else {
				m_PiconNameLabel.Text = filename;
			}
		}

		/// <summary>
		/// Loads the chosen PNG into the picture box only; the channel receives it when OK is
		/// pressed.
		/// </summary>
		private void m_PiconButton_Click(object sender, EventArgs e) {
			OpenFileDialog dlgOpenFile = new OpenFileDialog();
			dlgOpenFile.Filter = "png files|*.png";
			DialogResult dlgResult = dlgOpenFile.ShowDialog(this);
			if (dlgResult == DialogResult.OK) {
				Image image = Image.FromFile(dlgOpenFile.FileName);
				m_PiconPictureBox.Image = image;
			}
		}

		/// <summary>
		/// Does nothing without a valid file name or an image; otherwise proposes the computed
		/// picon name as the save file name.
		/// </summary>
		private void m_SavePiconButton_Click(object sender, EventArgs e) {
			string filename = GetPiconFilename();
			if (filename == null || m_PiconPictureBox.Image == null) {
				return;
			}
			SaveFileDialog dlgSaveFile = new SaveFileDialog();
			dlgSaveFile.FileName = filename;
			dlgSaveFile.Filter = "png files|*.png";
			DialogResult dlgResult = dlgSaveFile.ShowDialog(this);
			if (dlgResult == DialogResult.OK) {
				m_PiconPictureBox.Image.Save(dlgSaveFile.FileName);
			}
		}

		private void m_SIDTextBox_TextChanged(object sender, EventArgs e) {
			UpdatePiconLabel();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The components container owns the ErrorProvider created in InitializeComponent.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelEditor_Titan));
			this.m_ChannelNameLabel = new System.Windows.Forms.Label();
			this.m_IndexLabel = new System.Windows.Forms.Label();
			this.m_ChannelIndexTextBox = new System.Windows.Forms.TextBox();
			this.m_ChannelNameTextBox = new System.Windows.Forms.TextBox();
			this.m_ChannelSettingsGroupBox = new System.Windows.Forms.GroupBox();
			this.m_PiconNameLabel = new System.Windows.Forms.Label();
			this.m_SavePiconButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.m_AssignPiconButton = new System.Windows.Forms.Button();
			this.m_PiconPictureBox = new System.Windows.Forms.PictureBox();
			this.m_ProviderTextBox = new System.Windows.Forms.TextBox();
			this.m_ProviderLabel = new System.Windows.Forms.Label();
			this.m_LockCheckBox = new System.Windows.Forms.CheckBox();
			this.m_SIDTextBox = new System.Windows.Forms.TextBox();
			this.m_TypeComboBox = new System.Windows.Forms.ComboBox();
			this.m_SIDLabel = new System.Windows.Forms.Label();
			this.m_TypeLabel = new System.Windows.Forms.Label();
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
			this.m_APIDTextBox = new System.Windows.Forms.TextBox();
			this.m_VPIDLabel = new System.Windows.Forms.Label();
			this.m_APIDLabel = new System.Windows.Forms.Label();
			this.m_VPIDTextBox = new System.Windows.Forms.TextBox();
			this.m_PPIDLabel = new System.Windows.Forms.Label();
			this.m_PPIDTextBox = new System.Windows.Forms.TextBox();
			this.m_ChannelSettingsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_PiconPictureBox)).BeginInit();
			this.m_TransponderSettingsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			this.m_SatelliteSettingsGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// m_ChannelNameLabel
			//
			this.m_ChannelNameLabel.AutoSize = true;
			this.m_ChannelNameLabel.Location = new System.Drawing.Point(18, 56);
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
			this.m_ChannelIndexTextBox.MaxLength = 5;
			this.m_ChannelIndexTextBox.Name = "m_ChannelIndexTextBox";
			this.m_ChannelIndexTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_ChannelIndexTextBox.TabIndex = 1;
			//
			// m_ChannelNameTextBox
			//
			this.m_ChannelNameTextBox.Location = new System.Drawing.Point(94, 53);
			this.m_ChannelNameTextBox.MaxLength = 50;
			this.m_ChannelNameTextBox.Name = "m_ChannelNameTextBox";
			this.m_ChannelNameTextBox.Size = new System.Drawing.Size(333, 20);
			this.m_ChannelNameTextBox.TabIndex = 3;
			//
			// m_ChannelSettingsGroupBox
			//
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_PPIDLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_PPIDTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_APIDTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_VPIDLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_APIDLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_VPIDTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_PiconNameLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SavePiconButton);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.label1);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_AssignPiconButton);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_PiconPictureBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ProviderTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ProviderLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_LockCheckBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelNameLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_IndexLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelIndexTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelNameTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SIDTextBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_TypeComboBox);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SIDLabel);
			this.m_ChannelSettingsGroupBox.Controls.Add(this.m_TypeLabel);
			this.m_ChannelSettingsGroupBox.Location = new System.Drawing.Point(10, 194);
			this.m_ChannelSettingsGroupBox.Name = "m_ChannelSettingsGroupBox";
			this.m_ChannelSettingsGroupBox.Size = new System.Drawing.Size(445, 226);
			this.m_ChannelSettingsGroupBox.TabIndex = 1;
			this.m_ChannelSettingsGroupBox.TabStop = false;
			this.m_ChannelSettingsGroupBox.Text = "Channel Settings";
			//
			// m_PiconNameLabel
			//
			this.m_PiconNameLabel.AutoSize = true;
			this.m_PiconNameLabel.Location = new System.Drawing.Point(296, 133);
			this.m_PiconNameLabel.Name = "m_PiconNameLabel";
			this.m_PiconNameLabel.Size = new System.Drawing.Size(62, 13);
			this.m_PiconNameLabel.TabIndex = 21;
			this.m_PiconNameLabel.Text = "picon name";
			//
			// m_SavePiconButton
			//
			this.m_SavePiconButton.Image = ((System.Drawing.Image)(resources.GetObject("m_SavePiconButton.Image")));
			this.m_SavePiconButton.Location = new System.Drawing.Point(362, 186);
			this.m_SavePiconButton.Name = "m_SavePiconButton";
			this.m_SavePiconButton.Size = new System.Drawing.Size(26, 23);
			this.m_SavePiconButton.TabIndex = 20;
			this.m_SavePiconButton.UseVisualStyleBackColor = true;
			this.m_SavePiconButton.Click += new System.EventHandler(this.m_SavePiconButton_Click);
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(256, 133);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "Picon:";
			//
			// m_AssignPiconButton
			//
			this.m_AssignPiconButton.Location = new System.Drawing.Point(362, 157);
			this.m_AssignPiconButton.Name = "m_AssignPiconButton";
			this.m_AssignPiconButton.Size = new System.Drawing.Size(26, 23);
			this.m_AssignPiconButton.TabIndex = 18;
			this.m_AssignPiconButton.Text = "...";
			this.m_AssignPiconButton.UseVisualStyleBackColor = true;
			this.m_AssignPiconButton.Click += new System.EventHandler(this.m_PiconButton_Click);
			//
			// m_PiconPictureBox
			//
			this.m_PiconPictureBox.BackColor = System.Drawing.SystemColors.ControlDark;
			this.m_PiconPictureBox.Location = new System.Drawing.Point(256, 149);
			this.m_PiconPictureBox.Name = "m_PiconPictureBox";
			this.m_PiconPictureBox.Size = new System.Drawing.Size(100, 60);
			this.m_PiconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.m_PiconPictureBox.TabIndex = 17;
			this.m_PiconPictureBox.TabStop = false;
			//
			// m_ProviderTextBox
			//
			this.m_ProviderTextBox.Location = new System.Drawing.Point(328, 81);
			this.m_ProviderTextBox.Name = "m_ProviderTextBox";
			this.m_ProviderTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_ProviderTextBox.TabIndex = 16;
			//
			// m_ProviderLabel
			//
			this.m_ProviderLabel.AutoSize = true;
			this.m_ProviderLabel.Location = new System.Drawing.Point(253, 84);
			this.m_ProviderLabel.Name = "m_ProviderLabel";
			this.m_ProviderLabel.Size = new System.Drawing.Size(49, 13);
			this.m_ProviderLabel.TabIndex = 15;
			this.m_ProviderLabel.Text = "Provider:";
			//
			// m_LockCheckBox
			//
			this.m_LockCheckBox.Location = new System.Drawing.Point(255, 107);
			this.m_LockCheckBox.Name = "m_LockCheckBox";
			this.m_LockCheckBox.Size = new System.Drawing.Size(172, 17);
			this.m_LockCheckBox.TabIndex = 14;
			this.m_LockCheckBox.Text = "Lock";
			this.m_LockCheckBox.UseVisualStyleBackColor = true;
			//
			// m_SIDTextBox
			//
			this.m_SIDTextBox.Location = new System.Drawing.Point(94, 81);
			this.m_SIDTextBox.Name = "m_SIDTextBox";
			this.m_SIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_SIDTextBox.TabIndex = 10;
			this.m_SIDTextBox.TextChanged += new System.EventHandler(this.m_SIDTextBox_TextChanged);
			//
			// m_TypeComboBox
			//
			this.m_TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TypeComboBox.FormattingEnabled = true;
			this.m_TypeComboBox.Location = new System.Drawing.Point(328, 24);
			this.m_TypeComboBox.Name = "m_TypeComboBox";
			this.m_TypeComboBox.Size = new System.Drawing.Size(100, 21);
			this.m_TypeComboBox.TabIndex = 7;
			//
			// m_SIDLabel
			//
			this.m_SIDLabel.AutoSize = true;
			this.m_SIDLabel.Location = new System.Drawing.Point(18, 84);
			this.m_SIDLabel.Name = "m_SIDLabel";
			this.m_SIDLabel.Size = new System.Drawing.Size(60, 13);
			this.m_SIDLabel.TabIndex = 3;
			this.m_SIDLabel.Text = "Service ID:";
			//
			// m_TypeLabel
			//
			this.m_TypeLabel.AutoSize = true;
			this.m_TypeLabel.Location = new System.Drawing.Point(253, 27);
			this.m_TypeLabel.Name = "m_TypeLabel";
			this.m_TypeLabel.Size = new System.Drawing.Size(34, 13);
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
			this.m_TransponderSettingsGroupBox.Location = new System.Drawing.Point(10, 76);
			this.m_TransponderSettingsGroupBox.Name = "m_TransponderSettingsGroupBox";
			this.m_TransponderSettingsGroupBox.Size = new System.Drawing.Size(445, 112);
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
			this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_OKButton.Location = new System.Drawing.Point(80, 431);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 23);
			this.m_OKButton.TabIndex = 3;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			//
			// m_CancelButton
			//
			this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(313, 431);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
			this.m_CancelButton.TabIndex = 4;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			//
			// m_ErrorProvider
			//
			this.m_ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.m_ErrorProvider.ContainerControl = this;
			//
			// m_SatelliteSettingsGroupBox
			//
			this.m_SatelliteSettingsGroupBox.Controls.Add(this.m_SatelliteComboBox);
			this.m_SatelliteSettingsGroupBox.Controls.Add(this.m_SatelliteNameLabel);
			this.m_SatelliteSettingsGroupBox.Location = new System.Drawing.Point(12, 12);
			this.m_SatelliteSettingsGroupBox.Name = "m_SatelliteSettingsGroupBox";
			this.m_SatelliteSettingsGroupBox.Size = new System.Drawing.Size(443, 58);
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
			this.m_SatelliteComboBox.Size = new System.Drawing.Size(121, 21);
			this.m_SatelliteComboBox.TabIndex = 9;
			//
			// m_APIDTextBox
			//
			this.m_APIDTextBox.Location = new System.Drawing.Point(94, 135);
			this.m_APIDTextBox.Name = "m_APIDTextBox";
			this.m_APIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_APIDTextBox.TabIndex = 25;
			//
			// m_VPIDLabel
			//
			this.m_VPIDLabel.AutoSize = true;
			this.m_VPIDLabel.Location = new System.Drawing.Point(18, 112);
			this.m_VPIDLabel.Name = "m_VPIDLabel";
			this.m_VPIDLabel.Size = new System.Drawing.Size(58, 13);
			this.m_VPIDLabel.TabIndex = 22;
			this.m_VPIDLabel.Text = "Video PID:";
			//
			// m_APIDLabel
			//
			this.m_APIDLabel.AutoSize = true;
			this.m_APIDLabel.Location = new System.Drawing.Point(18, 138);
			this.m_APIDLabel.Name = "m_APIDLabel";
			this.m_APIDLabel.Size = new System.Drawing.Size(58, 13);
			this.m_APIDLabel.TabIndex = 23;
			this.m_APIDLabel.Text = "Audio PID:";
			//
			// m_VPIDTextBox
			//
			this.m_VPIDTextBox.Location = new System.Drawing.Point(94, 109);
			this.m_VPIDTextBox.Name = "m_VPIDTextBox";
			this.m_VPIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_VPIDTextBox.TabIndex = 24;
			//
			// m_PPIDLabel
			//
			this.m_PPIDLabel.AutoSize = true;
			this.m_PPIDLabel.Location = new System.Drawing.Point(18, 164);
			this.m_PPIDLabel.Name = "m_PPIDLabel";
			this.m_PPIDLabel.Size = new System.Drawing.Size(53, 13);
			this.m_PPIDLabel.TabIndex = 26;
			this.m_PPIDLabel.Text = "PCR PID:";
			//
			// m_PPIDTextBox
			//
			this.m_PPIDTextBox.Location = new System.Drawing.Point(94, 161);
			this.m_PPIDTextBox.Name = "m_PPIDTextBox";
			this.m_PPIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_PPIDTextBox.TabIndex = 27;
			//
			// ChannelEditor_Titan
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(467, 466);
			this.Controls.Add(this.m_SatelliteSettingsGroupBox);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.m_TransponderSettingsGroupBox);
			this.Controls.Add(this.m_ChannelSettingsGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChannelEditor_Titan";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ChannelEditor";
			this.TopMost = true;
			this.m_ChannelSettingsGroupBox.ResumeLayout(false);
			this.m_ChannelSettingsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_PiconPictureBox)).EndInit();
			this.m_TransponderSettingsGroupBox.ResumeLayout(false);
			this.m_TransponderSettingsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			this.m_SatelliteSettingsGroupBox.ResumeLayout(false);
			this.m_SatelliteSettingsGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
