namespace SatChannelListEditor
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using SatChannelListEditor.Properties;

	/// <summary>
	/// This class represents the Enigma2 satellite editor
	/// </summary>
	public class SatelliteEditor_Enigma2 : Form
	{
		#region Private Fields

		/// <summary>
		/// a reference to the channel list object
		/// </summary>
		private ChannelList m_ChannelList;

		/// <summary>
		/// a reference to the satellites ListView
		/// </summary>
		private ListView m_SatellitesListView;

		/// <summary>
		/// a reference to the transponders ListView
		/// </summary>
		private ListView m_TranspondersListView;

		/// <summary>
		/// a reference to the TV-Channels ListView
		/// </summary>
		private ListView m_TVListView;

		/// <summary>
		/// a reference to the Radio-Channels ListView
		/// </summary>
		private ListView m_RadioListView;

		/// <summary>
		/// a reference to the Satellite ListView item
		/// </summary>
		private ListViewItem m_SatelliteItem;

		/// <summary>
		/// a reference to the satellite object
		/// </summary>
		private Satellite_Enigma2 m_Satellite;

		/// <summary>
		/// a value which determines whether a new satellite should be created or an existing one changed. true = create new satellite, false = change existing one
		/// </summary>
		private bool m_bCreateNewSatellite;

		/// <summary>
		/// a reference to the Containers
		/// </summary>
		private IContainer components;

		/// <summary>
		/// This controls holds the OK button
		/// </summary>
		private Button m_OKButton;

		/// <summary>
		/// This controls holds the Cancel button
		/// </summary>
		private Button m_CancelButton;

		/// <summary>
		/// This controls is the GroupBox for the Satellite
		/// </summary>
		private GroupBox m_SatelliteGroupBox;

		/// <summary>
		/// This controls is the TextBox for the Longitude
		/// </summary>
		private TextBox m_LongitudeTextBox;

		/// <summary>
		/// This controls is the TextBox for the Name
		/// </summary>
		private TextBox m_NameTextBox;

		/// <summary>
		/// This controls is the Label for the Longitude
		/// </summary>
		private Label m_LongitudeLabel;

		/// <summary>
		/// This controls is the Label for the Name
		/// </summary>
		private Label m_NameLabel;

		/// <summary>
		/// This controls is the ErrorProvider
		/// </summary>
		private ErrorProvider m_ErrorProvider;

		/// <summary>
		/// This control is the CheckBox for the "skip NITs of known networks" value in satellite.xml
		/// </summary>
		private CheckBox m_SkipNITsCheckBox;

		/// <summary>
		/// This control is the CheckBox for the "Use NIT" value in satellite.xml
		/// </summary>
		private CheckBox m_UseONITCheckBox;

		/// <summary>
		/// This control is the CheckBox for the "Use BAT" value in satellite.xml
		/// </summary>
		private CheckBox m_UseBATCheckBox;

		/// <summary>
		/// This control is the CheckBox for the "Network Scan" value in satellite.xml
		/// </summary>
		private CheckBox m_NetworkScanCheckBox;

		/// <summary>
		/// This control is the ToolTip for the CheckBoxes
		/// </summary>
		private ToolTip m_ToolTip;

		#endregion

		#region Constructors

		/// <summary>
		/// This constructor initializes the satellite editor
		/// </summary>
		/// <param name="channelList">a reference to the channellist</param>
		/// <param name="satellitesListView">a reference to the satellite ListView</param>
		public SatelliteEditor_Enigma2(ChannelList channelList, ListView satellitesListView)
		{
			// InitializeComponent must run before InitLanguageTexts, because the latter writes
			// texts into controls the former creates.
			InitializeComponent();
			InitLanguageTexts();

			m_ChannelList = channelList;
			m_SatellitesListView = satellitesListView;
			// This constructor alone leaves the editor in create mode; the edit constructor chains
			// here and then switches to change mode.
			m_bCreateNewSatellite = true;
		}

		/// <summary>
		/// This constructor initializes the satellite editor
		/// </summary>
		/// <param name="channelList">a reference to the channel list</param>
		/// <param name="satellite">a reference to the satellite object</param>
		/// <param name="satelliteItem">a reference to the satellite item</param>
		/// <param name="satellitesListView">a reference to the satellite ListView</param>
		/// <param name="transpondersListView">a reference to the transponders ListView</param>
		/// <param name="tvListView">a reference to the TV-Channels ListView</param>
		/// <param name="radioListView">a reference to the Radio-Channels ListView</param>
		public SatelliteEditor_Enigma2(ChannelList channelList, Satellite_Enigma2 satellite, ListViewItem satelliteItem, ListView satellitesListView, ListView transpondersListView, ListView tvListView, ListView radioListView)
			: this(channelList, satellitesListView)
		{
			// The edit constructor runs after the create constructor, so this assignment overrides
			// the create-mode flag set there.
			m_bCreateNewSatellite = false;

			m_Satellite = satellite;
			m_SatelliteItem = satelliteItem;
			m_TranspondersListView = transpondersListView;
			m_TVListView = tvListView;
			m_RadioListView = radioListView;

			// The controls are filled from the satellite so that pressing OK without edits leaves
			// every value and flag unchanged.
			m_NameTextBox.Text = m_Satellite.Name;
			m_LongitudeTextBox.Text = m_Satellite.Longitude.ToString();

			// UseNetworkScan
			if ((m_Satellite.Flags & Satellite_Enigma2.Flags_E2.NetworkScan) == Satellite_Enigma2.Flags_E2.NetworkScan)
			{
				m_NetworkScanCheckBox.Checked = true;
			}
			else
			{
				m_NetworkScanCheckBox.Checked = false;
			}

			// UseBAT
			if ((m_Satellite.Flags & Satellite_Enigma2.Flags_E2.UseBAT) == Satellite_Enigma2.Flags_E2.UseBAT)
			{
				m_UseBATCheckBox.Checked = true;
			}
			else
			{
				m_UseBATCheckBox.Checked = false;
			}

			// UseNIT
			if ((m_Satellite.Flags & Satellite_Enigma2.Flags_E2.UseNIT) == Satellite_Enigma2.Flags_E2.UseNIT)
			{
				m_UseONITCheckBox.Checked = true;
			}
			else
			{
				m_UseONITCheckBox.Checked = false;
			}

			// SkipNITsOfKnownNetworks
			if ((m_Satellite.Flags & Satellite_Enigma2.Flags_E2.SkipNITsOfKnownNetworks) == Satellite_Enigma2.Flags_E2.SkipNITsOfKnownNetworks)
			{
				m_SkipNITsCheckBox.Checked = true;
			}
			else
			{
				m_SkipNITsCheckBox.Checked = false;
			}
		}

		#endregion

		#region private methods

		#region InitLanguageTexts

		/// <summary>
		/// This method initializes the language specific texts in the controls
		/// </summary>
		private void InitLanguageTexts()
		{
			Text = Resources.SatelliteEditorTitle;
			m_SatelliteGroupBox.Text = Resources.Satellite;
			m_NameLabel.Text = Resources.Name;
			m_LongitudeLabel.Text = Resources.Position;
			m_NetworkScanCheckBox.Text = Resources.NetworkScan;
			m_UseBATCheckBox.Text = Resources.UseBAT;
			m_UseONITCheckBox.Text = Resources.UseNIT;
			m_SkipNITsCheckBox.Text = Resources.SkipNITsOfKnownNetworks;

			m_ToolTip.SetToolTip(m_NetworkScanCheckBox, Resources.Enigma2_NetworkScan_Description);
			m_ToolTip.SetToolTip(m_UseBATCheckBox, Resources.Enigma2_UseBAT_Description);
			m_ToolTip.SetToolTip(m_UseONITCheckBox, Resources.Enigma2_UseNIT_Description);
			// The skip-NITs check box uses the same tooltip text as the Use NIT check box.
			m_ToolTip.SetToolTip(m_SkipNITsCheckBox, Resources.Enigma2_UseNIT_Description);

			m_OKButton.Text = Resources.OK;
			m_CancelButton.Text = Resources.Cancel;
		}

		#endregion

		#region SetErrorProviderForTextBox

		/// <summary>
		/// This method sets a specified text as ErrorProvider text, marks the text in the specified text box and sets the focus to it
		/// </summary>
		/// <param name="textBox">the parent TextBox</param>
		private void SetErrorProviderForTextBox(TextBox textBox)
		{
			// Selecting the whole text lets the user overwrite the wrong value at once; focus is
			// not set here.
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, Resources.ErrorProviderValidValue);
		}

		/// <summary>
		/// This method sets a specified text as ErrorProvider text, marks the text in the specified text box and sets the focus to it
		/// </summary>
		/// <param name="textBox">the parent TextBox</param>
		/// <param name="strErrorProviderText">the ErrorProvider text</param>
		private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
		{
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, strErrorProviderText);
		}

		#endregion

		#region ResetErrorProviderForTextBox

		/// <summary>
		/// This method resets the error provider text to an empty string
		/// </summary>
		/// <param name="textBox">the parent TextBox</param>
		private void ResetErrorProviderForTextBox(TextBox textBox)
		{
			// An empty string removes the error icon from the text box.
			m_ErrorProvider.SetError(textBox, string.Empty);
		}

		#endregion

		#region ValidateUserInput

		/// <summary>
		/// This method checks whether a satellite with the same name and longitude already is in the satellite list.
		/// Necessary when adding a new or changing the name or longitude of an existing one.
		/// </summary>
		/// <returns>true if the satellite does not exist in the list, otherwise false</returns>
		private bool ValidateUserInput()
		{
			string strName = m_NameTextBox.Text;
			string strLongitude = m_LongitudeTextBox.Text;

			int iLongitude;
			// A longitude that is not a whole number, including an empty box, is rejected before
			// the duplicate check runs.
			if (!int.TryParse(strLongitude, out iLongitude))
			{
				SetErrorProviderForTextBox(m_LongitudeTextBox);
				return false;
			}

			// A satellite counts as a duplicate only when both its name and its longitude match; a
			// match on one of them alone is allowed.
			foreach (Satellite_Enigma2 satellite in m_ChannelList.Satellites)
			{
				// check name and longitude values
				if (satellite.Name == strName && satellite.Longitude == iLongitude)
				{
					// In create mode any match is a duplicate, since the new satellite is not yet
					// in the list.
					if (m_bCreateNewSatellite)
					{
						SetErrorProviderForTextBox(m_NameTextBox, Resources.SatelliteAlreadyExists);
						return false;
					}

					// check the references of the satellites in case the user aborts the operation or closes this window
					if (satellite != m_Satellite)
					{
						SetErrorProviderForTextBox(m_NameTextBox, Resources.SatelliteAlreadyExists);
						return false;
					}
				}
			}

			return true;
		}

		#endregion

		#region AddNewSatellite

		/// <summary>
		/// This method creates a new satellite object and adds it to the satellite ListView
		/// </summary>
		private void AddNewSatellite()
		{
			// find the first free index; the Enigma2 files do not store it
			int iIndex = -1;
			// Indexes are tried from 1 upward and the lowest unused one is taken. Example: with
			// indexes 1, 2 and 4 in use, 3 is chosen. One past the count of satellites read is
			// always among the tries, so a free index is found.
			for (int i = 1; i <= m_ChannelList.Satellites.Count + 1; i++)
			{
				bool bIndexFound = false;
				foreach (Satellite satellite in m_ChannelList.Satellites)
				{
					if (i == satellite.Index)
					{
						bIndexFound = true;
					}
				}

				if (!bIndexFound)
				{
					iIndex = i;
					break;
				}
			}

			// create new satellite
			if (iIndex != -1)
			{
				string strName = m_NameTextBox.Text;
				string strLongitude = m_LongitudeTextBox.Text;
				int iLongitude;
				// The result is not checked here because ValidateUserInput has already parsed this
				// same text successfully.
				int.TryParse(strLongitude, out iLongitude);

				// The flags start from Default, and each check box then sets or clears its own
				// bit, so only these four bits follow the dialog.
				Satellite_Enigma2.Flags_E2 satelliteFlags = Satellite_Enigma2.Flags_E2.Default;

				// set SatelliteFlags => NetworkScan
				if (m_NetworkScanCheckBox.Checked)
				{
					satelliteFlags |= Satellite_Enigma2.Flags_E2.NetworkScan;
				}
				else
				{
					satelliteFlags &= ~Satellite_Enigma2.Flags_E2.NetworkScan;
				}

				// set SatelliteFlags => UseBAT
				if (m_UseBATCheckBox.Checked)
				{
					satelliteFlags |= Satellite_Enigma2.Flags_E2.UseBAT;
				}
				else
				{
					satelliteFlags &= ~Satellite_Enigma2.Flags_E2.UseBAT;
				}

				// set SatelliteFlags => UseNIT
				if (m_UseONITCheckBox.Checked)
				{
					satelliteFlags |= Satellite_Enigma2.Flags_E2.UseNIT;
				}
				else
				{
					satelliteFlags &= ~Satellite_Enigma2.Flags_E2.UseNIT;
				}

				// set SatelliteFlags => SkipNITsOfKnownNetworks
				if (m_SkipNITsCheckBox.Checked)
				{
					satelliteFlags |= Satellite_Enigma2.Flags_E2.SkipNITsOfKnownNetworks;
				}
				else
				{
					satelliteFlags &= ~Satellite_Enigma2.Flags_E2.SkipNITsOfKnownNetworks;
				}

				Satellite_Enigma2 satelliteNew = new Satellite_Enigma2(iIndex, strName, iLongitude, satelliteFlags);
				// The satellite is added to the channel list before its row, so a later
				// ValidateUserInput sees it.
				m_ChannelList.Satellites.Add(satelliteNew);

				// add to Satellite ListView
				ListViewItem listViewItemSatellite = satelliteNew.ToListViewItem();
				m_SatellitesListView.Items.Add(listViewItemSatellite);

				// All other rows are deselected first so that only the new satellite remains
				// selected.
				foreach (ListViewItem tempItem in m_SatellitesListView.Items)
				{
					tempItem.Selected = false;
				}

				listViewItemSatellite.Selected = true;
				listViewItemSatellite.EnsureVisible();
			}
		}

		#endregion

		#region ChangeExistingSatellite

		/// <summary>
		/// This method changes an existing Satellite
		/// </summary>
		private void ChangeExistingSatellite()
		{
			bool bSatelliteNameChanged = false;
			string strName = m_NameTextBox.Text;
			if (m_Satellite.Name != strName)
			{
				bSatelliteNameChanged = true;
			}

			bool bSatellitePositionChanged = false;
			string strPosition = m_LongitudeTextBox.Text;
			int iPosition = 0;
			// The text was validated before this runs, so the parse succeeds; if it failed, the
			// position would become 0.
			int.TryParse(strPosition, out iPosition);
			if (m_Satellite.Longitude != iPosition)
			{
				bSatellitePositionChanged = true;
			}

			bool bSatelliteFlagsChanged = false;
			// The flags are rebuilt from Default and the check boxes in the same way as in
			// AddNewSatellite, then compared with the stored flags to detect a change.
			Satellite_Enigma2.Flags_E2 satelliteFlags = Satellite_Enigma2.Flags_E2.Default;

			// set SatelliteFlags => NetworkScan
			if (m_NetworkScanCheckBox.Checked)
			{
				satelliteFlags |= Satellite_Enigma2.Flags_E2.NetworkScan;
			}
			else
			{
				satelliteFlags &= ~Satellite_Enigma2.Flags_E2.NetworkScan;
			}

			// set SatelliteFlags => UseBAT
			if (m_UseBATCheckBox.Checked)
			{
				satelliteFlags |= Satellite_Enigma2.Flags_E2.UseBAT;
			}
			else
			{
				satelliteFlags &= ~Satellite_Enigma2.Flags_E2.UseBAT;
			}

			// set SatelliteFlags => UseNIT
			if (m_UseONITCheckBox.Checked)
			{
				satelliteFlags |= Satellite_Enigma2.Flags_E2.UseNIT;
			}
			else
			{
				satelliteFlags &= ~Satellite_Enigma2.Flags_E2.UseNIT;
			}

			// set SatelliteFlags => SkipNITsOfKnownNetworks
			if (m_SkipNITsCheckBox.Checked)
			{
				satelliteFlags |= Satellite_Enigma2.Flags_E2.SkipNITsOfKnownNetworks;
			}
			else
			{
				satelliteFlags &= ~Satellite_Enigma2.Flags_E2.SkipNITsOfKnownNetworks;
			}

			if (m_Satellite.Flags != satelliteFlags)
			{
				bSatelliteFlagsChanged = true;
			}

			// When nothing changed, no object or row is touched, which skips the loops over all
			// transponder and channel rows.
			if (bSatelliteNameChanged || bSatellitePositionChanged || bSatelliteFlagsChanged)
			{
				m_Satellite.Name = strName;
				m_Satellite.Longitude = iPosition;
				m_Satellite.Flags = satelliteFlags;

				// update Satellite ListView item
				m_Satellite.UpdateSatelliteListViewItem(m_SatelliteItem);

				// The wait cursor is shown while every transponder and channel row is refreshed,
				// since these loops can cover long lists. It is not reset if an update throws.
				Cursor.Current = Cursors.WaitCursor;

				// update Transponders ListView item
				foreach (ListViewItem listViewItemTransponder in m_TranspondersListView.Items)
				{
					Transponder_Enigma2 transponder = listViewItemTransponder.Tag as Transponder_Enigma2;
					if (transponder != null)
					{
						transponder.UpdateTransponderListViewItem(listViewItemTransponder);
					}
				}

				// update TV Channels ListView items
				foreach (Channel channel in m_ChannelList.TVChannels)
				{
					// Channels with no transponder, or whose transponder has no satellite, are
					// skipped; the null checks come first so the comparison after them cannot
					// throw.
					if (channel.ParentTransponder != null && channel.ParentTransponder.ParentSatellite != null)
					{
						if (channel.ParentTransponder.ParentSatellite == m_Satellite)
						{
							if (bSatelliteNameChanged)
							{
								// Channels keep their own copy of the satellite name and position,
								// so these copies are updated only for the values that changed.
								channel.Satellite = m_Satellite.Name;
							}

							if (bSatellitePositionChanged)
							{
								channel.Position = m_Satellite.Longitude;
							}

							// UpdateChannelListViewItem is called with null, so the channel has to
							// find its own row.
							channel.UpdateChannelListViewItem(null);
						}
					}
				}

				// update Radio Channels ListView items
				foreach (Channel radioChannel in m_ChannelList.RadioChannels)
				{
					if (radioChannel.ParentTransponder != null && radioChannel.ParentTransponder.ParentSatellite != null)
					{
						if (radioChannel.ParentTransponder.ParentSatellite == m_Satellite)
						{
							if (bSatelliteNameChanged)
							{
								radioChannel.Satellite = m_Satellite.Name;
							}

							if (bSatellitePositionChanged)
							{
								radioChannel.Position = m_Satellite.Longitude;
							}

							radioChannel.UpdateChannelListViewItem(null);
						}
					}
				}

				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		#region m_OKButton_Click

		/// <summary>
		/// The Click event handler of the OK button
		/// </summary>
		/// <param name="sender">event source</param>
		/// <param name="e">event arguments</param>
		private void m_OKButton_Click(object sender, EventArgs e)
		{
			// When validation fails the dialog stays open with the error shown, so the user can
			// correct the input.
			if (!ValidateUserInput())
			{
				return;
			}

			if (m_bCreateNewSatellite)
			{
				AddNewSatellite();
			}
			else
			{
				ChangeExistingSatellite();
			}

			// The dialog closes after either path.
			Close();
		}

		#endregion

		#region m_CancelButton_Click

		/// <summary>
		/// The Click event handler of the Cancel button
		/// </summary>
		/// <param name="sender">event source</param>
		/// <param name="e">event arguments</param>
		private void m_CancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion
		
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		/// <param name="disposing">if true, disposes of managed and unmanaged resources</param>
		protected override void Dispose(bool disposing)
		{
			// The ErrorProvider and ToolTip are created with this container, so disposing it
			// disposes them too.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.m_SatelliteGroupBox = new System.Windows.Forms.GroupBox();
			this.m_SkipNITsCheckBox = new System.Windows.Forms.CheckBox();
			this.m_LongitudeLabel = new System.Windows.Forms.Label();
			this.m_UseONITCheckBox = new System.Windows.Forms.CheckBox();
			this.m_NameLabel = new System.Windows.Forms.Label();
			this.m_UseBATCheckBox = new System.Windows.Forms.CheckBox();
			this.m_LongitudeTextBox = new System.Windows.Forms.TextBox();
			this.m_NetworkScanCheckBox = new System.Windows.Forms.CheckBox();
			this.m_NameTextBox = new System.Windows.Forms.TextBox();
			this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_SatelliteGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// m_OKButton
			// 
			this.m_OKButton.Location = new System.Drawing.Point(12, 226);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 23);
			this.m_OKButton.TabIndex = 0;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(205, 226);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
			this.m_CancelButton.TabIndex = 1;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
			// 
			// m_SatelliteGroupBox
			// 
			this.m_SatelliteGroupBox.Controls.Add(this.m_SkipNITsCheckBox);
			this.m_SatelliteGroupBox.Controls.Add(this.m_LongitudeLabel);
			this.m_SatelliteGroupBox.Controls.Add(this.m_UseONITCheckBox);
			this.m_SatelliteGroupBox.Controls.Add(this.m_NameLabel);
			this.m_SatelliteGroupBox.Controls.Add(this.m_UseBATCheckBox);
			this.m_SatelliteGroupBox.Controls.Add(this.m_LongitudeTextBox);
			this.m_SatelliteGroupBox.Controls.Add(this.m_NetworkScanCheckBox);
			this.m_SatelliteGroupBox.Controls.Add(this.m_NameTextBox);
			this.m_SatelliteGroupBox.Location = new System.Drawing.Point(12, 16);
			this.m_SatelliteGroupBox.Name = "m_SatelliteGroupBox";
			this.m_SatelliteGroupBox.Size = new System.Drawing.Size(268, 198);
			this.m_SatelliteGroupBox.TabIndex = 2;
			this.m_SatelliteGroupBox.TabStop = false;
			this.m_SatelliteGroupBox.Text = "Satellite";
			// 
			// m_SkipNITsCheckBox
			// 
			this.m_SkipNITsCheckBox.AutoSize = true;
			this.m_SkipNITsCheckBox.Location = new System.Drawing.Point(19, 166);
			this.m_SkipNITsCheckBox.Name = "m_SkipNITsCheckBox";
			this.m_SkipNITsCheckBox.Size = new System.Drawing.Size(164, 17);
			this.m_SkipNITsCheckBox.TabIndex = 6;
			this.m_SkipNITsCheckBox.Text = "skip NITs of known networks";
			this.m_SkipNITsCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_LongitudeLabel
			// 
			this.m_LongitudeLabel.Location = new System.Drawing.Point(16, 61);
			this.m_LongitudeLabel.Name = "m_LongitudeLabel";
			this.m_LongitudeLabel.Size = new System.Drawing.Size(75, 13);
			this.m_LongitudeLabel.TabIndex = 3;
			this.m_LongitudeLabel.Text = "Longitude";
			// 
			// m_UseONITCheckBox
			// 
			this.m_UseONITCheckBox.AutoSize = true;
			this.m_UseONITCheckBox.Location = new System.Drawing.Point(19, 142);
			this.m_UseONITCheckBox.Name = "m_UseONITCheckBox";
			this.m_UseONITCheckBox.Size = new System.Drawing.Size(200, 17);
			this.m_UseONITCheckBox.TabIndex = 5;
			this.m_UseONITCheckBox.Text = "Use NIT (Network Information Table)";
			this.m_UseONITCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_NameLabel
			// 
			this.m_NameLabel.Location = new System.Drawing.Point(16, 28);
			this.m_NameLabel.Name = "m_NameLabel";
			this.m_NameLabel.Size = new System.Drawing.Size(75, 13);
			this.m_NameLabel.TabIndex = 2;
			this.m_NameLabel.Text = "Name";
			// 
			// m_UseBATCheckBox
			// 
			this.m_UseBATCheckBox.AutoSize = true;
			this.m_UseBATCheckBox.Location = new System.Drawing.Point(19, 118);
			this.m_UseBATCheckBox.Name = "m_UseBATCheckBox";
			this.m_UseBATCheckBox.Size = new System.Drawing.Size(205, 17);
			this.m_UseBATCheckBox.TabIndex = 4;
			this.m_UseBATCheckBox.Text = "Use BAT (Bouquet Association Table)";
			this.m_UseBATCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_LongitudeTextBox
			// 
			this.m_LongitudeTextBox.Location = new System.Drawing.Point(97, 58);
			this.m_LongitudeTextBox.Name = "m_LongitudeTextBox";
			this.m_LongitudeTextBox.Size = new System.Drawing.Size(152, 20);
			this.m_LongitudeTextBox.TabIndex = 1;
			// 
			// m_NetworkScanCheckBox
			// 
			this.m_NetworkScanCheckBox.AutoSize = true;
			this.m_NetworkScanCheckBox.Location = new System.Drawing.Point(19, 94);
			this.m_NetworkScanCheckBox.Name = "m_NetworkScanCheckBox";
			this.m_NetworkScanCheckBox.Size = new System.Drawing.Size(94, 17);
			this.m_NetworkScanCheckBox.TabIndex = 3;
			this.m_NetworkScanCheckBox.Text = "Network Scan";
			this.m_NetworkScanCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_NameTextBox
			// 
			this.m_NameTextBox.Location = new System.Drawing.Point(97, 25);
			this.m_NameTextBox.Name = "m_NameTextBox";
			this.m_NameTextBox.Size = new System.Drawing.Size(152, 20);
			this.m_NameTextBox.TabIndex = 0;
			// 
			// m_ErrorProvider
			// 
			this.m_ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.m_ErrorProvider.ContainerControl = this;
			// 
			// SatelliteEditor_Enigma2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(292, 261);
			this.Controls.Add(this.m_SatelliteGroupBox);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SatelliteEditor_Enigma2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Satellite";
			this.m_SatelliteGroupBox.ResumeLayout(false);
			this.m_SatelliteGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
