/*
 * A Windows Forms dialog that creates a new Titan satellite entry in a ChannelList, or edits an
 * existing one, and pushes the result into list views the caller passes in. The short constructor
 * prepares create mode. The long constructor chains to it, switches to edit mode and fills the
 * fields from the given satellite. On OK, the input is checked first: the longitude must parse as
 * an integer and the name/longitude pair must be unique. Then either a satellite with the lowest
 * free index from 1 to 99 is appended and selected, or the edited satellite is updated. In the
 * edit case a change of front-end type first remaps each of its transponders' system, modulation
 * and FEC codes, and then the transponder and channel list items are refreshed.
 */
namespace SatChannelListEditor
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class SatelliteEditor_Titan : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared with the caller and changed in place. Its Satellites collection is read for the
		/// duplicate and free-index checks and appended to on create, and TVChannels and
		/// RadioChannels are rewritten on edit.
		/// </summary>
		private ChannelList m_ChannelList;
		/// <summary>
		/// The caller's satellite list view; a newly created satellite gets its item added here and
		/// becomes the only selected one.
		/// </summary>
		private ListView m_SatellitesListView;
		/// <summary>
		/// Set only by the editing constructor, so it stays null in create mode;
		/// ChangeExistingSatellite walks its items and is reached only in edit mode.
		/// </summary>
		private ListView m_TranspondersListView;
		private ListView m_TVListView;
		private ListView m_RadioListView;

		/// <summary>
		/// The row that shows m_Satellite, redrawn through UpdateSatelliteListViewItem after an
		/// edit.
		/// </summary>
		private ListViewItem m_SatelliteItem;
		/// <summary>
		/// The satellite being edited, null in create mode; ValidateUserInput compares it by
		/// reference so an edited satellite may keep its own name and longitude.
		/// </summary>
		private Satellite_Titan m_Satellite;
		/// <summary>
		/// True after the short constructor and false after the editing one; it picks the OK path
		/// and the duplicate rule.
		/// </summary>
		private bool m_bCreateNewSatellite;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button m_OKButton;
		private System.Windows.Forms.Button m_CancelButton;
		private System.Windows.Forms.GroupBox m_SatelliteGroupBox;
		private System.Windows.Forms.TextBox m_LongitudeTextBox;
		private System.Windows.Forms.TextBox m_NameTextBox;
		private System.Windows.Forms.Label m_LongitudeLabel;
		private System.Windows.Forms.Label m_NameLabel;
		private System.Windows.Forms.ErrorProvider m_ErrorProvider;
		private System.Windows.Forms.ComboBox m_FeTypeComboBox;
		private System.Windows.Forms.Label m_FeTypeLabel;


		public SatelliteEditor_Titan(ChannelList channelList, ListView satellitesListView)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run after InitializeComponent, because it writes resource strings over the
			// designer's literal texts on controls that exist only from then on.
			InitLanguageTexts();

			m_ChannelList = channelList;
			m_SatellitesListView = satellitesListView;
			m_bCreateNewSatellite = true;

			// Fills the combo with every FeType_Ti member, in the order Enum.GetValues returns
			// them. The items are boxed enum values, so SelectedItem can later be cast straight
			// back to FeType_Ti.
			Array arr = Enum.GetValues(Satellite_Titan.FeType_Ti.Satellite.GetType());
			foreach (Satellite_Titan.FeType_Ti type in arr)
			{
				m_FeTypeComboBox.Items.Add(type);
			}
			// Preselects the first entry, so SelectedItem is already set when AddNewSatellite or
			// ChangeExistingSatellite casts it.
			m_FeTypeComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// The chained constructor runs first, so the combo is already filled and the mode flag is
		/// true until it is flipped to false here.
		/// </summary>
		public SatelliteEditor_Titan(ChannelList channelList, Satellite_Titan satellite, ListViewItem satelliteItem, ListView satellitesListView,
									 ListView transpondersListView, ListView tvListView, ListView radioListView)
			: this(channelList, satellitesListView)
		{
			m_bCreateNewSatellite = false;

			m_Satellite = satellite;
			m_SatelliteItem = satelliteItem;

			m_TranspondersListView = transpondersListView;
			m_TVListView = tvListView;
			m_RadioListView = radioListView;

			m_NameTextBox.Text = m_Satellite.Name;
			// Shown as plain integer text, the same form ValidateUserInput parses back with
			// Int32.TryParse.
			m_LongitudeTextBox.Text = m_Satellite.Longitude.ToString();
			// If no item equals the satellite's type, the first entry selected by the chained
			// constructor stays selected.
			foreach (Satellite_Titan.FeType_Ti type in m_FeTypeComboBox.Items)
			{
				if (type == satellite.FeType)
				{
					m_FeTypeComboBox.SelectedItem = type;
					break;
				}
			}
		}

		/// <summary>
		/// Swaps the designer's fixed English texts for strings from the project resources.
		/// </summary>
		private void InitLanguageTexts()
		{
			Text = Properties.Resources.SatelliteEditorTitle;
			m_SatelliteGroupBox.Text = Properties.Resources.Satellite;
			m_NameLabel.Text = Properties.Resources.Name;
			m_LongitudeLabel.Text = Properties.Resources.Position;
			m_FeTypeLabel.Text = Properties.Resources.FeType;
			m_OKButton.Text = Properties.Resources.OK;
			m_CancelButton.Text = Properties.Resources.Cancel;
		}

		/// <summary>
		/// Selects the whole text so the user can type over it, then shows the generic
		/// invalid-value message next to the box.
		/// </summary>
		private void SetErrorProviderForTextBox(TextBox textBox)
		{
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, Properties.Resources.ErrorProviderValidValue);
		}

		/// <summary>
		/// Same as the overload above, but with a caller-supplied message such as the
		/// duplicate-satellite text.
		/// </summary>
		private void SetErrorProviderForTextBox(TextBox textBox, string strErrorProviderText)
		{
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, strErrorProviderText);
		}

		/// <summary>
		/// Passing an empty string to ErrorProvider.SetError removes the error icon for that
		/// control.
		/// </summary>
		private void ResetErrorProviderForTextBox(TextBox textBox)
		{
			m_ErrorProvider.SetError(textBox, String.Empty);
		}


		/// <summary>
		/// Stops at the first failure and marks the offending box, without touching the model. It
		/// returns true only when the longitude parses and no other satellite has the same name and
		/// longitude.
		/// </summary>
		private bool ValidateUserInput()
		{
			string strSatelliteName = m_NameTextBox.Text;

			string strLongitude = m_LongitudeTextBox.Text;
			int iLongitude; 
			// Parsed with the current culture. For example, "192" passes, while "19.2", "abc" or
			// an empty box fail and mark the longitude box.
			if (!Int32.TryParse(strLongitude, out iLongitude))
			{
				SetErrorProviderForTextBox(m_LongitudeTextBox);
				return false;
			}


			// Now check whether already a channel with the same
			// satellite name and longitude exists in the channel list

			foreach (Satellite_Titan satellite in m_ChannelList.Satellites)
			{
				// The name comparison is exact and case-sensitive, so "Astra" and "astra" at the
				// same longitude count as different satellites.
				if (satellite.Name == strSatelliteName &&
					satellite.Longitude == iLongitude)
				{
					// Yes, already an satellite with the same name
					// and longitude exists in the satellite list
					if (m_bCreateNewSatellite)
					{
						// we want to create a new satellite
						SetErrorProviderForTextBox(m_NameTextBox,
							Properties.Resources.SatelliteAlreadyExists);
						return false;
					}
					else
					{
						// we want to edit an existing satellite, but
						// there's already another different existing satellite
						// with the name/longitude combination

						if (satellite != m_Satellite)
						{
							// the found existing equal satellite
							// is not our edited satellite
							SetErrorProviderForTextBox(m_NameTextBox,
								Properties.Resources.SatelliteAlreadyExists);
							return false;
						}
					}
				}
			}

			// Reached only when the longitude parsed and any satellite with the same pair is the
			// one being edited.
			return true;
		}

		/// <summary>
		/// Picks the smallest index from 1 to 99 that no satellite in the list uses. For example,
		/// with indices 1, 2 and 4 taken it picks 3.
		/// </summary>
		private void AddNewSatellite()
		{
			int iNewSatelliteIndex = -1;

			// check satellite index and find a free one

			// we start at 1 because we keep index 0 free for the
			// satellite configuration
			for (int i = 1; i < 100; ++i)
			{
				bool bIndexUsed = false;
				// The inner loop runs over the whole list for each candidate index, so the scan
				// costs up to 99 times the number of satellites.
				foreach (Satellite satellite in m_ChannelList.Satellites)
				{
					if (i == satellite.Index)
					{
						bIndexUsed = true;
					}
				}

				if (!bIndexUsed)
				{
					// found a free index
					iNewSatelliteIndex = i;
					break;
				}
			}

			// If all of 1 to 99 are taken, the index stays -1 and no satellite is created, yet the
			// OK handler still closes the dialog.
			if (iNewSatelliteIndex != -1)
			{
				// create new satellite

				string strSatelliteName = m_NameTextBox.Text;

				string strLongitude = m_LongitudeTextBox.Text;
				int iLongitude;
				// The same text was parsed successfully by ValidateUserInput just before this call
				// in the OK handler, so the result flag is not checked again.
				Int32.TryParse(strLongitude, out iLongitude);

				// The cast holds because the combo holds only FeType_Ti values.
				Satellite_Titan newSatellite = new Satellite_Titan(iNewSatelliteIndex, strSatelliteName, iLongitude, (Satellite_Titan.FeType_Ti)m_FeTypeComboBox.SelectedItem);


				// The satellite goes into the model first, and its list item is then built from
				// that same object by ToListViewItem.
				m_ChannelList.Satellites.Add(newSatellite);

				// Add a new ListViewItem 
				ListViewItem satelliteItem = newSatellite.ToListViewItem();
				m_SatellitesListView.Items.Add(satelliteItem);


				// deselect all other list items
				foreach (ListViewItem satelliteListItem in m_SatellitesListView.Items)
				{
					// Every item is cleared first so that only the new row is selected;
					// EnsureVisible then scrolls the list to it.
					satelliteListItem.Selected = false;
				}
				// make our new item the only one selected
				satelliteItem.Selected = true;
				satelliteItem.EnsureVisible();
			}
		}

		/// <summary>
		/// Compares each field on the form with m_Satellite and records which ones differ; if none
		/// differ, nothing is written or redrawn. On a change, the satellite is updated first, then
		/// its transponders if the type changed, then every transponder row, then the TV and radio
		/// channels that belong to it.
		/// </summary>
		private void ChangeExistingSatellite()
		{
			bool bChanged = false;

			// first get data from the form
			bool nameChanged = false;
			string strSatelliteName = m_NameTextBox.Text;
			if (m_Satellite.Name != strSatelliteName)
			{
				bChanged = true;
				nameChanged = true;
			}


			bool longitudeChanged = false;
			string strLongitude = m_LongitudeTextBox.Text;
			int iLongitude;
			// Already validated by the OK handler, so this yields the entered value.
			Int32.TryParse(strLongitude, out iLongitude);
			if (m_Satellite.Longitude != iLongitude)
			{
				bChanged = true;
				longitudeChanged = true;
			}

			bool feTypeChanged = false;
			Satellite_Titan.FeType_Ti feType = (Satellite_Titan.FeType_Ti)m_FeTypeComboBox.SelectedItem;
			if (m_Satellite.FeType != feType)
			{
				bChanged = true;
				feTypeChanged = true;
			}

			if (bChanged)
			{
				// there was a change
				m_Satellite.Name = strSatelliteName;
				m_Satellite.Longitude = iLongitude;

				if (feTypeChanged)
				{
					// Update all transponders of this satellite
					Satellite_Titan.FeType_Ti oldFeType = m_Satellite.FeType;
					m_Satellite.FeType = feType;


					// Now update transponders and channels of this satellite

					// Change type and modulation parameter of all transponders
					// This might just be a hack that works in most cases, but
					// sometimes there will be inconsistent transponders because
					// of modulation values that do not fit.
					foreach (ListViewItem transponderItem in m_TranspondersListView.Items)
					{
						// Each transponder row carries its Transponder_Titan in Tag; only those
						// whose ParentSatellite is this same object are remapped.
						Transponder_Titan t = transponderItem.Tag as Transponder_Titan;
						if (t.ParentSatellite == m_Satellite)
						{

							// Set new system type to alle transponders
							// in the new direction
							if (m_Satellite.FeType == Satellite_Titan.FeType_Ti.Cable)
							{
								// new direction cable 
								t.System = Transponder_Titan.System_Ti.DVB_C;

								// fix modulation parameter
								if (oldFeType == Satellite_Titan.FeType_Ti.Satellite)
								{
									// Satellite to cable: only QAM16 keeps its value, and QPSK,
									// 8PSK, Auto and unknown values become Auto. FEC is left as it
									// is, since satellite and cable share the FEC_Ti_Sat_And_Cable
									// codes.
									Transponder_Titan.Modulation_Ti_Sat modulation = (Transponder_Titan.Modulation_Ti_Sat)t.Modulation;
									Transponder_Titan.Modulation_Ti_Cable newModulation = Transponder_Titan.Modulation_Ti_Cable.Auto;
									switch (modulation)
									{
										case Transponder_Titan.Modulation_Ti_Sat.Auto:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Sat.QPSK:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Sat.M8PSK:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Sat.QAM16:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.QAM16;
											break;
										default:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.Auto;
											break;
									}

									t.Modulation = (int)newModulation;
								}
								else if (oldFeType == Satellite_Titan.FeType_Ti.Terrestrial)
								{
									// we cannot be sure about the fitting parameter here

									Transponder_Titan.Modulation_Ti_Terrestrial modulation = (Transponder_Titan.Modulation_Ti_Terrestrial)t.Modulation;
									Transponder_Titan.Modulation_Ti_Cable newModulation = Transponder_Titan.Modulation_Ti_Cable.Auto;
									switch (modulation)
									{
										case Transponder_Titan.Modulation_Ti_Terrestrial.QPSK:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Terrestrial.QAM16:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.QAM16;
											break;
										case Transponder_Titan.Modulation_Ti_Terrestrial.QAM64:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.QAM64;
											break;
										case Transponder_Titan.Modulation_Ti_Terrestrial.Auto:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.Auto;
											break;
										default:
											newModulation = Transponder_Titan.Modulation_Ti_Cable.Auto;
											break;
									}

									t.Modulation = (int)newModulation;

									
									// Rates named in both enums (1/2, 2/3, 3/4, 5/6, 7/8 and Auto)
									// carry over by name, and an unknown value becomes FEC_Auto.
									Transponder_Titan.FEC_Ti_Terrestrial terrestrialFec = (Transponder_Titan.FEC_Ti_Terrestrial)t.FEC;
									Transponder_Titan.FEC_Ti_Sat_And_Cable newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto;
									switch (terrestrialFec)
									{
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_1_2:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_1_2;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_2_3:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_2_3;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_3_4:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_4;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_5_6:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_5_6;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_7_8:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_7_8;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto;
											break;
										default:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto;
											break;
									}
									
									t.FEC = (int)newFec;
								}
							}
							else if (m_Satellite.FeType == Satellite_Titan.FeType_Ti.Terrestrial)
							{
								// new direction terrestrial
								t.System = Transponder_Titan.System_Ti.DVB_T;

								// fix modulation parameter
								if (oldFeType == Satellite_Titan.FeType_Ti.Satellite)
								{
									// Satellite to terrestrial: QPSK and QAM16 carry over, while
									// M8PSK, Auto and unknown values become Auto.
									Transponder_Titan.Modulation_Ti_Sat modulation = (Transponder_Titan.Modulation_Ti_Sat)t.Modulation;
									Transponder_Titan.Modulation_Ti_Terrestrial newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
									switch (modulation)
									{
										case Transponder_Titan.Modulation_Ti_Sat.Auto:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Sat.QPSK:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.QPSK;
											break;
										case Transponder_Titan.Modulation_Ti_Sat.M8PSK:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Sat.QAM16:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.QAM16;
											break;
										default:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
											break;
									}

									t.Modulation = (int)newModulation;

									// Rates named in both enums carry over. 8/9, 3/5, 4/5, 9/10,
									// None and unknown values have no terrestrial match and become
									// FEC_Auto, so FEC_3_5 becomes FEC_Auto.
									Transponder_Titan.FEC_Ti_Sat_And_Cable satAndCableFec = (Transponder_Titan.FEC_Ti_Sat_And_Cable)t.FEC;
									Transponder_Titan.FEC_Ti_Terrestrial newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
									switch (satAndCableFec)
									{
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_1_2:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_1_2;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_2_3:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_2_3;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_4:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_3_4;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_5_6:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_5_6;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_7_8:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_7_8;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_8_9:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_5:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_4_5:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_9_10:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_None:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										default:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
									}
									
									t.FEC = (int)newFec;
								}
								else if (oldFeType == Satellite_Titan.FeType_Ti.Cable)
								{
									// we cannot be sure about the fitting parameter here

									Transponder_Titan.Modulation_Ti_Cable modulation = (Transponder_Titan.Modulation_Ti_Cable)t.Modulation;
									Transponder_Titan.Modulation_Ti_Terrestrial newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
									switch (modulation)
									{
										case Transponder_Titan.Modulation_Ti_Cable.Auto:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM16:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.QAM16;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM32:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM64:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.QAM64;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM128:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM256:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
											break;
										default:
											newModulation = Transponder_Titan.Modulation_Ti_Terrestrial.Auto;
											break;
									}

									t.Modulation = (int)newModulation;


									// Uses the same table as the satellite-to-terrestrial case
									// above, because cable FEC uses the shared
									// FEC_Ti_Sat_And_Cable codes.
									Transponder_Titan.FEC_Ti_Sat_And_Cable satAndCableFec = (Transponder_Titan.FEC_Ti_Sat_And_Cable)t.FEC;
									Transponder_Titan.FEC_Ti_Terrestrial newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
									switch (satAndCableFec)
									{
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_1_2:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_1_2;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_2_3:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_2_3;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_4:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_3_4;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_5_6:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_5_6;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_7_8:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_7_8;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_8_9:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_5:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_4_5:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_9_10:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_None:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
										default:
											newFec = Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto;
											break;
									}
									
									t.FEC = (int)newFec;
								}
							}
							else
							{
								// new direction satellite
								t.System = Transponder_Titan.System_Ti.DVB_S;

								// fix modulation parameter
								if (oldFeType == Satellite_Titan.FeType_Ti.Cable)
								{
									// we cannot be sure about the fitting parameter here

									Transponder_Titan.Modulation_Ti_Cable modulation = (Transponder_Titan.Modulation_Ti_Cable)t.Modulation;
									Transponder_Titan.Modulation_Ti_Sat newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
									switch (modulation)
									{
										case Transponder_Titan.Modulation_Ti_Cable.Auto:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM16:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.QAM16;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM32:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM64:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM128:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Cable.QAM256:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
											break;
										default:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
											break;
									}

									t.Modulation = (int)newModulation;
								}
								else if (oldFeType == Satellite_Titan.FeType_Ti.Terrestrial)
								{
									// we cannot be sure about the fitting parameter here

									Transponder_Titan.Modulation_Ti_Terrestrial modulation = (Transponder_Titan.Modulation_Ti_Terrestrial)t.Modulation;
									Transponder_Titan.Modulation_Ti_Sat newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
									switch (modulation)
									{
										case Transponder_Titan.Modulation_Ti_Terrestrial.QPSK:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.QPSK;
											break;
										case Transponder_Titan.Modulation_Ti_Terrestrial.QAM16:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.QAM16;
											break;
										case Transponder_Titan.Modulation_Ti_Terrestrial.QAM64:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
											break;
										case Transponder_Titan.Modulation_Ti_Terrestrial.Auto:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
											break;
										default:
											newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
											break;
									}

									t.Modulation = (int)newModulation;


									// Uses the same terrestrial-to-shared FEC table as the
									// terrestrial-to-cable case.
									Transponder_Titan.FEC_Ti_Terrestrial terrestrialFec = (Transponder_Titan.FEC_Ti_Terrestrial)t.FEC;
									Transponder_Titan.FEC_Ti_Sat_And_Cable newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto;
									switch (terrestrialFec)
									{
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_1_2:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_1_2;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_2_3:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_2_3;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_3_4:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_4;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_5_6:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_5_6;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_7_8:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_7_8;
											break;
										case Transponder_Titan.FEC_Ti_Terrestrial.FEC_Auto:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto;
											break;
										default:
											newFec = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto;
											break;
									}
									
									t.FEC = (int)newFec;
								}
							}
						}
					}
				}

				// Change list view 
				m_Satellite.UpdateSatelliteListViewItem(m_SatelliteItem);

				// Update all transponders of this satellite
				Cursor.Current = Cursors.WaitCursor;
				// Refreshes every transponder row in the view, not only this satellite's. Rows
				// whose Tag is not a Transponder give null from the as-cast and are skipped.
				foreach (ListViewItem transponderItem in m_TranspondersListView.Items)
				{
					Transponder t = transponderItem.Tag as Transponder;
					if (t != null)
					{
						t.UpdateTransponderListViewItem(transponderItem);
					}
				}

				// Now update channels of this satellite

				// Tv channels...
				foreach (Channel channel in m_ChannelList.TVChannels)
				{
					// The null checks skip channels that have no parent transponder or whose
					// transponder has no satellite. Ownership is judged by reference equality.
					if (channel.ParentTransponder != null &&
						channel.ParentTransponder.ParentSatellite != null &&
						channel.ParentTransponder.ParentSatellite == m_Satellite)
					{
						// this channel belongs to our changed satellite, so change it accordingly

						if (nameChanged)
						{
							// Channels hold their own copy of the satellite name and position, so
							// each is written only when that field changed; a type change alone
							// leads only to the redraw.
							channel.Satellite = m_Satellite.Name;
						}
						if (longitudeChanged)
						{
							channel.Position = m_Satellite.Longitude;
						}

						// Called for every channel of this satellite, including when only the
						// front-end type changed.
						channel.UpdateChannelListViewItem(null);
					}
				}
					
				// Radio channels...
				foreach (Channel channel in m_ChannelList.RadioChannels)
				{
					// Same ownership test and field rules as the TV loop above.
					if (channel.ParentTransponder != null &&
						channel.ParentTransponder.ParentSatellite != null &&
						channel.ParentTransponder.ParentSatellite == m_Satellite)
					{
						// this channel belongs to our changed satellite, so change it accordingly

						if (nameChanged)
						{
							channel.Satellite = m_Satellite.Name;
						}
						if (longitudeChanged)
						{
							channel.Position = m_Satellite.Longitude;
						}

						channel.UpdateChannelListViewItem(null);
					}
				}

				Cursor.Current = Cursors.Default;
			}
			// else nothing has changed
		}

		/// <summary>
		/// Validation runs first; on failure the dialog stays open with the error icon shown, and
		/// the model is not touched.
		/// </summary>
		private void m_OKButton_Click(object sender, System.EventArgs e)
		{
			if (!ValidateUserInput())
			{
				return;
			}

			// The flag set by the constructor picks between appending a new satellite and editing
			// the one passed in.
			if (m_bCreateNewSatellite)
			{
				AddNewSatellite();
			}
			else
			{
				ChangeExistingSatellite();
			}

			// Reached after either path, including when AddNewSatellite found no free index.
			Close();
		}

		/// <summary>
		/// This button is also the form's CancelButton with DialogResult.Cancel, so Escape triggers
		/// it as well; nothing is written to the model.
		/// </summary>
		private void m_CancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Disposes the designer container, which owns the ErrorProvider created with it, and then
		/// lets the base Form dispose its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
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
			this.m_FeTypeComboBox = new System.Windows.Forms.ComboBox();
			this.m_FeTypeLabel = new System.Windows.Forms.Label();
			this.m_LongitudeLabel = new System.Windows.Forms.Label();
			this.m_NameLabel = new System.Windows.Forms.Label();
			this.m_LongitudeTextBox = new System.Windows.Forms.TextBox();
			this.m_NameTextBox = new System.Windows.Forms.TextBox();
			this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.m_SatelliteGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// m_OKButton
			// 
			this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_OKButton.Location = new System.Drawing.Point(12, 159);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 23);
			this.m_OKButton.TabIndex = 0;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(205, 159);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
			this.m_CancelButton.TabIndex = 1;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
			// 
			// m_SatelliteGroupBox
			// 
			this.m_SatelliteGroupBox.Controls.Add(this.m_FeTypeComboBox);
			this.m_SatelliteGroupBox.Controls.Add(this.m_FeTypeLabel);
			this.m_SatelliteGroupBox.Controls.Add(this.m_LongitudeLabel);
			this.m_SatelliteGroupBox.Controls.Add(this.m_NameLabel);
			this.m_SatelliteGroupBox.Controls.Add(this.m_LongitudeTextBox);
			this.m_SatelliteGroupBox.Controls.Add(this.m_NameTextBox);
			this.m_SatelliteGroupBox.Location = new System.Drawing.Point(12, 16);
			this.m_SatelliteGroupBox.Name = "m_SatelliteGroupBox";
			this.m_SatelliteGroupBox.Size = new System.Drawing.Size(268, 130);
			this.m_SatelliteGroupBox.TabIndex = 2;
			this.m_SatelliteGroupBox.TabStop = false;
			this.m_SatelliteGroupBox.Text = "Satellite";
			// 
			// m_FeTypeComboBox
			// 
			this.m_FeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_FeTypeComboBox.FormattingEnabled = true;
			this.m_FeTypeComboBox.Location = new System.Drawing.Point(97, 91);
			this.m_FeTypeComboBox.Name = "m_FeTypeComboBox";
			this.m_FeTypeComboBox.Size = new System.Drawing.Size(152, 21);
			this.m_FeTypeComboBox.TabIndex = 6;
			// 
			// m_FeTypeLabel
			// 
			this.m_FeTypeLabel.AutoSize = true;
			this.m_FeTypeLabel.Location = new System.Drawing.Point(16, 94);
			this.m_FeTypeLabel.Name = "m_FeTypeLabel";
			this.m_FeTypeLabel.Size = new System.Drawing.Size(31, 13);
			this.m_FeTypeLabel.TabIndex = 5;
			this.m_FeTypeLabel.Text = "Type";
			// 
			// m_LongitudeLabel
			// 
			this.m_LongitudeLabel.Location = new System.Drawing.Point(16, 61);
			this.m_LongitudeLabel.Name = "m_LongitudeLabel";
			this.m_LongitudeLabel.Size = new System.Drawing.Size(75, 13);
			this.m_LongitudeLabel.TabIndex = 3;
			this.m_LongitudeLabel.Text = "Longitude";
			// 
			// m_NameLabel
			// 
			this.m_NameLabel.Location = new System.Drawing.Point(16, 28);
			this.m_NameLabel.Name = "m_NameLabel";
			this.m_NameLabel.Size = new System.Drawing.Size(75, 13);
			this.m_NameLabel.TabIndex = 2;
			this.m_NameLabel.Text = "Name";
			// 
			// m_LongitudeTextBox
			// 
			this.m_LongitudeTextBox.Location = new System.Drawing.Point(97, 58);
			this.m_LongitudeTextBox.Name = "m_LongitudeTextBox";
			this.m_LongitudeTextBox.Size = new System.Drawing.Size(152, 20);
			this.m_LongitudeTextBox.TabIndex = 1;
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
			// SatelliteEditor_Titan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(292, 194);
			this.Controls.Add(this.m_SatelliteGroupBox);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SatelliteEditor_Titan";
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
