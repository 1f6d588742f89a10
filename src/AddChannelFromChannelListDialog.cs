/*
 * Reads a second channel list from a file or folder, using the reader that matches the configured
 * receiver. It shows that list's TV or radio channels in a details list that can be sorted and
 * searched, and hands back the rows the user picks. The constructor loads and re-indexes the list,
 * builds the column headers for the receiver, hooks up column sorting, loads picon images and then
 * fills the list view, in that order. Column clicks keep the sort direction and the last clicked
 * column in fields, and they drive the comparer installed on the list view. The search button
 * remembers the last matching row, so each press continues below it. Add collects the valid
 * selected channels and closes the dialog, after which callers read SelectedChannels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SatChannelListEditor
{
	/// <summary>
	/// Modal picker: the Add button carries DialogResult.OK and Cancel carries DialogResult.Cancel.
	/// As AcceptButton and CancelButton, Enter triggers Add and Esc triggers Cancel.
	/// </summary>
	public class AddChannelFromChannelListDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the current receiver, which picks the reader and the column layout. It also
		/// supplies the current channel type, which picks TV or radio rows, and the picon support
		/// flag.
		/// </summary>
		private Configuration m_Configuration;
		/// <summary>
		/// The list read in the constructor; every row in m_ListView is built from its TV or radio
		/// channels.
		/// </summary>
		private ChannelList m_ChannelList;
		private bool m_bSortAscending = true;
		private int m_iIndexOfPreviousColumnClicked;
		/// <summary>
		/// Starts empty and is filled only by the Add click. SelectedChannels returns this same
		/// instance, so after Cancel callers see an empty list.
		/// </summary>
		private List<Channel> m_SelectedChannels;
		/// <summary>
		/// The image list is constructed with this container, so disposing the container in Dispose
		/// also disposes the picon images.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private ListView m_ListView;
		private Button m_AddButton;
		private Button m_CancelButton;
		private GroupBox m_GroupBox;
	private Button m_SearchButton;
	private TextBox m_SearchTextBox;
	/// <summary>
	/// -1 means the next search starts at row 0; otherwise it holds the row selected by the
	/// previous search, and the next search begins one row below it.
	/// </summary>
	private int m_iLastMatchingRow = -1;
		/// <summary>
		/// Holds picons at 16x16 pixels in 8-bit colour, as set in InitializeComponent; the image
		/// list scales added images to that size.
		/// </summary>
		private ImageList m_ImageList;

		public AddChannelFromChannelListDialog(Configuration config, string strFilenameOrFolder)
		{
			// Creates every control used below, so it has to run before any other step here.
			InitializeComponent();
		  m_SelectedChannels = new List<Channel>();
			m_Configuration = config;
			// A receiver with no case here, for example NeutrinoHD, leaves m_ChannelList null,
			// and the next line then throws.
			switch (m_Configuration.CurrentReceiver)
      {
        case Receiver.UFS_821:
          m_ChannelList = ChannelListFileIO_UFS821.ReadChannelList(strFilenameOrFolder);
          break;
        case Receiver.UFS_910_RAW:
          m_ChannelList = ChannelListFileIO_UFS910_RAW.ReadChannelList(strFilenameOrFolder);
          break;
        case Receiver.UFS_910_XML:
					m_ChannelList = ChannelListFileIO_UFS910_XML.ReadChannelList(strFilenameOrFolder);
					break;
        case Receiver.Enigma2_V3:
        case Receiver.Enigma2_V4:
          m_ChannelList = ChannelListFileIO_Enigma2.ReadChannelList(strFilenameOrFolder, m_Configuration);
          break;
        case Receiver.UFS_922:
					m_ChannelList = ChannelListFileIO_UFS922.ReadChannelList(strFilenameOrFolder);
          break;
        case Receiver.Titan:
          m_ChannelList = ChannelListFileIO_Titan.ReadChannelList(strFilenameOrFolder);
          break;
			}
			// The list is ordered by index before TV and radio channels are re-indexed, and the
			// rows built later come from the re-indexed channels.
			m_ChannelList.SortChannelsByIndex();
			m_ChannelList.ReIndexTVChannels();
			m_ChannelList.ReIndexRadioChannels();
			// InitControls installs the comparer that the column-click handler casts.
			// InitImageList runs before FillListView, so the small image list is already assigned
			// when rows are added.
			InitControls();
			InitLanguageTexts();
			InitEvents();
			InitImageList();
			// Any channel type other than TV or Radio falls back to the TV channels and TV
			// favorites.
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				FillListView(m_ChannelList.TVChannels, m_ChannelList.TVFavorites);
			}
			else if (m_Configuration.CurrentChannelType == ChannelType.Radio)
			{  
			  FillListView(m_ChannelList.RadioChannels, m_ChannelList.RadioFavorites);
			}
      else
      {
        FillListView(m_ChannelList.TVChannels, m_ChannelList.TVFavorites);
      }
    }

		/// <summary>
		/// Builds the localized column headers for the current receiver and sets the dialog's
		/// button and group texts. Headers are positional: header N labels subitem N of every row.
		/// The count check decides between rebuilding and renaming. On a fresh form the list view
		/// has 0 columns, so the call from the constructor always takes the Clear-and-Add branch.
		/// The rename branch runs only when the count already matches the receiver's layout.
		/// </summary>
		private void InitLanguageTexts()
		{
			if (m_Configuration != null)
			{
				switch (m_Configuration.CurrentReceiver)
				{
					case Receiver.UFS_821:
            // Example: 0 columns is not 17, so all 17 UFS_821 headers are added. A second call
            // would find 17 and only replace the header texts, keeping widths.
            if (m_ListView.Columns.Count != 17)
						{
							m_ListView.Columns.Clear();
							m_ListView.Columns.Add(Properties.Resources.Number);
							m_ListView.Columns.Add(Properties.Resources.Name);
							m_ListView.Columns.Add(Properties.Resources.Encryption);
              m_ListView.Columns.Add(Properties.Resources.Lock);
              m_ListView.Columns.Add(Properties.Resources.Skip);
							m_ListView.Columns.Add(Properties.Resources.Provider);
							m_ListView.Columns.Add(Properties.Resources.Satellite);
							m_ListView.Columns.Add(Properties.Resources.Position);
							m_ListView.Columns.Add(Properties.Resources.Polarization);
							m_ListView.Columns.Add(Properties.Resources.Frequency);
							m_ListView.Columns.Add(Properties.Resources.SymbolRate);
							m_ListView.Columns.Add(Properties.Resources.SID);
							m_ListView.Columns.Add(Properties.Resources.ONID);
							m_ListView.Columns.Add(Properties.Resources.TID);
							m_ListView.Columns.Add(Properties.Resources.VPID);
							m_ListView.Columns.Add(Properties.Resources.APID);
							m_ListView.Columns.Add(Properties.Resources.PCRPID);
						}
            else
            {
							m_ListView.Columns[0].Text = Properties.Resources.Number;
              m_ListView.Columns[1].Text = Properties.Resources.Name;
              m_ListView.Columns[2].Text = Properties.Resources.Encryption;
              m_ListView.Columns[3].Text = Properties.Resources.Lock;
              m_ListView.Columns[4].Text = Properties.Resources.Skip;
              m_ListView.Columns[5].Text = Properties.Resources.Provider;
              m_ListView.Columns[6].Text = Properties.Resources.Satellite;
              m_ListView.Columns[7].Text = Properties.Resources.Position;
              m_ListView.Columns[8].Text = Properties.Resources.Polarization;
              m_ListView.Columns[9].Text = Properties.Resources.Frequency;
              m_ListView.Columns[10].Text = Properties.Resources.SymbolRate;
              m_ListView.Columns[11].Text = Properties.Resources.SID;
              m_ListView.Columns[12].Text = Properties.Resources.ONID;
              m_ListView.Columns[13].Text = Properties.Resources.TID;
              m_ListView.Columns[14].Text = Properties.Resources.VPID;
              m_ListView.Columns[15].Text = Properties.Resources.APID;
              m_ListView.Columns[16].Text = Properties.Resources.PCRPID;
            }
            break;
					case Receiver.UFS_910_XML:
          case Receiver.UFS_910_RAW:
            // The UFS_910, UFS_922 and Titan layouts all have 16 columns. The count alone cannot
            // tell them apart, so with 16 columns already present only the texts are replaced.
            if (m_ListView.Columns.Count != 16)
            {
              m_ListView.Columns.Clear();
              m_ListView.Columns.Add(Properties.Resources.Number);
              m_ListView.Columns.Add(Properties.Resources.Name);
							m_ListView.Columns.Add(Properties.Resources.Encrypted);
							m_ListView.Columns.Add(Properties.Resources.HD);
              m_ListView.Columns.Add(Properties.Resources.Lock);
              m_ListView.Columns.Add(Properties.Resources.Skip);
							m_ListView.Columns.Add(Properties.Resources.Satellite);
              m_ListView.Columns.Add(Properties.Resources.Polarization);
              m_ListView.Columns.Add(Properties.Resources.Frequency);
              m_ListView.Columns.Add(Properties.Resources.SymbolRate);
              m_ListView.Columns.Add(Properties.Resources.SID);
              m_ListView.Columns.Add(Properties.Resources.ONID);
              m_ListView.Columns.Add(Properties.Resources.TID);
              m_ListView.Columns.Add(Properties.Resources.VPID);
              m_ListView.Columns.Add(Properties.Resources.APID);
              m_ListView.Columns.Add(Properties.Resources.PCRPID);
            }
            else
            {
              m_ListView.Columns[0].Text = Properties.Resources.Number;
              m_ListView.Columns[1].Text = Properties.Resources.Name;
              m_ListView.Columns[2].Text = Properties.Resources.Encrypted;
							m_ListView.Columns[3].Text = Properties.Resources.HD;
							m_ListView.Columns[4].Text = Properties.Resources.Lock;
              m_ListView.Columns[5].Text = Properties.Resources.Skip;
              m_ListView.Columns[6].Text = Properties.Resources.Satellite;
              m_ListView.Columns[7].Text = Properties.Resources.Polarization;
              m_ListView.Columns[8].Text = Properties.Resources.Frequency;
              m_ListView.Columns[9].Text = Properties.Resources.SymbolRate;
              m_ListView.Columns[10].Text = Properties.Resources.SID;
              m_ListView.Columns[11].Text = Properties.Resources.ONID;
              m_ListView.Columns[12].Text = Properties.Resources.TID;
              m_ListView.Columns[13].Text = Properties.Resources.VPID;
              m_ListView.Columns[14].Text = Properties.Resources.APID;
              m_ListView.Columns[15].Text = Properties.Resources.PCRPID;
            }
						break;
          case Receiver.Enigma2_V3:
          case Receiver.Enigma2_V4:
            // Enigma2 layout is the widest at 22 columns, adding NoSDT, NoPMT, AC3PID, TPID and
            // ServiceType headers.
            if (m_ListView.Columns.Count != 22)
            {
              m_ListView.Columns.Clear();
              m_ListView.Columns.Add(Properties.Resources.Number);
              m_ListView.Columns.Add(Properties.Resources.Name);
              m_ListView.Columns.Add(Properties.Resources.HD);
              m_ListView.Columns.Add(Properties.Resources.Lock);
              m_ListView.Columns.Add(Properties.Resources.Skip);
              m_ListView.Columns.Add(Properties.Resources.NoSDT);
              m_ListView.Columns.Add(Properties.Resources.NoPMT);
              m_ListView.Columns.Add(Properties.Resources.Provider);
              m_ListView.Columns.Add(Properties.Resources.Satellite);
              m_ListView.Columns.Add(Properties.Resources.Position);
              m_ListView.Columns.Add(Properties.Resources.Polarization);
              m_ListView.Columns.Add(Properties.Resources.Frequency);
              m_ListView.Columns.Add(Properties.Resources.SymbolRate);
              m_ListView.Columns.Add(Properties.Resources.SID);
              m_ListView.Columns.Add(Properties.Resources.ONID);
              m_ListView.Columns.Add(Properties.Resources.TID);
              m_ListView.Columns.Add(Properties.Resources.VPID);
              m_ListView.Columns.Add(Properties.Resources.APID);
              m_ListView.Columns.Add(Properties.Resources.AC3PID);
              m_ListView.Columns.Add(Properties.Resources.TPID);
              m_ListView.Columns.Add(Properties.Resources.PCRPID);
              m_ListView.Columns.Add(Properties.Resources.ServiceType);
            }
            else
            {
              m_ListView.Columns[0].Text = Properties.Resources.Number;
              m_ListView.Columns[1].Text = Properties.Resources.Name;
              m_ListView.Columns[2].Text = Properties.Resources.HD;
              m_ListView.Columns[3].Text = Properties.Resources.Lock;
              m_ListView.Columns[4].Text = Properties.Resources.Skip;
              m_ListView.Columns[5].Text = Properties.Resources.NoSDT;
              m_ListView.Columns[6].Text = Properties.Resources.NoPMT;
              m_ListView.Columns[7].Text = Properties.Resources.Provider;
              m_ListView.Columns[8].Text = Properties.Resources.Satellite;
              m_ListView.Columns[9].Text = Properties.Resources.Position;
              m_ListView.Columns[10].Text = Properties.Resources.Polarization;
              m_ListView.Columns[11].Text = Properties.Resources.Frequency;
              m_ListView.Columns[12].Text = Properties.Resources.SymbolRate;
              m_ListView.Columns[13].Text = Properties.Resources.SID;
              m_ListView.Columns[14].Text = Properties.Resources.ONID;
              m_ListView.Columns[15].Text = Properties.Resources.TID;
              m_ListView.Columns[16].Text = Properties.Resources.VPID;
              m_ListView.Columns[17].Text = Properties.Resources.APID;
              m_ListView.Columns[18].Text = Properties.Resources.AC3PID;
              m_ListView.Columns[19].Text = Properties.Resources.TPID;
              m_ListView.Columns[20].Text = Properties.Resources.PCRPID;
              m_ListView.Columns[21].Text = Properties.Resources.ServiceType;
            }
            break;
          case Receiver.UFS_922:
            if (m_ListView.Columns.Count != 16)
            {
              m_ListView.Columns.Clear();
              m_ListView.Columns.Add(Properties.Resources.Number);
              m_ListView.Columns.Add(Properties.Resources.Name);
              m_ListView.Columns.Add(Properties.Resources.Encrypted);
              m_ListView.Columns.Add(Properties.Resources.Lock);
              m_ListView.Columns.Add(Properties.Resources.Skip);
              m_ListView.Columns.Add(Properties.Resources.Satellite);
              m_ListView.Columns.Add(Properties.Resources.Position);
              m_ListView.Columns.Add(Properties.Resources.Polarization);
              m_ListView.Columns.Add(Properties.Resources.Frequency);
              m_ListView.Columns.Add(Properties.Resources.SymbolRate);
              m_ListView.Columns.Add(Properties.Resources.SID);
              m_ListView.Columns.Add(Properties.Resources.ONID);
              m_ListView.Columns.Add(Properties.Resources.TID);
              m_ListView.Columns.Add(Properties.Resources.VPID);
              m_ListView.Columns.Add(Properties.Resources.APID);
              m_ListView.Columns.Add(Properties.Resources.PCRPID);
            }
            else
            {
              m_ListView.Columns[0].Text = Properties.Resources.Number;
              m_ListView.Columns[1].Text = Properties.Resources.Name;
              m_ListView.Columns[2].Text = Properties.Resources.Encrypted;
              m_ListView.Columns[3].Text = Properties.Resources.Lock;
              m_ListView.Columns[4].Text = Properties.Resources.Skip;
              m_ListView.Columns[5].Text = Properties.Resources.Satellite;
              m_ListView.Columns[6].Text = Properties.Resources.Position;
              m_ListView.Columns[7].Text = Properties.Resources.Polarization;
              m_ListView.Columns[8].Text = Properties.Resources.Frequency;
              m_ListView.Columns[9].Text = Properties.Resources.SymbolRate;
              m_ListView.Columns[10].Text = Properties.Resources.SID;
              m_ListView.Columns[11].Text = Properties.Resources.ONID;
              m_ListView.Columns[12].Text = Properties.Resources.TID;
              m_ListView.Columns[13].Text = Properties.Resources.VPID;
              m_ListView.Columns[14].Text = Properties.Resources.APID;
              m_ListView.Columns[15].Text = Properties.Resources.PCRPID;
            }
            break;
          case Receiver.Titan:
            if (m_ListView.Columns.Count != 16)
            {
              m_ListView.Columns.Clear();
              // Titan puts the Picon header first. In details view the small image of an item is
              // drawn in the first column, so picons line up under this header.
              m_ListView.Columns.Add(Properties.Resources.Picon);
              m_ListView.Columns.Add(Properties.Resources.Number);
              m_ListView.Columns.Add(Properties.Resources.Name);
              m_ListView.Columns.Add(Properties.Resources.Lock);
              m_ListView.Columns.Add(Properties.Resources.Provider);
              m_ListView.Columns.Add(Properties.Resources.Satellite);
              m_ListView.Columns.Add(Properties.Resources.Position);
              m_ListView.Columns.Add(Properties.Resources.Polarization);
              m_ListView.Columns.Add(Properties.Resources.Frequency);
              m_ListView.Columns.Add(Properties.Resources.SymbolRate);
              m_ListView.Columns.Add(Properties.Resources.SID);
              m_ListView.Columns.Add(Properties.Resources.ONID);
              m_ListView.Columns.Add(Properties.Resources.TID);
              m_ListView.Columns.Add(Properties.Resources.VPID);
              m_ListView.Columns.Add(Properties.Resources.APID);
              m_ListView.Columns.Add(Properties.Resources.PCRPID);
            }
            else
            {
              m_ListView.Columns[0].Text = Properties.Resources.Picon;
              m_ListView.Columns[1].Text = Properties.Resources.Number;
              m_ListView.Columns[2].Text = Properties.Resources.Name;
              m_ListView.Columns[3].Text = Properties.Resources.Lock;
              m_ListView.Columns[4].Text = Properties.Resources.Provider;
              m_ListView.Columns[5].Text = Properties.Resources.Satellite;
              m_ListView.Columns[6].Text = Properties.Resources.Position;
              m_ListView.Columns[7].Text = Properties.Resources.Polarization;
              m_ListView.Columns[8].Text = Properties.Resources.Frequency;
              m_ListView.Columns[9].Text = Properties.Resources.SymbolRate;
              m_ListView.Columns[10].Text = Properties.Resources.SID;
              m_ListView.Columns[11].Text = Properties.Resources.ONID;
              m_ListView.Columns[12].Text = Properties.Resources.TID;
              m_ListView.Columns[13].Text = Properties.Resources.VPID;
              m_ListView.Columns[14].Text = Properties.Resources.APID;
              m_ListView.Columns[15].Text = Properties.Resources.PCRPID;
            }
            break;
        }
			}
			// These texts are set for every receiver. A receiver without a case above keeps
			// whatever columns the list view already has.
			this.Text = Properties.Resources.AddChannelFromChannelListDialogTitle;
			m_SearchButton.Text = Properties.Resources.Search;
			m_AddButton.Text = Properties.Resources.Add;
			m_CancelButton.Text = Properties.Resources.Cancel;
			m_GroupBox.Text = Properties.Resources.ChannelsToAdd;
		}

    /// <summary>
    /// With Sorting at None, row order comes only from the comparer. m_ListView_ColumnClick casts
    /// ListViewItemSorter to ListViewItemComparer, so a comparer of that type has to be installed
    /// before any column click.
    /// </summary>
    private void InitControls()
		{
			m_ListView.Sorting = SortOrder.None;
			m_ListView.ListViewItemSorter = new ListViewItemComparer(m_Configuration);
		}

		private void InitEvents()
		{
			m_ListView.ColumnClick += new ColumnClickEventHandler(m_ListView_ColumnClick);
		}

		/// <summary>
		/// Loads every TV and radio picon into m_ImageList and gives it to the list view as its
		/// small-image source. This happens only when the configuration has a channel list and
		/// supports picons.
		/// </summary>
		private void InitImageList()
		{
			if (m_Configuration.ChannelList != null)
			{
				if (m_Configuration.SupportsPicons)
				{
					// Clearing first means a repeated call does not add the same keys twice.
					m_ImageList.Images.Clear();
					foreach (Channel c in m_ChannelList.TVChannels)
					{
            Channel_Titan ct = c as Channel_Titan;
            if (ct.Picon != null)
						{
							// Images are stored under PiconName, so a row can refer to its picon
							// by that key. Channels without a picon add nothing.
							m_ImageList.Images.Add(ct.PiconName, ct.Picon);
						}
					}
					foreach (Channel c in m_ChannelList.RadioChannels)
					{
						Channel_Titan ct = c as Channel_Titan;
						if (ct.Picon != null)
						{
							m_ImageList.Images.Add(ct.PiconName, ct.Picon);
						}
					}
					m_ListView.SmallImageList = m_ImageList;
				}
			}
		}

		/// <summary>
		/// Replaces all rows with one ListViewItem per channel, built by each channel from the
		/// favorites list passed in. Being public, it can be called again to switch the shown list.
		/// </summary>
		public void FillListView(List<Channel> channels, List<Favorite> favs)
		{
      this.Cursor = Cursors.WaitCursor;
      // The sorter is detached during the bulk add, so items are not compared while they are being
      // inserted.
      m_ListView.ListViewItemSorter = null;
      m_ListView.Items.Clear();
      foreach (Channel c in channels)
      {
        ListViewItem lvi = c.ToListViewItem(favs);
        m_ListView.Items.Add(lvi);
      }
      // HeaderSize fits each column to the wider of its header text and its contents.
      m_ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
      // A fresh comparer is installed after filling. m_bSortAscending and
      // m_iIndexOfPreviousColumnClicked are not reset here.
      m_ListView.ListViewItemSorter = new ListViewItemComparer(m_Configuration);
      this.Cursor = Cursors.Default;
		}
	
    /// <summary>
    /// Clicking a new column sorts it ascending, and clicking the same column again flips the
    /// direction. Example: click column 3 and it sorts ascending; click 3 again and it sorts
    /// descending; click 5 and it sorts ascending.
    /// </summary>
    private void m_ListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (e.Column != m_iIndexOfPreviousColumnClicked)
			{
				m_bSortAscending = true;
			}
			else
			{
				m_bSortAscending = !m_bSortAscending;
			}
			((ListViewItemComparer) m_ListView.ListViewItemSorter).CurrentColumn = e.Column;
			((ListViewItemComparer) m_ListView.ListViewItemSorter).SortAscending = m_bSortAscending;
			// Sort reorders the rows with the comparer just updated with the column index and
			// direction.
			m_ListView.Sort();
			// Recorded after sorting, so the next click compares against this column.
			m_iIndexOfPreviousColumnClicked = e.Column;
		}

		/// <summary>
		/// Copies every selected row's channel into m_SelectedChannels, then closes the dialog.
		/// </summary>
		private void m_AddButton_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem lvi in m_ListView.SelectedItems)
			{
				Channel c = lvi.Tag as Channel;
				// A row is skipped without notice if its Tag is not a Channel, or if the channel
				// has no parent transponder or that transponder has no parent satellite.
				if ((c != null)
					&& (c.ParentTransponder != null)
					&& (c.ParentTransponder.ParentSatellite != null))
				{
					m_SelectedChannels.Add(c);
				}		
			}
			// Close ends the modal dialog with the DialogResult.OK set on the button.
			this.Close();
		}

		/// <summary>
		/// The live list, not a copy; it holds the channels accepted by the last Add click.
		/// </summary>
		public List<Channel> SelectedChannels
		{
			get
			{
				return m_SelectedChannels;
			}
		}

		/// <summary>
		/// Finds the next row below the last match whose subitems contain the search text, ignoring
		/// case. It selects that row and scrolls to it, or reports the end of the list or no match.
		/// </summary>
		private void m_SearchButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Only the row selected by the previous search is deselected. Rows the user selected
			// by hand stay selected.
			if (m_iLastMatchingRow != -1)
			{
				m_ListView.Items[m_iLastMatchingRow].Selected = false;
			}
			bool bMatchFound = false;
			// Starts at row 0 when m_iLastMatchingRow is -1, otherwise one row below the last
			// match.
			for (int i = m_iLastMatchingRow+1; i < m_ListView.Items.Count; i++)
			{
				ListViewItem lvi = m_ListView.Items[i];
				foreach (ListViewItem.ListViewSubItem s in lvi.SubItems)
				{
					// Both texts are lowercased, so the comparison ignores case. An empty search
					// text matches every row, because Contains with an empty string returns true,
					// so each press steps one row down.
					string strSearchText = m_SearchTextBox.Text.ToLower();
					string strCurrentText = s.Text.ToLower();
					if (strCurrentText.Contains(strSearchText))
					{
						lvi.Selected = true;
						bMatchFound = true;
						m_iLastMatchingRow = i;
						break;
					}
				}
				// The inner break leaves only the subitem loop; this check also stops the row loop
				// at the first matching row.
				if (bMatchFound)
				{
					break;
				}
			}
			// Example: rows 2 and 7 match. The 1st press selects row 2 and the 2nd selects row 7.
			// The 3rd press deselects row 7, finds nothing, resets to -1 and shows
			// EndOfListReached, so a 4th press starts again at row 0. If nothing ever matched,
			// NoMatch is shown instead.
			if ((m_iLastMatchingRow != -1) && (!bMatchFound))
			{
				m_iLastMatchingRow = -1;
				MessageBox.Show(Properties.Resources.EndOfListReached, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if ((m_iLastMatchingRow == -1) && (!bMatchFound))
			{
				MessageBox.Show(Properties.Resources.NoMatch, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			this.Cursor = Cursors.Default;
			if (bMatchFound)
			{
				// The list view gets focus and scrolls the match into view. Focus then returns to
				// the text box so the query can be edited.
				m_ListView.Focus();
				m_ListView.Items[m_iLastMatchingRow].EnsureVisible();
			}
			m_SearchTextBox.Focus();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, the method is running from finalization, and managed
			// components are not touched.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form disposes its own controls and window handle.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_ListView = new System.Windows.Forms.ListView();
			this.m_AddButton = new System.Windows.Forms.Button();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.m_GroupBox = new System.Windows.Forms.GroupBox();
			this.m_SearchButton = new System.Windows.Forms.Button();
			this.m_SearchTextBox = new System.Windows.Forms.TextBox();
			this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
			this.m_GroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ListView
			// 
			this.m_ListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_ListView.FullRowSelect = true;
			this.m_ListView.HideSelection = false;
			this.m_ListView.Location = new System.Drawing.Point(19, 46);
			this.m_ListView.Name = "m_ListView";
			this.m_ListView.Size = new System.Drawing.Size(476, 337);
			this.m_ListView.TabIndex = 0;
			this.m_ListView.UseCompatibleStateImageBehavior = false;
			this.m_ListView.View = System.Windows.Forms.View.Details;
			// 
			// m_AddButton
			// 
			this.m_AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_AddButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_AddButton.Location = new System.Drawing.Point(34, 439);
			this.m_AddButton.Name = "m_AddButton";
			this.m_AddButton.Size = new System.Drawing.Size(75, 23);
			this.m_AddButton.TabIndex = 1;
			this.m_AddButton.Text = "Add";
			this.m_AddButton.UseVisualStyleBackColor = true;
			this.m_AddButton.Click += new System.EventHandler(this.m_AddButton_Click);
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(132, 439);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
			this.m_CancelButton.TabIndex = 2;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			// 
			// m_GroupBox
			// 
			this.m_GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_GroupBox.Controls.Add(this.m_SearchButton);
			this.m_GroupBox.Controls.Add(this.m_SearchTextBox);
			this.m_GroupBox.Controls.Add(this.m_ListView);
			this.m_GroupBox.Location = new System.Drawing.Point(15, 18);
			this.m_GroupBox.Name = "m_GroupBox";
			this.m_GroupBox.Size = new System.Drawing.Size(520, 409);
			this.m_GroupBox.TabIndex = 3;
			this.m_GroupBox.TabStop = false;
			this.m_GroupBox.Text = "Channels To Add";
			// 
			// m_SearchButton
			// 
			this.m_SearchButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_SearchButton.Location = new System.Drawing.Point(420, 17);
			this.m_SearchButton.Name = "m_SearchButton";
			this.m_SearchButton.Size = new System.Drawing.Size(75, 23);
			this.m_SearchButton.TabIndex = 2;
			this.m_SearchButton.Text = "Search";
			this.m_SearchButton.UseVisualStyleBackColor = true;
			this.m_SearchButton.Click += new System.EventHandler(this.m_SearchButton_Click);
			// 
			// m_SearchTextBox
			// 
			this.m_SearchTextBox.Location = new System.Drawing.Point(19, 19);
			this.m_SearchTextBox.Name = "m_SearchTextBox";
			this.m_SearchTextBox.Size = new System.Drawing.Size(395, 20);
			this.m_SearchTextBox.TabIndex = 1;
			// 
			// m_ImageList
			// 
			this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.m_ImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// AddChannelFromChannelListDialog
			// 
			this.AcceptButton = this.m_AddButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(554, 484);
			this.Controls.Add(this.m_GroupBox);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_AddButton);
			this.Name = "AddChannelFromChannelListDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AddChannelFromChannelListDialog";
			this.m_GroupBox.ResumeLayout(false);
			this.m_GroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
