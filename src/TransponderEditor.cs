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
	/// Dialog that adds a transponder to the channel list or edits one (the UFS821 uses it). On
	/// edit, the TV and radio channels on the transponder follow the choice made in
	/// TransponderEditConfirmation. The editors of the other receivers derive from it and add
	/// their own fields through the protected virtual methods.
	/// </summary>
	public class TransponderEditor : Form
	{
		#region Private data

		private ChannelList m_ChannelList;
		private ListView m_TranspondersListView;
		private ListView m_TVListView;
		private ListView m_RadioListView;
		private bool m_bCreateNewTransponder;
		private bool m_bChannelPositionFollowsSatellite;
		private ListViewItem m_TransponderItem;
		private Configuration m_Configuration;
		private IContainer components;
		private GroupBox m_TransponderGroupBox;
		private Button m_CancelButton;
		private ErrorProvider m_ErrorProvider;

		#endregion

		#region Protected data

		protected Transponder m_Transponder;
		protected ComboBox m_SatelliteComboBox;
		protected ComboBox m_PolarizationComboBox;
		protected TextBox m_FrequencyTextBox;
		protected TextBox m_SymbolRateTextBox;
		protected TextBox m_ONIDTextBox;
		protected TextBox m_TIDTextBox;
		protected Button m_OKButton;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for creating a transponder. The editing constructor chains to this one and
		/// then overrides the selections.
		/// </summary>
		public TransponderEditor(Configuration config, ChannelList channelList, ListView transponderListView)
			: this(config, channelList, transponderListView, true)
		{
		}

		/// <summary>
		/// Constructor for editing an existing transponder; transponderItem is the row refreshed
		/// after a change.
		/// </summary>
		public TransponderEditor(Configuration config, ChannelList channelList, Transponder transp, ListViewItem transponderItem, ListView transponderListView, ListView tvListView, ListView radioListView)
			: this(config, channelList, transponderListView)
		{
			InitExistingTransponder(transp, transponderItem, tvListView, radioListView);
		}

		/// <summary>
		/// Constructor for creating a transponder, used by the editors of the other receivers with
		/// bChannelPositionFollowsSatellite false. The UFS821 file links a channel to its
		/// transponder also by the satellite's longitude, so only there does a channel's Position
		/// follow a satellite change. The rows of the derived editor are added through
		/// AddRowsAfterONID and AddModelRows while the layout is built, before the derived
		/// constructor runs.
		/// </summary>
		protected TransponderEditor(Configuration config, ChannelList channelList, ListView transponderListView, bool bChannelPositionFollowsSatellite)
		{
			InitializeComponent();
			InitLanguageTexts();

			m_Configuration = config;
			m_ChannelList = channelList;
			m_TranspondersListView = transponderListView;
			m_bCreateNewTransponder = true;
			m_bChannelPositionFollowsSatellite = bChannelPositionFollowsSatellite;

			foreach (Satellite sat in m_ChannelList.Satellites)
			{
				m_SatelliteComboBox.Items.Add(sat);
			}
			// Throws if the channel list has no satellites; the caller only offers the dialog when
			// there is one.
			m_SatelliteComboBox.SelectedIndex = 0;

			// The file format knows only 'H' and 'V'.
			m_PolarizationComboBox.Items.Add('H');
			m_PolarizationComboBox.Items.Add('V');
			m_PolarizationComboBox.SelectedIndex = 0;
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Switches the dialog to editing transp and shows its common fields; the editing
		/// constructors call it after the creating one.
		/// </summary>
		protected void InitExistingTransponder(Transponder transp, ListViewItem transponderItem, ListView tvListView, ListView radioListView)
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
		}

		/// <summary>
		/// Parses a text box as an integer and marks it when that fails or IsValueAllowed rejects
		/// the value.
		/// </summary>
		protected bool ParseTextBox(TextBox textBox, out int iValue)
		{
			if (Int32.TryParse(textBox.Text, out iValue) && IsValueAllowed(iValue))
			{
				return true;
			}
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, Resources.ErrorProviderValidValue);
			return false;
		}

		/// <summary>
		/// Whether a parsed number fits the file; any integer by default.
		/// </summary>
		protected virtual bool IsValueAllowed(int iValue)
		{
			return true;
		}

		/// <summary>
		/// Adds the rows that follow the ONID row; none by default.
		/// </summary>
		protected virtual void AddRowsAfterONID()
		{
		}

		/// <summary>
		/// Adds the rows that follow the TID row; none by default.
		/// </summary>
		protected virtual void AddModelRows()
		{
		}

		/// <summary>
		/// Parses the text boxes of the rows added by AddRowsAfterONID, in the same order; the
		/// first failing one is marked and false returned.
		/// </summary>
		protected virtual bool ParseTextBoxesAfterONID()
		{
			return true;
		}

		/// <summary>
		/// Builds the new transponder from the common values and the model's own inputs.
		/// </summary>
		protected virtual Transponder CreateTransponder(int iSatelliteIndex, int iFrequency, int iSymbolRate, int iTID, int iONID, char pol)
		{
			return new Transponder(iSatelliteIndex, iFrequency, iSymbolRate, iTID, iONID, pol);
		}

		/// <summary>
		/// Whether the chosen polarization differs from m_Transponder's.
		/// </summary>
		protected virtual bool PolarizationChanged(char pol)
		{
			return m_Transponder.Pol != pol;
		}

		/// <summary>
		/// Whether any of the model's own inputs differs from m_Transponder; channels do not keep
		/// these fields.
		/// </summary>
		protected virtual bool ModelFieldsChanged()
		{
			return false;
		}

		/// <summary>
		/// Writes the model's own inputs to m_Transponder, before its row is refreshed.
		/// </summary>
		protected virtual void ApplyModelFields(char pol)
		{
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

		/// <summary>
		/// The first failing check marks its control and returns false. Two transponders are
		/// duplicates when frequency, TID, ONID, symbol rate, polarization and satellite all match;
		/// the transponder being edited may match itself.
		/// </summary>
		private bool ValidateUserInput()
		{
			m_ErrorProvider.Clear();
			int iONID, iTID, iSymbolRate, iFrequency;
			if (!ParseTextBox(m_ONIDTextBox, out iONID) || !ParseTextBoxesAfterONID() || !ParseTextBox(m_TIDTextBox, out iTID) ||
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
			Transponder newTransp = CreateTransponder(sat.Index, Int32.Parse(m_FrequencyTextBox.Text), Int32.Parse(m_SymbolRateTextBox.Text),
				Int32.Parse(m_TIDTextBox.Text), Int32.Parse(m_ONIDTextBox.Text), (char)m_PolarizationComboBox.SelectedItem);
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

			bool bSatelliteChanged = m_Transponder.ParentSatellite != sat;
			bool bPolChanged = PolarizationChanged(pol);
			bool bFrequencyChanged = m_Transponder.Frequency != iFrequency;
			bool bSymbolRateChanged = m_Transponder.SR != iSymbolRate;
			bool bTIDChanged = m_Transponder.TID != iTID;
			bool bONIDChanged = m_Transponder.ONID != iONID;
			// With no field changed, nothing is touched and nothing is confirmed.
			if (!(bSatelliteChanged || bPolChanged || bFrequencyChanged || bSymbolRateChanged || bTIDChanged || bONIDChanged || ModelFieldsChanged()))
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
			m_Transponder.Pol = pol;
			m_Transponder.Frequency = iFrequency;
			m_Transponder.SR = iSymbolRate;
			m_Transponder.TID = iTID;
			m_Transponder.ONID = iONID;
			ApplyModelFields(pol);
			m_Transponder.UpdateTransponderListViewItem(m_TransponderItem);

			if (eRes == TransponderEditConfirmation.Result.ApplyChangesToChannels)
			{
				// Channels keep their own copies of these fields; only the changed ones are copied.
				// Position follows a satellite change only where m_bChannelPositionFollowsSatellite
				// says so (UFS821).
				foreach (Channel chan in tvChannels.Concat(radioChannels))
				{
					if (bSatelliteChanged)
					{
						chan.Satellite = sat.Name;
						if (m_bChannelPositionFollowsSatellite)
							chan.Position = sat.Longitude;
					}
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
		protected void AddRow(string strLabel, Control input)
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
			AddRowsAfterONID();
			AddRow(Resources.TID, this.m_TIDTextBox);
			AddModelRows();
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
