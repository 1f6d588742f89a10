/*
 * Builds and refreshes the Windows Forms views of a satellite channel list: four list views (TV,
 * radio, transponders, satellites) and a favorites tree, all filled from RefToChannelList.
 * InitControls must run before the tree and fill methods, because it creates the root and folder
 * nodes that FillTree, ClearTree and CreateNewFavorite write into. Renumbering and moving methods
 * change Channel.Index in the model first, then copy those numbers into the first column of the
 * list view items. The list view items, tree nodes and clipboards hold Channel and Favorite
 * objects in their Tag, so the model and the controls share the same objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SatChannelListEditor 
{
	public partial class MainControl : UserControl
	{
		#region Initialize

		// initial creation and initialization of controls
		private void InitControls()
		{
			// make html like root node and folder nodes
			TreeNode tvFavsNode = new TreeNode("TV Favorites");
			// The tree is fixed at three levels: a "Favorites" root, a TV and a Radio folder below
			// it, and favorite and channel nodes below those, which are added later.
			TreeNode radioFavsNode = new TreeNode("Radio Favorites");
			TreeNode rootNode = new TreeNode("Favorites",
										new TreeNode[] { tvFavsNode, radioFavsNode }
										);
			// The images are added in a fixed order, so their positions are 0 closed folder, 1
			// open folder, 2 TV channel and 3 radio channel. Every ImageIndex in this file relies
			// on that order.
			ImageList imageList = new ImageList();
			imageList.Images.Add(global::SatChannelListEditor.Properties.Resources.FolderClosed);
			imageList.Images.Add(global::SatChannelListEditor.Properties.Resources.FolderOpen);
			imageList.Images.Add(global::SatChannelListEditor.Properties.Resources.TVChannel);
			imageList.Images.Add(global::SatChannelListEditor.Properties.Resources.RadioChannel);
			// Pixels in magenta are drawn as transparent, so the resource bitmaps need no alpha
			// channel.
			imageList.TransparentColor = System.Drawing.Color.Magenta;
			m_TreeView.ImageList = imageList;

			// tv faves
			tvFavsNode.Name = "m_TVFavorites";
			tvFavsNode.Text = "TV Favorites";
			tvFavsNode.ImageIndex = 2;
			tvFavsNode.SelectedImageIndex = 2;
			// radio faves
			radioFavsNode.Name = "m_RadioFavorites";
			radioFavsNode.Text = "Radio Favorites";
			radioFavsNode.ImageIndex = 3;
			radioFavsNode.SelectedImageIndex = 3;
			// favs
			rootNode.Name = "m_RootNode";
			rootNode.Text = "Favorites";
			rootNode.ImageIndex = 1;
			rootNode.SelectedImageIndex = 1;

			// Only the root is added to the TreeView; the two folders come in as its children,
			// which the constructor above already attached.
			m_TreeView.Nodes.AddRange(new TreeNode[] { rootNode });
			rootNode.Expand();

			// These fields keep the folder nodes so that later methods can reach them without
			// looking them up by name.
			m_TVFavsRootNode = tvFavsNode;
			m_RadioFavsRootNode = radioFavsNode;
			m_RootNode = rootNode;

			m_ListViewTV.Sorting = SortOrder.None;
			// The comparer starts with no configuration, because FillListView swaps in one built
			// from m_Configuration once data is loaded.
			m_ListViewTV.ListViewItemSorter = new ListViewItemComparer(null);

			m_ListViewRadio.Sorting = SortOrder.None;
			m_ListViewRadio.ListViewItemSorter = new ListViewItemComparer(null);

			m_ListViewTransponders.Sorting = SortOrder.None;
			m_ListViewTransponders.ListViewItemSorter = new ListViewItemComparer(null);

			m_ListViewSatellites.Sorting = SortOrder.None;
			m_ListViewSatellites.ListViewItemSorter = new ListViewItemComparer(null);
		}

		/// <summary>
		/// Wires every handler exactly once. TV and radio share one KeyDown handler, while
		/// transponders and satellites each get their own. All four list views share one
		/// ColumnClick and one DoubleClick handler. Only TV, radio and the tree take part in drag
		/// and drop.
		/// </summary>
		private void InitEvents()
		{
			// event when language setting in configuration changes
			SatChannelListEditor.Configuration.LanguageSettingChanged += new EventHandler(Configuration_LanguageSettingChanged);
			SatChannelListEditor.Configuration.ReceiverSelectedChanged += new EventHandler(Configuration_ReceiverSelectedChanged);

			m_ListViewTV.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
			m_ListViewTV.KeyDown += new KeyEventHandler(ListViewTVRadio_KeyDown);
			m_ListViewTV.DoubleClick += new EventHandler(ListView_DoubleClick);

			m_ListViewRadio.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
			m_ListViewRadio.KeyDown += new KeyEventHandler(ListViewTVRadio_KeyDown);
			m_ListViewRadio.DoubleClick += new EventHandler(ListView_DoubleClick);

			m_ListViewTransponders.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
			m_ListViewTransponders.KeyDown += new KeyEventHandler(m_ListViewTransponders_KeyDown);
			m_ListViewTransponders.DoubleClick += new EventHandler(ListView_DoubleClick);
			
			m_ListViewSatellites.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
			m_ListViewSatellites.KeyDown += new KeyEventHandler(m_ListViewSatellites_KeyDown);
			m_ListViewSatellites.DoubleClick += new EventHandler(ListView_DoubleClick);

			m_TVRadioListViewContextMenuStrip.Opening += new CancelEventHandler(m_TVRadioListViewContextMenuStrip_Opening);
			m_TVRadioListViewContextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(m_TVRadioListViewContextMenuStrip_Closed);
			m_TranspondersListViewContextMenuStrip.Opening += new CancelEventHandler(m_TranspondersListViewContextMenuStrip_Opening);
			m_SatellitesListViewContextMenuStrip.Opening += new CancelEventHandler(m_SatellitesListViewContextMenuStrip_Opening);

			m_TreeView.AfterExpand += new TreeViewEventHandler(m_TreeView_AfterExpandCollapse);
			m_TreeView.AfterCollapse += new TreeViewEventHandler(m_TreeView_AfterExpandCollapse);
			m_TreeView.MouseDown += new MouseEventHandler(m_TreeView_MouseDown);
			m_TreeView.DoubleClick += new EventHandler(m_TreeView_DoubleClick);
			m_TreeView.AfterLabelEdit += new NodeLabelEditEventHandler(m_TreeView_AfterLabelEdit);
			m_TreeView.KeyDown += new KeyEventHandler(m_TreeView_KeyDown);
			m_TreeView.KeyUp += new KeyEventHandler(m_TreeView_KeyUp);

			m_TreeViewContextMenuStrip.Opening += new CancelEventHandler(m_TreeViewContextMenuStrip_Opening);
			m_TreeViewContextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(m_TreeViewContextMenuStrip_Closed);

			// ChannelsDeleted is raised by DeleteSelectedChannels through OnChannelsDeleted, so
			// deletions reach MainControl_ChannelsDeleted through this subscription.
			ChannelsDeleted += new EventHandler(MainControl_ChannelsDeleted);
			m_TabControl.SelectedIndexChanged += new EventHandler(m_TabControl_SelectedIndexChanged);

			m_ListViewTV.ItemDrag += new ItemDragEventHandler(ListView_ItemDrag);
			m_ListViewTV.DragDrop += new DragEventHandler(ListView_DragDrop);
			m_ListViewTV.DragOver += new DragEventHandler(ListView_DragOver);

			m_ListViewRadio.ItemDrag += new ItemDragEventHandler(ListView_ItemDrag);
			m_ListViewRadio.DragDrop += new DragEventHandler(ListView_DragDrop);
			m_ListViewRadio.DragOver += new DragEventHandler(ListView_DragOver);

			m_TreeView.ItemDrag += new ItemDragEventHandler(m_TreeView_ItemDrag);
			m_TreeView.DragDrop += new DragEventHandler(m_TreeView_DragDrop);
			m_TreeView.DragOver += new DragEventHandler(m_TreeView_DragOver);
		}

		private void InitControlsEnabledState()
		{
			// Exporting picons is offered only when the configuration reports picon support.
			m_TreeViewExportPiconsToolStripMenuItem.Enabled = m_Configuration.SupportsPicons;
		}

		/// <summary>
		/// Rebuilds the shared picon image list from every TV and radio channel, keyed by picon
		/// name. With no channel list loaded, or no picon support, the image list and the list
		/// views' SmallImageList are left as they are.
		/// </summary>
		public void InitImageList()
		{
			if (m_Configuration.ChannelList == null)
			{
				return;
			}

			if (m_Configuration.SupportsPicons)
			{
				m_ImageList.Images.Clear();
				foreach (var chan in m_Configuration.ChannelList.TVChannels)
				{
					// assume Titan
					Channel_Titan chanT = chan as Channel_Titan;
					// ContainsKey keeps one image per picon name. For example, if three channels
					// share picon name "a", only the first channel's bitmap is stored under "a".
					// Channels without a picon add nothing.
					if ((chanT.Picon != null) && !m_ImageList.Images.ContainsKey(chanT.PiconName))
					{
						m_ImageList.Images.Add(chanT.PiconName, chanT.Picon);
					}
				}
				foreach (var chan in m_Configuration.ChannelList.RadioChannels)
				{
					// assume Titan
					Channel_Titan chanT = chan as Channel_Titan;
					if ((chanT.Picon != null) && !m_ImageList.Images.ContainsKey(chanT.PiconName))
					{
						m_ImageList.Images.Add(chanT.PiconName, chanT.Picon);
					}
				}

				// Both channel list views point at the same image list, so a single rebuild serves
				// TV and radio.
				m_ListViewTV.SmallImageList = m_ImageList;
				m_ListViewRadio.SmallImageList = m_ImageList;
			}
		}
		#endregion Initialize


		#region Public functions

		public void SelectTabPage(int iIndex)
		{
			m_TabControl.SelectedIndex = iIndex;
		}

		/// <summary>
		/// Appends a row with the current local time and the message to the log list. When asked,
		/// it first switches to the log tab.
		/// </summary>
		public void PostLogMessage(string strMessage, bool bSwitchToLogWindow)
		{
			if (bSwitchToLogWindow)
			{
				m_TabControl.SelectedTab = m_TabPageLogs;
			}
			string strTime = System.DateTime.Now.ToLongTimeString();
			ListViewItem item = new ListViewItem(new string[] { strTime, strMessage });
			m_ListViewLogMessages.Items.Add(item);

			// Scrolls the new row into view, so the latest message stays visible as the log grows.
			item.EnsureVisible();

			// Columns are resized to their header text, not to the content.
			m_ListViewLogMessages.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		/// <summary>
		/// Rebuilds all four list views from RefToChannelList under a wait cursor. The picon images
		/// are refreshed first, before any channel item is built.
		/// </summary>
		public void FillListView()
		{
			this.Cursor = Cursors.WaitCursor;

			InitImageList();

			m_ListViewTV.BeginUpdate();
			// The sorter is taken off before Items.Clear and the adds, so the list view does not
			// re-sort for each added item. Once the fill is done, a comparer built from
			// m_Configuration is put back.
			m_ListViewTV.ListViewItemSorter = null;
			m_ListViewTV.Items.Clear();
			foreach (Channel chan in RefToChannelList.TVChannels)
			{
				// The favorites list is passed in so each item can be built with the favorites
				// that channel belongs to.
				ListViewItem item = chan.ToListViewItem(RefToChannelList.TVFavorites);
				m_ListViewTV.Items.Add(item);
			}
			m_ListViewTV.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			m_ListViewTV.EndUpdate();
			// The comparer is set only after EndUpdate. In the two-argument FillListView and in
			// the three other lists below, the same null, fill, set order repeats.
			m_ListViewTV.ListViewItemSorter = new ListViewItemComparer(m_Configuration);


			m_ListViewRadio.BeginUpdate();
			m_ListViewRadio.ListViewItemSorter = null;
			m_ListViewRadio.Items.Clear();
			foreach (Channel chan in RefToChannelList.RadioChannels)
			{
				ListViewItem item = chan.ToListViewItem(RefToChannelList.RadioFavorites);
				m_ListViewRadio.Items.Add(item);
			}
			m_ListViewRadio.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			m_ListViewRadio.EndUpdate();
			m_ListViewRadio.ListViewItemSorter = new ListViewItemComparer(m_Configuration);


			m_ListViewTransponders.BeginUpdate();
			m_ListViewTransponders.ListViewItemSorter = null;
			m_ListViewTransponders.Items.Clear();
			foreach (Transponder trans in RefToChannelList.Transponders)
			{
				ListViewItem item = trans.ToListViewItem();
				m_ListViewTransponders.Items.Add(item);
			}
			m_ListViewTransponders.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			m_ListViewTransponders.EndUpdate();
			m_ListViewTransponders.ListViewItemSorter = new ListViewItemComparer(m_Configuration);


			m_ListViewSatellites.BeginUpdate();
			m_ListViewSatellites.ListViewItemSorter = null;
			m_ListViewSatellites.Items.Clear();
			foreach (Satellite sat in RefToChannelList.Satellites)
			{
				ListViewItem item = sat.ToListViewItem();
				m_ListViewSatellites.Items.Add(item);
			}
			m_ListViewSatellites.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			m_ListViewSatellites.EndUpdate();
			m_ListViewSatellites.ListViewItemSorter = new ListViewItemComparer(m_Configuration);

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Refills only the TV or radio list view from a given channel list. It is used after
		/// reordering, when only one list changed. Any type other than TV is treated as radio.
		/// </summary>
		public void FillListView(List<Channel> channels, ChannelType type)
		{
			this.Cursor = Cursors.WaitCursor;
			ListView lv = null;
			List<Favorite> faves;
			if (type == ChannelType.TV)
			{
				lv = m_ListViewTV;
				faves = RefToChannelList.TVFavorites;
			}
			else
			{
				lv = m_ListViewRadio;
				faves = RefToChannelList.RadioFavorites;
			}

			lv.BeginUpdate();
			lv.ListViewItemSorter = null;
			lv.Items.Clear();
			foreach (Channel chan in channels)
			{
				ListViewItem item = chan.ToListViewItem(faves);
				lv.Items.Add(item);
			}
			lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			lv.EndUpdate();
			lv.ListViewItemSorter = new ListViewItemComparer(m_Configuration);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Empties the four list views only. The model and the favorites tree stay as they are, and
		/// the sorters stay installed.
		/// </summary>
		public void ClearListView()
		{
			m_ListViewTV.BeginUpdate();
			m_ListViewTV.Items.Clear();
			m_ListViewTV.EndUpdate();

			m_ListViewRadio.BeginUpdate();
			m_ListViewRadio.Items.Clear();
			m_ListViewRadio.EndUpdate();

			m_ListViewTransponders.BeginUpdate();
			m_ListViewTransponders.Items.Clear();
			m_ListViewTransponders.EndUpdate();

			m_ListViewSatellites.BeginUpdate();
			m_ListViewSatellites.Items.Clear();
			m_ListViewSatellites.EndUpdate();
		}

		/// <summary>
		/// Appends one item to the TV list view when the type is TV, and to the radio list view
		/// otherwise. Each item is built with the matching favorites list. The model is not
		/// touched, so the caller adds the channel to RefToChannelList separately.
		/// </summary>
		public void AddChannelToListView(Channel chan, ChannelType type)
		{
			if (type == ChannelType.TV)
			{
				ListViewItem item = chan.ToListViewItem(RefToChannelList.TVFavorites);
				m_ListViewTV.Items.Add(item);
			}
			else
			{
				ListViewItem item = chan.ToListViewItem(RefToChannelList.RadioFavorites);
				m_ListViewRadio.Items.Add(item);
			}
		}

		public void AddTransponderToListView(Transponder trans)
		{
			ListViewItem item = trans.ToListViewItem();
			m_ListViewTransponders.Items.Add(item);
		}

		public void AddSatelliteToListView(Satellite sat)
		{
			ListViewItem item = sat.ToListViewItem();
			m_ListViewSatellites.Items.Add(item);
		}

		#endregion Public functions


		#region Selection/Reindex

		/// <summary>
		/// Removes the selected rows of the TV or radio list view from both the view and the model.
		/// The list is chosen by m_Configuration.CurrentChannelType, not by the visible tab.
		/// </summary>
		private void DeleteSelectedChannels()
		{
			this.Cursor = Cursors.WaitCursor;
			ListView lv = null;
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				lv = m_ListViewTV;
			}
			else
			{
				lv = m_ListViewRadio;
			}

			Channel chan;
			foreach (ListViewItem item in lv.SelectedItems)
			{
				chan = item.Tag as Channel;
				// Rows whose Tag is not a Channel are still removed from the view; only the model
				// removal is skipped for them.
				if (chan != null)
				{
					if (m_Configuration.CurrentChannelType == ChannelType.TV)
					{
						RefToChannelList.TVChannels.Remove(chan);
					}
					else
					{
						RefToChannelList.RadioChannels.Remove(chan);
					}
				}

				lv.Items.Remove(item);
			}

			// Raising ChannelsDeleted after the loop lets its handler react once for the whole
			// batch.
			OnChannelsDeleted(new EventArgs());
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Picks the TV or radio list from the current channel type and renumbers it from the list
		/// view order.
		/// </summary>
		private void ReIndexChannelsAccordingToListView()
		{
			Cursor.Current = Cursors.WaitCursor;
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				ReIndexChannelsAccordingToListView(ChannelType.TV);
			}
			else
			{
				ReIndexChannelsAccordingToListView(ChannelType.Radio);
			}
			Cursor.Current = Cursors.Default;
		}
	
		/// <summary>
		/// Gives each channel its 1-based position in the list view as its Index. For example, rows
		/// showing channels A, C, B get indices 1, 2 and 3 in that order. The first column is
		/// rewritten only when UpdateIndexColumnOnReindex is set, but the model Index is always
		/// set.
		/// </summary>
		private void ReIndexChannelsAccordingToListView(ChannelType type)
		{
			ListView lv = null;
			if (type == ChannelType.TV)
			{
				lv = m_ListViewTV;
			}
			else
			{
				lv = m_ListViewRadio;
			}

			// The loop counter runs from 1 so it can be used directly as the channel number, while
			// lv.Items is read at i - 1.
			for (int i = 1; i <= lv.Items.Count; i++)
			{
				ListViewItem item = lv.Items[i - 1];
				if (m_Configuration.UpdateIndexColumnOnReindex)
				{
					item.Text = i.ToString(); // update all indexes in GUI
				}
				Channel chan = item.Tag as Channel;
				if (chan != null)
				{
					chan.Index = i;
				}
			}
		}

		/// <summary>
		/// Picks the TV or radio list from the current channel type and renumbers it from the order
		/// of the channel list.
		/// </summary>
		private void ReIndexChannelsAccordingToChannelList()
		{
			Cursor.Current = Cursors.WaitCursor;
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				ReIndexChannelsAccordingToChannelList(ChannelType.TV);
			}
			else
			{
				ReIndexChannelsAccordingToChannelList(ChannelType.Radio);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Unlike the list view variant, this takes its order from the model. It sorts by Index,
		/// lets the channel list renumber the chosen type, then copies each channel's new Index
		/// into its row's first column when UpdateIndexColumnOnReindex is set. The rows are not
		/// re-sorted here.
		/// </summary>
		internal void ReIndexChannelsAccordingToChannelList(ChannelType type)
		{
			RefToChannelList.SortChannelsByIndex();
			if (type == ChannelType.TV)
			{
				RefToChannelList.ReIndexTVChannels();
			}
			else
			{
				RefToChannelList.ReIndexRadioChannels();
			}


			ListView lv = null;
			if (type == ChannelType.TV)
			{
				lv = m_ListViewTV;
			}
			else
			{
				lv = m_ListViewRadio;
			}

			if (m_Configuration.UpdateIndexColumnOnReindex)
			{
				for (int iLVIndex = 0; iLVIndex < lv.Items.Count; iLVIndex++)
				{
					ListViewItem item = lv.Items[iLVIndex];
					Channel chan = item.Tag as Channel;
					if (chan != null)
					{
						item.Text = chan.Index.ToString(); // update all indexes in GUI
					}
				}
			}
		}

		/// <summary>
		/// Moves one channel from position iOldChannelIndex to iNewChannelIndex and shifts the
		/// channels in between by one. It then rewrites every row's first column and re-sorts the
		/// list view. If the old and new positions are equal, only the channel's Index is set and
		/// the view is left as is.
		/// </summary>
		private void MoveSelectedChannel(Channel channel, int iOldChannelIndex, int iNewChannelIndex)
		{
			// The moved channel gets its new number first, so the loops below can tell it apart by
			// reference from the channel that already had that number.
			channel.Index = iNewChannelIndex;

			List<Channel> channels;
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				channels = RefToChannelList.TVChannels;
			}
			else
			{
				channels = RefToChannelList.RadioChannels;
			}

			// reedit indices
			if (iNewChannelIndex > iOldChannelIndex) // move down
			{
				// Moving down, for example from 2 to 5: channels numbered 2, 3 and 4 become 1, 2
				// and 3 lower than before, that is 1 each. The other channel numbered 5 becomes 4,
				// and the moved one stays at 5. Channels below 2 or above 5 keep their numbers.
				foreach (Channel chan in channels)
				{
					if (chan.Index < iOldChannelIndex) // dont care
					{
					}
					else if ((chan.Index >= iOldChannelIndex) && (chan.Index < iNewChannelIndex)) // move up
					{
						chan.Index -= 1;
					}
					else if (chan.Index == iNewChannelIndex)
					{
						if (chan != channel)
						{
							chan.Index -= 1;
						}
					}
				}
			}
			else if (iNewChannelIndex < iOldChannelIndex) // move up
			{
				// Moving up, for example from 5 to 2: the other channel numbered 2 becomes 3, and
				// channels numbered 3 to 5 each go up by 1. The moved channel, now numbered 2, is
				// skipped by the reference check, so the numbers stay without gaps.
				foreach (Channel chan in channels)
				{
					if (chan.Index < iNewChannelIndex) // dont care
					{
					}
					else if (chan.Index == iNewChannelIndex)
					{
						if (chan != channel)
						{
							chan.Index += 1;
						}
					}
					else if ((chan.Index > iNewChannelIndex) && (chan.Index <= iOldChannelIndex)) // move down
					{
						chan.Index += 1;
					}
				}
			}
			else // none
			{
				return;
			}


			// update the indexes in the list view and resort it
			ListView lv = null;
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				lv = m_ListViewTV;
			}
			else
			{
				lv = m_ListViewRadio;
			}

			Channel chanItem;
			foreach (ListViewItem item in lv.Items)
			{
				chanItem = item.Tag as Channel;
				if (chanItem != null)
				{
					item.Text = chanItem.Index.ToString(); // update all indexes in GUI
				}
			}
			// Sort uses the installed ListViewItemComparer, which puts the rows in their new order
			// based on the rewritten values.
			lv.Sort();
		}

		/// <summary>
		/// Moves a group of channels so they occupy consecutive numbers starting at the 1-based
		/// position iNewChannelIndex, keeping their order within the list. An empty list does
		/// nothing. The model is changed in place, and the matching list view is then rebuilt from
		/// it.
		/// </summary>
		private void MoveSelectedChannels(List<Channel> channels, int iNewChannelIndex)
		{
			if (channels.Count < 1)
			{
				return;
			}

			// Sorting first lets the list positions match the index order before the channels are
			// removed.
			RefToChannelList.SortChannelsByIndex();

			// remove channels to be (re-)inserted
			foreach (Channel chan in channels)
			{
				if (m_Configuration.CurrentChannelType == ChannelType.TV)
				{
					RefToChannelList.TVChannels.Remove(chan);
				}
				else
				{
					RefToChannelList.RadioChannels.Remove(chan);
				}
			}

			// The moved channels are taken out and the rest are re-sorted and renumbered. This
			// closes the gaps they left, before a window is opened at the target position.
			RefToChannelList.SortChannelsByIndex();

			// move channels up
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				RefToChannelList.ReIndexTVChannels();
			}
			else
			{
				RefToChannelList.ReIndexRadioChannels();
			}


			// shift indizies in channels that are moved down
			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				// Starting at list position iNewChannelIndex - 1, every remaining channel is
				// pushed up by channels.Count. For example, with 8 remaining channels and 2 to
				// insert at 3, positions 2 to 7 get numbers 5 to 10, which leaves 3 and 4 free.
				for (int i = (iNewChannelIndex - 1); i < RefToChannelList.TVChannels.Count; i++)
				{
					RefToChannelList.TVChannels[i].Index = i + 1 + channels.Count;
				}
			}
			else
			{
				for (int i = (iNewChannelIndex - 1); i < RefToChannelList.RadioChannels.Count; i++)
				{
					RefToChannelList.RadioChannels[i].Index = i + 1 + channels.Count;
				}
			}

			// reinsert channels
			for (int i = 0; i < channels.Count; i++)
			{
				// The moved channels fill the free numbers in their list order, here 3 and 4. They
				// are appended at the end of the model list, so the list is in index order only
				// after sorting.
				channels[i].Index = iNewChannelIndex + i;
				if (m_Configuration.CurrentChannelType == ChannelType.TV)
				{
					RefToChannelList.TVChannels.Add(channels[i]);
				}
				else
				{
					RefToChannelList.RadioChannels.Add(channels[i]);
				}
			}

			if (m_Configuration.CurrentChannelType == ChannelType.TV)
			{
				// FillListView puts the sorter back once it has filled the view, so the rows come
				// out ordered by the comparer rather than by the model list.
				FillListView(RefToChannelList.TVChannels, ChannelType.TV);
			}
			else
			{
				FillListView(RefToChannelList.RadioChannels, ChannelType.Radio);
			}
		}

		#endregion Selection/Reindex


		#region Channel Tree view

		/// <summary>
		/// Rebuilds the folder for one channel type from the given favorites, putting a colored
		/// node per favorite and a channel node under it. The other type's folder is left alone.
		/// Each channel gets a ChannelNameChanged subscription, so c_ChannelNameChanged can react
		/// to renames.
		/// </summary>
		public void FillTree(List<Favorite> favorites, ChannelType chanType)
		{
			m_TreeView.BeginUpdate();
			if (m_TVFavsRootNode != null && chanType == ChannelType.TV)
			{
				m_TVFavsRootNode.Nodes.Clear();
			}
			if (m_RadioFavsRootNode != null && chanType == ChannelType.Radio)
			{
				m_RadioFavsRootNode.Nodes.Clear();
			}

			if (chanType == ChannelType.TV)
			{
				if (m_TVFavsRootNode != null)
				{
					foreach (Favorite fav in favorites)
					{
						// skip non-visible favorites
						if (fav is Favorite_UFS910)
						{
							if ((fav as Favorite_UFS910).Invisible == true)
							{
								continue;
							}
						}
						TreeNode favNode = new TreeNode(fav.Name);
						favNode.Tag = fav;
						favNode.BackColor = fav.Color;
						m_TVFavsRootNode.Nodes.Add(favNode);

						foreach (Channel chan in fav.Channels)
						{
							TreeNode chanNode = new TreeNode(chan.DisplayName);
							chanNode.Tag = chan;
							// Image 2 is the TV icon from InitControls; radio channels use 3
							// below.
							chanNode.ImageIndex = 2;
							chanNode.SelectedImageIndex = 2;

							chan.ChannelNameChanged += new EventHandler(c_ChannelNameChanged);
							favNode.Nodes.Add(chanNode);
						}
					}
				}
			}
			else if (chanType == ChannelType.Radio)
			{
				if (m_RadioFavsRootNode != null)
				{
					foreach (Favorite fav in favorites)
					{
						// skip non-visible favorites
						if (fav is Favorite_UFS910)
						{
							if ((fav as Favorite_UFS910).Invisible == true)
							{
								continue;
							}
						}
						TreeNode favNode = new TreeNode(fav.Name);
						favNode.Tag = fav;
						favNode.BackColor = fav.Color;
						m_RadioFavsRootNode.Nodes.Add(favNode);

						foreach (Channel chan in fav.Channels)
						{
							TreeNode chanNode = new TreeNode(chan.DisplayName);
							chanNode.Tag = chan;
							chanNode.ImageIndex = 3;
							chanNode.SelectedImageIndex = 3;

							chan.ChannelNameChanged += new EventHandler(c_ChannelNameChanged);
							favNode.Nodes.Add(chanNode);
						}
					}
				}
			}

			// The folder that was rebuilt is expanded, so the new favorites show right away.
			if (m_TVFavsRootNode != null && chanType == ChannelType.TV)
			{
				m_TVFavsRootNode.Expand();
			}
			if (m_RadioFavsRootNode != null && chanType == ChannelType.Radio)
			{
				m_RadioFavsRootNode.Expand();
			}

			m_TreeView.EndUpdate();
		}

		/// <summary>
		/// Empties both folders but keeps the root and folder nodes, so FillTree can refill them
		/// later.
		/// </summary>
		public void ClearTree()
		{
			m_TreeView.BeginUpdate();
			if (m_TVFavsRootNode != null)
			{
				m_TVFavsRootNode.Nodes.Clear();
			}
			if (m_RadioFavsRootNode != null)
			{
				m_RadioFavsRootNode.Nodes.Clear();
			}
			m_TreeView.EndUpdate();
		}

		/// <summary>
		/// Adds an empty favorite to the model and a node for it to the tree, and returns the node.
		/// It returns null, having added nothing, when no channel list is loaded or when the
		/// current receiver is a UFS910 variant, UFS_922 or any receiver not listed.
		/// </summary>
		private TreeNode CreateNewFavorite(ChannelType chanType)
		{
			if (RefToChannelList == null)
			{
				return null;
			}

			string strNewFav = "fav";
			TreeNode newTreeNode = null;
			Favorite fav = null;
			if (chanType == ChannelType.TV)
			{
				int i = 1;
				bool isHit = false;
				// Finds the lowest free name of the form "fav" plus a number. Each match bumps the
				// number, and the scan repeats until a full pass finds no match. For example, with
				// "fav2" and "fav1" in that order, the first pass moves to 2 and misses "fav2",
				// which comes before it. The second pass moves past 2 to 3, and the third finds
				// nothing, so the result is "fav3".
				do
				{
					isHit = false;
					foreach (Favorite fav2 in RefToChannelList.TVFavorites)
					{
						if (fav2.Name == strNewFav + i.ToString())
						{
							isHit = true;
							i++;
						}
					}
				} while (isHit);

				strNewFav += i.ToString();
				newTreeNode = new TreeNode(strNewFav);
				switch (m_Configuration.CurrentReceiver)
				{
					case Receiver.UFS_821:
						fav = new Favorite(ChannelType.TV, strNewFav);
						break;
					case Receiver.UFS_910_RAW:
					case Receiver.UFS_910_XML:
						// UFS910 fixed version (not selectable)
						return null;
					case Receiver.Enigma2_V3:
					case Receiver.Enigma2_V4:
						fav = new Favorite(ChannelType.TV, strNewFav);
						break;
					case Receiver.UFS_922:
						return null;
					case Receiver.Titan:
						fav = new Favorite(ChannelType.TV, strNewFav);
						break;
					case Receiver.NeutrinoHD:
						fav = new Favorite(ChannelType.TV, strNewFav);
						break;
					default:
						return null;
				}
				// The node's Tag holds the same Favorite object that is added to the model, so
				// later edits made through the node reach the model directly.
				newTreeNode.Tag = fav;

				m_TVFavsRootNode.Nodes.Add(newTreeNode);
				RefToChannelList.TVFavorites.Add(fav);
			}
			else if (chanType == ChannelType.Radio)
			{
				// Same naming search as for TV, run against the radio favorites.
				int i = 1;
				bool isHit = false;
				do
				{
					isHit = false;
					foreach (Favorite fav2 in RefToChannelList.RadioFavorites)
					{
						if (fav2.Name == strNewFav + i.ToString())
						{
							isHit = true;
							i++;
						}
					}
				} while (isHit);

				strNewFav += i.ToString();
				newTreeNode = new TreeNode(strNewFav);
				switch (m_Configuration.CurrentReceiver)
				{
					case Receiver.UFS_821:
						fav = new Favorite(ChannelType.Radio, strNewFav);
						break;
					case Receiver.UFS_910_RAW:
					case Receiver.UFS_910_XML:
						// UFS910 fixed version (not selectable)
						return null;
					case Receiver.Enigma2_V3:
					case Receiver.Enigma2_V4:
						fav = new Favorite(ChannelType.Radio, strNewFav);
						break;
					case Receiver.UFS_922:
						return null;
					case Receiver.Titan:
						fav = new Favorite(ChannelType.Radio, strNewFav);
						break;
					case Receiver.NeutrinoHD:
						fav = new Favorite(ChannelType.Radio, strNewFav);
						break;
					default:
						return null;
				}
				newTreeNode.Tag = fav;
				m_RadioFavsRootNode.Nodes.Add(newTreeNode);
				RefToChannelList.RadioFavorites.Add(fav);
			}
			return newTreeNode;
		}

		// for internal use only!
		private void AddChannelToFavorite(ChannelType chanType, TreeNode favNode, Channel chan)
		{
			TreeNode channelNode = new TreeNode(chan.DisplayName);
			channelNode.Tag = chan;
			chan.ChannelNameChanged += new EventHandler(c_ChannelNameChanged);

			Favorite fav = favNode.Tag as Favorite;

			bool bInserted;
			int i;
			switch (chanType)
			{
				case ChannelType.TV:
					channelNode.ImageIndex = 2;
					channelNode.SelectedImageIndex = 2;
					if (fav != null)
					{
						if (!fav.Channels.Contains(chan))
						{
							bInserted = false;
							// for UFS910 channels should be sorted
							if (m_Configuration.CurrentReceiver == Receiver.UFS_910_RAW || m_Configuration.CurrentReceiver == Receiver.UFS_910_XML)
							{
								for (i = 0; i < fav.Channels.Count; i++)
								{
									if (fav.Channels[i].Index > chan.Index)
									{
										fav.Channels.Insert(i, chan);
										bInserted = true;
										break;
									}
								}
							}
							if (!bInserted)
							{
								fav.Channels.Add(chan);
							}

							// same procedure for tree nodes
							bInserted = false;
							// for UFS910 channels should be sorted
							if (m_Configuration.CurrentReceiver == Receiver.UFS_910_RAW || m_Configuration.CurrentReceiver == Receiver.UFS_910_XML)
							{
								for (i = 0; i < favNode.Nodes.Count; i++)
								{
									Channel compareChan = favNode.Nodes[i].Tag as Channel;
									if (compareChan.Index > chan.Index)
									{
										favNode.Nodes.Insert(i, channelNode);
										bInserted = true;
										break;
									}
								}
							}
							if (!bInserted)
							{
								favNode.Nodes.Add(channelNode);
							}
						}
					}

					Cursor.Current = Cursors.WaitCursor;
					// The item is rebuilt against all TV favorites, so its favorite markers
					// reflect the new membership.
					chan.UpdateChannelListViewItem(RefToChannelList.TVFavorites);
					Cursor.Current = Cursors.Default;
					break;
				case ChannelType.Radio:
					channelNode.ImageIndex = 3;
					channelNode.SelectedImageIndex = 3;
					if (fav != null)
					{
						if (!fav.Channels.Contains(chan))
						{
							bInserted = false;
							// for UFS910 channels should be sorted
							if (m_Configuration.CurrentReceiver == Receiver.UFS_910_RAW || m_Configuration.CurrentReceiver == Receiver.UFS_910_XML)
							{
								for (i = 0; i < fav.Channels.Count; i++)
								{
									if (fav.Channels[i].Index > chan.Index)
									{
										fav.Channels.Insert(i, chan);
										bInserted = true;
										break;
									}
								}
							}
							if (!bInserted)
							{
								fav.Channels.Add(chan);
							}

							// same procedure for tree nodes
							bInserted = false;
							// for UFS910 channels should be sorted
							if (m_Configuration.CurrentReceiver == Receiver.UFS_910_RAW || m_Configuration.CurrentReceiver == Receiver.UFS_910_XML)
							{
								for (i = 0; i < favNode.Nodes.Count; i++)
								{
									Channel compareChan = favNode.Nodes[i].Tag as Channel;
									if (compareChan.Index > chan.Index)
									{
										favNode.Nodes.Insert(i, channelNode);
										bInserted = true;
										break;
									}
								}
							}
							if (!bInserted)
							{
								favNode.Nodes.Add(channelNode);
							}
						}
					}

					Cursor.Current = Cursors.WaitCursor;
					chan.UpdateChannelListViewItem(RefToChannelList.RadioFavorites);
					Cursor.Current = Cursors.Default;
					break;
			}
			// For these receivers, every list view item of the favorite's channels is also updated
			// through Channel.UpdateListViewItemsOfFavorite, beyond the single channel refreshed
			// above.
			if (m_Configuration.CurrentReceiver == Receiver.Enigma2_V3
				|| m_Configuration.CurrentReceiver == Receiver.Enigma2_V4
				|| m_Configuration.CurrentReceiver == Receiver.Titan
				|| m_Configuration.CurrentReceiver == Receiver.NeutrinoHD)
			{
				Channel.UpdateListViewItemsOfFavorite(m_Configuration, chanType, fav, true);
			}
		}

		/// <summary>
		/// Replaces the TV or radio clipboard with the selected rows of the visible tab. It stores
		/// what Channel.Copy returns, not the listed objects. On any other tab it returns before
		/// clearing, so both clipboards keep their contents.
		/// </summary>
		private void PutChannelsOnClipboard()
		{
			ListView lv = null;
			List<Channel> clipboard = null;
			if (m_TabControl.SelectedTab == m_TabPageTV)
			{
				clipboard = m_TVClipboard;
				lv = m_ListViewTV;
			}
			else if (m_TabControl.SelectedTab == m_TabPageRadio)
			{
				clipboard = m_RadioClipboard;
				lv = m_ListViewRadio;
			}
			else
			{
				return;
			}
			clipboard.Clear();
			foreach (ListViewItem item in lv.SelectedItems)
			{
				Channel chan = item.Tag as Channel;
				if (chan != null)
				{
					clipboard.Add(chan.Copy());
				}
			}
		}

		#endregion Channel Tree view
	}
}
