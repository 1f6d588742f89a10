using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
	/// <summary>
	/// Dialog that adds a transponder to the channel list of a NeutrinoHD or edits one. On edit,
	/// the TV and radio channels on the transponder follow the choice made in
	/// TransponderEditConfirmation.
	/// </summary>
	public class TransponderEditor_NeutrinoHD : Form
	{
		#region Private data

		private ChannelList m_ChannelList;
		private ListView m_TranspondersListView;
		private ListView m_TVListView;
		private ListView m_RadioListView;
		private bool m_bCreateNewTransponder;
		private ListViewItem m_TransponderItem;
		private Transponder_NeutrinoHD m_Transponder;
		private Configuration m_Configuration;
		private IContainer components;
		private ErrorProvider m_ErrorProvider;
		private GroupBox m_TransponderGroupBox;
		private ComboBox m_SatelliteComboBox;
		private ComboBox m_PolarizationComboBox;
		private TextBox m_FrequencyTextBox;
		private TextBox m_SymbolRateTextBox;
		private TextBox m_ONIDTextBox;
		private TextBox m_TIDTextBox;
		private ComboBox m_FECComboBox;
		private Button m_OKButton;
		private Button m_CancelButton;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for creating a transponder. The editing constructor chains to this one and
		/// then overrides the selections.
		/// </summary>
		public TransponderEditor_NeutrinoHD(Configuration config, ChannelList channelList, ListView transponderListView)
		{
			InitializeComponent();
			InitLanguageTexts();

			m_Configuration = config;
			m_ChannelList = channelList;
			m_TranspondersListView = transponderListView;
			m_bCreateNewTransponder = true;

			foreach (Satellite sat in m_ChannelList.Satellites)
			{
				m_SatelliteComboBox.Items.Add(sat);
			}
			// Throws if the channel list has no satellites; the caller only offers the dialog when
			// there is one.
			m_SatelliteComboBox.SelectedIndex = 0;

			// 'H' and 'V' stand for Polarization_NHD.Horizontal and Vertical.
			m_PolarizationComboBox.Items.Add('H');
			m_PolarizationComboBox.Items.Add('V');
			m_PolarizationComboBox.SelectedIndex = 0;

			foreach (Transponder_NeutrinoHD.FEC_NHD fec in Enum.GetValues(typeof(Transponder_NeutrinoHD.FEC_NHD)))
			{
				m_FECComboBox.Items.Add(new FEC_NeutrinoHD(fec));
			}
			SelectFEC(Transponder_NeutrinoHD.FEC_NHD.FEC_auto);
		}

		/// <summary>
		/// Constructor for editing an existing transponder; transponderItem is the row refreshed
		/// after a change.
		/// </summary>
		public TransponderEditor_NeutrinoHD(Configuration config, ChannelList channelList, Transponder_NeutrinoHD transp, ListViewItem transponderItem, ListView transponderListView, ListView tvListView, ListView radioListView)
			: this(config, channelList, transponderListView)
		{
			m_bCreateNewTransponder = false;
			m_Transponder = transp;
			m_TransponderItem = transponderItem;
			m_TVListView = tvListView;
			m_RadioListView = radioListView;

			m_SatelliteComboBox.SelectedItem = transp.ParentSatellite;
			// Any polarization other than 'H' selects the second entry, 'V'.
			m_PolarizationComboBox.SelectedIndex = (transp.Pol == 'H') ? 0 : 1;
			m_FrequencyTextBox.Text = transp.Frequency.ToString();
			m_SymbolRateTextBox.Text = transp.SR.ToString();
			m_ONIDTextBox.Text = transp.ONID.ToString();
			m_TIDTextBox.Text = transp.TID.ToString();
			SelectFEC(transp.FEC);
		}

		#endregion

		#region Private methods

		private void InitLanguageTexts()
		{
			Text = Resources.TransponderEditorTitle;
			m_TransponderGroupBox.Text = Resources.Transponder;
			m_OKButton.Text = Resources.OK;
			m_CancelButton.Text = Resources.Cancel;
		}

		private void SelectFEC(Transponder_NeutrinoHD.FEC_NHD fecEnum)
		{
			foreach (FEC_NeutrinoHD fec in m_FECComboBox.Items)
			{
				if (fec.FEC_Enum == fecEnum)
				{
					m_FECComboBox.SelectedItem = fec;
				}
			}
		}

		/// <summary>
		/// Parses a text box as an integer and marks it when that fails.
		/// </summary>
		private bool ParseTextBox(TextBox textBox, out int iValue)
		{
			if (Int32.TryParse(textBox.Text, out iValue))
			{
				return true;
			}
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, Resources.ErrorProviderValidValue);
			return false;
		}

		/// <summary>
		/// The first failing check marks its control and returns false. Two transponders are
		/// duplicates when frequency, TID, ONID, symbol rate, polarization and satellite all match;
		/// the transponder being edited may match itself.
		/// </summary>
		private bool ValidateUserInput()
		{
			m_ErrorProvider.Clear();
			int iONID, iTID, iSymbolRate, iFrequency;
			if (!ParseTextBox(m_ONIDTextBox, out iONID) || !ParseTextBox(m_TIDTextBox, out iTID) ||
				!ParseTextBox(m_SymbolRateTextBox, out iSymbolRate) || !ParseTextBox(m_FrequencyTextBox, out iFrequency))
			{
				return false;
			}

			foreach (Transponder transponder in m_ChannelList.Transponders)
			{
				if (transponder != m_Transponder && transponder.Frequency == iFrequency && transponder.TID == iTID &&
					transponder.ONID == iONID && transponder.SR == iSymbolRate &&
					transponder.Pol == (char)m_PolarizationComboBox.SelectedItem &&
					transponder.ParentSatellite == m_SatelliteComboBox.SelectedItem)
				{
					m_FrequencyTextBox.Select(0, m_FrequencyTextBox.Text.Length);
					m_ErrorProvider.SetError(m_FrequencyTextBox, Resources.TransponderAlreadyExists);
					return false;
				}
			}
			return true;
		}

		private void AddNewTransponder()
		{
			Satellite sat = (Satellite)m_SatelliteComboBox.SelectedItem;
			char pol = (char)m_PolarizationComboBox.SelectedItem;
			// The list view shows the letter and the file stores the enum, so both are set.
			Transponder_NeutrinoHD newTransp = new Transponder_NeutrinoHD(sat.Index, Int32.Parse(m_FrequencyTextBox.Text), Int32.Parse(m_SymbolRateTextBox.Text),
				Int32.Parse(m_TIDTextBox.Text), Int32.Parse(m_ONIDTextBox.Text), pol,
				(pol == 'H') ? Transponder_NeutrinoHD.Polarization_NHD.Horizontal : Transponder_NeutrinoHD.Polarization_NHD.Vertical,
				((FEC_NeutrinoHD)m_FECComboBox.SelectedItem).FEC_Enum);
			newTransp.ParentSatellite = sat;

			m_ChannelList.Transponders.Add(newTransp);
			ListViewItem lviTransponder = newTransp.ToListViewItem();
			m_TranspondersListView.Items.Add(lviTransponder);

			// Only the new row stays selected, and it is scrolled into view.
			m_TranspondersListView.SelectedItems.Clear();
			lviTransponder.Selected = true;
			lviTransponder.EnsureVisible();
		}

		/// <summary>
		/// Applies the inputs to m_Transponder and its row when any of them changed. Channels on
		/// the transponder are updated or deleted, as chosen in the confirmation dialog.
		/// </summary>
		private void ChangeExistingTransponder()
		{
			Satellite sat = (Satellite)m_SatelliteComboBox.SelectedItem;
			char pol = (char)m_PolarizationComboBox.SelectedItem;
			int iFrequency = Int32.Parse(m_FrequencyTextBox.Text);
			int iSymbolRate = Int32.Parse(m_SymbolRateTextBox.Text);
			int iTID = Int32.Parse(m_TIDTextBox.Text);
			int iONID = Int32.Parse(m_ONIDTextBox.Text);
			Transponder_NeutrinoHD.Polarization_NHD ePolarization = (pol == 'H') ? Transponder_NeutrinoHD.Polarization_NHD.Horizontal : Transponder_NeutrinoHD.Polarization_NHD.Vertical;
			Transponder_NeutrinoHD.FEC_NHD eFEC = ((FEC_NeutrinoHD)m_FECComboBox.SelectedItem).FEC_Enum;

			bool bSatelliteChanged = m_Transponder.ParentSatellite != sat;
			bool bPolChanged = m_Transponder.Pol != pol || m_Transponder.Polarization != ePolarization;
			bool bFrequencyChanged = m_Transponder.Frequency != iFrequency;
			bool bSymbolRateChanged = m_Transponder.SR != iSymbolRate;
			bool bTIDChanged = m_Transponder.TID != iTID;
			bool bONIDChanged = m_Transponder.ONID != iONID;
			bool bFECChanged = m_Transponder.FEC != eFEC;
			// With no field changed, nothing is touched and nothing is confirmed.
			if (!(bSatelliteChanged || bPolChanged || bFrequencyChanged || bSymbolRateChanged || bTIDChanged || bONIDChanged || bFECChanged))
			{
				return;
			}

			// Channels are matched by reference to the edited transponder object.
			List<Channel> tvChannels = m_ChannelList.TVChannels.FindAll(chan => chan != null && chan.ParentTransponder == m_Transponder);
			List<Channel> radioChannels = m_ChannelList.RadioChannels.FindAll(chan => chan != null && chan.ParentTransponder == m_Transponder);

			// Without channels on the transponder the changes are applied at once.
			TransponderEditConfirmation.Result eRes = TransponderEditConfirmation.Result.ApplyChangesToChannels;
			if (tvChannels.Count > 0 || radioChannels.Count > 0)
			{
				TransponderEditConfirmation confirmationForm = new TransponderEditConfirmation(tvChannels, radioChannels);
				if (confirmationForm.ShowDialog(this) != DialogResult.OK)
				{
					// Cancelling the confirmation closes the editor with nothing written.
					return;
				}
				eRes = confirmationForm.ConfirmationResult;
				if (eRes == TransponderEditConfirmation.Result.Undefined || eRes == TransponderEditConfirmation.Result.DiscardAllChanges)
				{
					return;
				}
			}

			m_Transponder.ParentSatellite = sat;
			m_Transponder.SatelliteIndex = sat.Index;
			// The list view shows the letter and the file stores the enum, so both are set.
			m_Transponder.Pol = pol;
			m_Transponder.Polarization = ePolarization;
			m_Transponder.Frequency = iFrequency;
			m_Transponder.SR = iSymbolRate;
			m_Transponder.TID = iTID;
			m_Transponder.ONID = iONID;
			m_Transponder.FEC = eFEC;
			m_Transponder.UpdateTransponderListViewItem(m_TransponderItem);

			if (eRes == TransponderEditConfirmation.Result.ApplyChangesToChannels)
			{
				// Channels keep their own copies of these fields for display; only the changed
				// ones are copied.
				foreach (Channel chan in tvChannels.Concat(radioChannels))
				{
					if (bSatelliteChanged)
						chan.Satellite = sat.Name;
					if (bPolChanged)
						chan.Polarization = pol;
					if (bFrequencyChanged)
						chan.Frequency = iFrequency;
					if (bSymbolRateChanged)
						chan.SR = iSymbolRate;
					if (bTIDChanged)
						chan.TID = iTID;
					if (bONIDChanged)
						chan.ONID = iONID;
					chan.UpdateChannelListViewItem(null);
				}
			}
			else if (eRes == TransponderEditConfirmation.Result.DeleteChannels)
			{
				DeleteChannels(tvChannels, m_ChannelList.TVChannels, m_TVListView, ChannelType.TV);
				DeleteChannels(radioChannels, m_ChannelList.RadioChannels, m_RadioListView, ChannelType.Radio);
			}
		}

		/// <summary>
		/// Removes the channels from the channel list and their rows from the list view, then
		/// renumbers the remaining channels so the numbering has no gaps.
		/// </summary>
		private void DeleteChannels(List<Channel> channelsToDelete, List<Channel> channels, ListView listView, ChannelType type)
		{
			foreach (Channel chan in channelsToDelete)
			{
				channels.Remove(chan);
				foreach (ListViewItem item in listView.Items)
				{
					if (item.Tag == chan)
					{
						listView.Items.Remove(item);
						break;
					}
				}
			}
			m_Configuration.MainControl.ReIndexChannelsAccordingToChannelList(type);
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// The dialog stays open on a validation failure. Otherwise it adds or changes the
		/// transponder and closes.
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

		private void m_CancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region Form layout

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Adds a label and its input as the next row of the transponder group box.
		/// </summary>
		private void AddRow(string strLabel, Control input)
		{
			int iRow = m_TransponderGroupBox.Controls.Count / 2;
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(6, 27 + 26 * iRow);
			label.Text = strLabel;
			input.Location = new Point(85, 24 + 26 * iRow);
			input.Size = new Size(149, 21);
			input.TabIndex = iRow;
			if (input is ComboBox)
			{
				((ComboBox)input).DropDownStyle = ComboBoxStyle.DropDownList;
			}
			m_TransponderGroupBox.Controls.Add(label);
			m_TransponderGroupBox.Controls.Add(input);
			m_TransponderGroupBox.Height = 60 + 26 * iRow;
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.m_ErrorProvider = new ErrorProvider(this.components);
			this.m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
			this.m_ErrorProvider.ContainerControl = this;
			this.m_TransponderGroupBox = new GroupBox();
			this.m_TransponderGroupBox.Location = new Point(12, 12);
			this.m_TransponderGroupBox.Width = 260;
			this.m_SatelliteComboBox = new ComboBox();
			this.m_PolarizationComboBox = new ComboBox();
			this.m_FrequencyTextBox = new TextBox();
			this.m_SymbolRateTextBox = new TextBox();
			this.m_ONIDTextBox = new TextBox();
			this.m_TIDTextBox = new TextBox();
			AddRow(Resources.Satellite, this.m_SatelliteComboBox);
			AddRow(Resources.Polarization, this.m_PolarizationComboBox);
			AddRow(Resources.Frequency, this.m_FrequencyTextBox);
			AddRow(Resources.SymbolRate, this.m_SymbolRateTextBox);
			AddRow(Resources.ONID, this.m_ONIDTextBox);
			AddRow(Resources.TID, this.m_TIDTextBox);
			this.m_FECComboBox = new ComboBox();
			AddRow(Resources.FEC, this.m_FECComboBox);
			int iButtonTop = this.m_TransponderGroupBox.Bottom + 12;
			this.m_OKButton = new Button();
			this.m_OKButton.Location = new Point(12, iButtonTop);
			this.m_OKButton.Click += new EventHandler(this.m_OKButton_Click);
			this.m_CancelButton = new Button();
			this.m_CancelButton.DialogResult = DialogResult.Cancel;
			this.m_CancelButton.Location = new Point(197, iButtonTop);
			this.m_CancelButton.Click += new EventHandler(this.m_CancelButton_Click);
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new Size(284, iButtonTop + 34);
			this.Controls.AddRange(new Control[] { this.m_TransponderGroupBox, this.m_OKButton, this.m_CancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
		}

		#endregion
	}
}
