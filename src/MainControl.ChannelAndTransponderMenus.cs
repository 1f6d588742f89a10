/*
 * Menu and context-menu handlers for the TV, radio and transponder list views of the main control.
 * Most channel handlers first choose the TV or radio list view from
 * m_Configuration.CurrentChannelType, then act on that view's selection; editors are picked by
 * switching on m_Configuration.CurrentReceiver, and unlisted receivers show no dialog. Because the
 * editors change the shared RefToChannelList directly, the handlers record a count or an index
 * before the modal dialog and compare it afterwards, then move channels, rebuild picons or raise
 * events. The Opening handler enables items and adds one submenu entry per favorite, and the
 * Closed handler removes those entries again, so the two always work as a pair.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace SatChannelListEditor
{
    public partial class MainControl : UserControl
    {
        #region Methods
        /// <summary>
        /// Forwards to Cut. Whether this item can be clicked is decided in
        /// m_TVRadioListViewContextMenuStrip_Opening, from the selection count and
        /// CanCutCopyPasteChannels.
        /// </summary>
        void m_CutChannelsToolStripMenuItem_Click (object sender, EventArgs e)
        {
            Cut ();
        }

        /// <summary>
        /// Forwards to Copy. Like Cut, it is enabled only when at least one channel is selected and
        /// the configuration allows cut, copy and paste.
        /// </summary>
        void m_CopyChannelsToolStripMenuItem_Click (object sender, EventArgs e)
        {
            Copy ();
        }

        /// <summary>
        /// Forwards to Paste. The Opening handler enables this item from the clipboard of the
        /// current channel type, not from the selection.
        /// </summary>
        void m_PasteChannelsToolStripMenuItem_Click (object sender, EventArgs e)
        {
            Paste ();
        }

        /// <summary>
        /// Creates a channel through the editor for the current receiver. It then moves the new
        /// channel if the index the user gave differs from the end-of-list position.
        /// </summary>
        void m_NewChannelToolStripMenuItem_Click (object sender, EventArgs e)
        {
            // The TV or radio view is chosen here so the editor can add its list view item to the
            // view the user is looking at.
            ListView zoomedListView = null;
            int index = 0;

            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                zoomedListView = m_ListViewTV;
                // The index a channel gets when appended to the end, 1-based: with 120 TV channels
                // this is 121. The value is taken before the dialog opens, because the editor adds
                // to the same list.
                index = RefToChannelList.TVChannels.Count + 1;
            }
            else
            {
                zoomedListView = m_ListViewRadio;
                index = RefToChannelList.RadioChannels.Count + 1;
            }

            Channel newChannel = null;

            // UFS_910_RAW and UFS_910_XML share one editor, as do Enigma2_V3 and Enigma2_V4. For a
            // receiver not listed here no dialog is shown, newChannel stays null and nothing else
            // happens.
            switch (m_Configuration.CurrentReceiver)
            {
                case Receiver.UFS_821:
                    {
                        ChannelEditor channelEditor = new ChannelEditor (RefToChannelList, m_Configuration, zoomedListView);
                        channelEditor.ShowDialog (this);
                        // The editor's Channel property is read after the modal dialog closes. A
                        // null value skips all of the follow-up work below.
                        newChannel = channelEditor.Channel;
                    }
                    break;

                case Receiver.UFS_910_RAW:
                case Receiver.UFS_910_XML:
                    {
                        ChannelEditor_UFS910 channelEditor = new ChannelEditor_UFS910 (RefToChannelList, m_Configuration, zoomedListView);
                        channelEditor.ShowDialog (this);
                        newChannel = channelEditor.Channel;
                    }
                    break;

                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    {
                        ChannelEditor_Enigma2 channelEditor = new ChannelEditor_Enigma2 (RefToChannelList, m_Configuration, zoomedListView);
                        channelEditor.ShowDialog (this);
                        newChannel = channelEditor.Channel;
                    }
                    break;

                case Receiver.UFS_922:
                    {
                        ChannelEditor_UFS922 channelEditor = new ChannelEditor_UFS922 (RefToChannelList, m_Configuration, zoomedListView);
                        channelEditor.ShowDialog (this);
                        newChannel = channelEditor.Channel;
                    }
                    break;

                case Receiver.Titan:
                    {
                        ChannelEditor_Titan channelEditor = new ChannelEditor_Titan (RefToChannelList, m_Configuration, zoomedListView);
                        channelEditor.ShowDialog (this);
                        newChannel = channelEditor.Channel;
                    }
                    break;

                case Receiver.NeutrinoHD:
                    {
                        ChannelEditor_NeutrinoHD channelEditor = new ChannelEditor_NeutrinoHD (RefToChannelList, m_Configuration, zoomedListView);
                        channelEditor.ShowDialog (this);
                        newChannel = channelEditor.Channel;
                    }
                    break;
            }

            // Everything below works on the new channel's state after the editor has closed.
            if (newChannel != null)
            {
                // For receivers with picons the image list is rebuilt first, so that refreshing
                // the new item can show a picon that was just added.
                if (m_Configuration.SupportsPicons)
                {
                    InitImageList ();

                    if (newChannel != null)
                    {
                        newChannel.UpdateChannelListViewItem (null);
                    }
                }

                // With 120 channels, index is 121. If the user typed 5, newChannel.Index is 5 and
                // the channel is moved from 121 to 5; if the user kept 121, no move happens.
                if (index != newChannel.Index)
                {
                    MoveSelectedChannel (newChannel, index, newChannel.Index);
                }
            }
        }

        /// <summary>
        /// Opens the receiver-specific editor on the one selected channel, then rebuilds picons and
        /// applies any index change the user made.
        /// </summary>
        void m_EditToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ListView zoomedListView = null;

            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                zoomedListView = m_ListViewTV;
            }
            else
            {
                zoomedListView = m_ListViewRadio;
            }

            // SelectedItems [0] needs a selection. The Opening handler enables Edit only when
            // exactly one item is selected.
            ListViewItem selectedChannelListViewItem = zoomedListView.SelectedItems [0];
            // The casts in the switch below require this Tag to be the Channel subclass that
            // matches the current receiver. A cast to the wrong subclass throws an
            // InvalidCastException.
            Channel editedChannel = selectedChannelListViewItem.Tag as Channel;

            // The old index is saved before the dialog, because the editor may change
            // editedChannel.Index in place.
            int index = editedChannel.Index;

            switch (m_Configuration.CurrentReceiver)
            {
                case Receiver.UFS_821:
                    {
                        ChannelEditor channelEditor = new ChannelEditor (editedChannel, RefToChannelList, m_Configuration, selectedChannelListViewItem, zoomedListView);
                        channelEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.UFS_910_RAW:
                case Receiver.UFS_910_XML:
                    {
                        ChannelEditor_UFS910 channelEditor = new ChannelEditor_UFS910 ((Channel_UFS910) editedChannel, RefToChannelList, m_Configuration, selectedChannelListViewItem, zoomedListView);
                        channelEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    {
                        ChannelEditor_Enigma2 channelEditor = new ChannelEditor_Enigma2 ((Channel_Enigma2) editedChannel, RefToChannelList, m_Configuration, selectedChannelListViewItem, zoomedListView);
                        channelEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.UFS_922:
                    {
                        ChannelEditor_UFS922 channelEditor = new ChannelEditor_UFS922 ((Channel_UFS922) editedChannel, RefToChannelList, m_Configuration, selectedChannelListViewItem, zoomedListView);
                        channelEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.Titan:
                    {
                        ChannelEditor_Titan channelEditor = new ChannelEditor_Titan ((Channel_Titan) editedChannel, RefToChannelList, m_Configuration, selectedChannelListViewItem, zoomedListView);
                        channelEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.NeutrinoHD:
                    {
                        ChannelEditor_NeutrinoHD channelEditor = new ChannelEditor_NeutrinoHD ((Channel_NeutrinoHD) editedChannel, RefToChannelList, m_Configuration, selectedChannelListViewItem, zoomedListView);
                        channelEditor.ShowDialog (this);
                    }
                    break;
            }

            // The image list is rebuilt whenever the receiver supports picons, even if the dialog
            // changed nothing.
            if (m_Configuration.SupportsPicons)
            {
                InitImageList ();
            }

            // A changed index becomes a move only on receivers that allow reindexing. Otherwise
            // the edited Index is kept as typed, and the list order is left alone.
            if ((index != editedChannel.Index) && m_Configuration.CanReindexChannelList)
            {
                MoveSelectedChannel (editedChannel, index, editedChannel.Index);
            }
        }

        /// <summary>
        /// Renumbering runs after the removal, so it sees the list without the deleted channels.
        /// </summary>
        void m_DeleteChannelToolStripMenuItem_Click (object sender, EventArgs e)
        {
            DeleteSelectedChannels ();
            ReIndexChannelsAccordingToChannelList ();
        }

        /// <summary>
        /// Moves the selected channels to a position chosen in MoveToDialog. One channel and a
        /// block of channels take different move routines.
        /// </summary>
        void m_MoveToToolStripMenuItem_Click (object sender, EventArgs e)
        {
            MoveToDialog moveToDialog = null;
            ListView zoomedListView = null;

            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                // The value passed is the channel count minus the number selected, plus one. With
                // 50 TV channels and 3 selected it is 48, the last start position at which a block
                // of three still ends at 50.
                moveToDialog = new MoveToDialog (RefToChannelList.TVChannels.Count - m_ListViewTV.SelectedItems.Count + 1);
                zoomedListView = m_ListViewTV;
            }
            else
            {
                moveToDialog = new MoveToDialog (RefToChannelList.RadioChannels.Count - m_ListViewRadio.SelectedItems.Count + 1);
                zoomedListView = m_ListViewRadio;
            }

            if (moveToDialog != null)
            {
                // The dialog is shown without an owner, unlike the editors in this file.
                moveToDialog.ShowDialog ();

                // A NewChannelIndex of -1 means no position was chosen, and nothing is moved.
                if (moveToDialog.NewChannelIndex != -1)
                {
                    // The channels are collected in SelectedItems order. Items whose Tag is not a
                    // Channel are skipped.
                    List<Channel> channelList = new List<Channel> ();
                    for (int loop = 0; loop < zoomedListView.SelectedItems.Count; loop++)
                    {
                        Channel channel = zoomedListView.SelectedItems [loop].Tag as Channel;
                        if (channel != null)
                        {
                            channelList.Add (channel);
                        }
                    }

                    // A single channel is moved from its current Index to the target. Two or more
                    // go to MoveSelectedChannels as a group, and so does an empty list when no
                    // selected Tag was a Channel.
                    if (channelList.Count == 1)
                    {
                        MoveSelectedChannel (channelList [0], channelList [0].Index, moveToDialog.NewChannelIndex);
                    }
                    else
                    {
                        MoveSelectedChannels (channelList, moveToDialog.NewChannelIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Renumbers the channels in the order they now appear in the list view, as opposed to the
        /// channel-list order used after a delete.
        /// </summary>
        void m_ReindexToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ReIndexChannelsAccordingToListView ();
        }

        /// <summary>
        /// Creates a favorite of the current channel type and puts every selected channel into it.
        /// </summary>
        void m_AddToNewFavoriteToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ListView zoomedListView = null;

            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                zoomedListView = m_ListViewTV;
            }
            else
            {
                zoomedListView = m_ListViewRadio;
            }

            // CreateNewFavorite may return null. In that case no channels are added.
            TreeNode node = CreateNewFavorite (m_Configuration.CurrentChannelType);

            if (node != null)
            {
                // Channels are added in SelectedItems order, and items whose Tag is not a Channel
                // are skipped.
                foreach (ListViewItem item in zoomedListView.SelectedItems)
                {
                    Channel channel = item.Tag as Channel;
                    if (channel != null)
                    {
                        AddChannelToFavorite (m_Configuration.CurrentChannelType, node, channel);
                    }
                }
            }
        }

        /// <summary>
        /// Click handler for the per-favorite submenu entries built in the Opening handler. The
        /// sender's Tag holds the Favorite that the selected channels are added to.
        /// </summary>
        void m_AddToExistingFavoriteToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ListView zoomedListView = null;

            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                zoomedListView = m_ListViewTV;
            }
            else
            {
                zoomedListView = m_ListViewRadio;
            }

            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (toolStripMenuItem != null)
            {
                // The Favorite is matched to its tree node by reference, so the lookup depends on
                // the Opening handler having put the same object in the node's Tag.
                Favorite favorite = toolStripMenuItem.Tag as Favorite;

                TreeNode node = null;
                // Only the direct children of the TV or radio favorites root are searched. The
                // first node whose Tag is this favorite is used.
                switch (m_Configuration.CurrentChannelType)
                {
                    case ChannelType.TV:
                        {
                            foreach (TreeNode cNode in m_TVFavsRootNode.Nodes)
                            {
                                if (cNode.Tag == favorite)
                                {
                                    node = cNode;
                                    break;
                                }
                            }
                        }
                        break;

                    case ChannelType.Radio:
                        {
                            foreach (TreeNode cNode in m_RadioFavsRootNode.Nodes)
                            {
                                if (cNode.Tag == favorite)
                                {
                                    node = cNode;
                                    break;
                                }
                            }
                        }
                        break;
                }

                // If no tree node matches, nothing is added.
                if (node != null)
                {
                    foreach (ListViewItem item in zoomedListView.SelectedItems)
                    {
                        Channel channel = item.Tag as Channel;
                        if (channel != null)
                        {
                            AddChannelToFavorite (m_Configuration.CurrentChannelType, node, channel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the selection with every channel in the current view that belongs to no
        /// favorite of the current type. For channels A, B and C and one favorite holding B, A and
        /// C end up selected.
        /// </summary>
        void m_SelectChannelsNotInFavoritesToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ListView zoomedListView = null;

            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                zoomedListView = m_ListViewTV;
            }
            else
            {
                zoomedListView = m_ListViewRadio;
            }

            List<Favorite> favorites = null;
            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                // The favorites are read from m_Configuration.ChannelList, while other handlers
                // here use RefToChannelList.
                favorites = m_Configuration.ChannelList.TVFavorites;
            }
            else
            {
                favorites = m_Configuration.ChannelList.RadioFavorites;
            }

            // The wait cursor and BeginUpdate cover the three passes over the items, so the list
            // view is not redrawn for each selection change.
            Cursor.Current = Cursors.WaitCursor;
            zoomedListView.BeginUpdate ();

            foreach (ListViewItem item in zoomedListView.Items)
            {
                item.Selected = false;
            }

            // This builds the union of the channels in all favorites. Contains keeps a channel
            // held by several favorites from being added twice. Each check is a linear search, so
            // the cost grows with favorites times channels.
            List<Channel> channels = new List<Channel> ();
            foreach (Favorite favorite in favorites)
            {
                foreach (Channel channel in favorite.Channels)
                {
                    if (!channels.Contains (channel))
                    {
                        channels.Add (channel);
                    }
                }
            }

            // With no favorites the union is empty, and every channel in the view is selected.
            // EnsureVisible runs for each match, so the last match is the one left scrolled into
            // view.
            foreach (ListViewItem item in zoomedListView.Items)
            {
                Channel channel = item.Tag as Channel;
                if (channel != null)
                {
                    if (!channels.Contains (channel))
                    {
                        item.Selected = true;
                        item.EnsureVisible ();
                    }
                }
            }

            zoomedListView.EndUpdate ();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches to the transponders tab and selects the transponder that carries the one
        /// selected channel.
        /// </summary>
        void m_GoToTransponderToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ListView zoomedListView = null;

            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                zoomedListView = m_ListViewTV;
            }
            else
            {
                zoomedListView = m_ListViewRadio;
            }

            // The Opening handler enables this item only for a single selection, which
            // SelectedItems [0] relies on.
            ListViewItem selectedChannelListViewItem = zoomedListView.SelectedItems [0];
            Channel selectedChannel = selectedChannelListViewItem.Tag as Channel;

            // A channel without a parent transponder leaves the current tab and selection
            // unchanged.
            if (selectedChannel.ParentTransponder != null)
            {
                m_TabControl.SelectedTab = m_TabPageTransponders;

                // The whole transponder selection is cleared before the match is selected, so only
                // one transponder ends up selected.
                for (int loop = 0; loop < m_ListViewTransponders.Items.Count; loop++)
                {
                    ListViewItem item = m_ListViewTransponders.Items [loop];
                    item.Selected = false;
                }

                for (int loop = 0; loop < m_ListViewTransponders.Items.Count; loop++)
                {
                    ListViewItem item = m_ListViewTransponders.Items [loop];
                    // The match is by reference, and the search stops at the first item whose Tag
                    // is this transponder.
                    if (item.Tag == selectedChannel.ParentTransponder)
                    {
                        item.Selected = true;
                        item.EnsureVisible ();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the enabled state of each channel context-menu item before the menu shows. It then
        /// adds one submenu entry per visible favorite. The order matters: selection rules first,
        /// then the clipboard, then the configuration limits, each able to override the one before.
        /// </summary>
        void m_TVRadioListViewContextMenuStrip_Opening (object sender, CancelEventArgs e)
        {
            ListView zoomedListView = null;
            List<Channel> clipboard = null;
            if (m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                zoomedListView = m_ListViewTV;
                clipboard = m_TVClipboard;
            }
            else
            {
                zoomedListView = m_ListViewRadio;
                clipboard = m_RadioClipboard;
            }

            // With nothing selected, only whole-list actions can apply. These are Reindex, New and
            // Select Not In Favorites, and only when a channel list is loaded and has at least one
            // transponder.
            if (zoomedListView.SelectedItems.Count == 0)
            {
                if (RefToChannelList == null)
                {
                    m_ReindexToolStripMenuItem.Enabled = false;
                    m_NewChannelToolStripMenuItem.Enabled = false;
                    m_EditToolStripMenuItem.Enabled = false;
                    m_MoveToToolStripMenuItem.Enabled = false;
                    m_DeleteChannelToolStripMenuItem.Enabled = false;
                    m_CutChannelsToolStripMenuItem.Enabled = false;
                    m_CopyChannelsToolStripMenuItem.Enabled = false;
                    m_PasteChannelsToolStripMenuItem.Enabled = false;
                    m_SelectChannelsNotInFavoritesToolStripMenuItem.Enabled = false;
                    m_GoToTransponderToolStripMenuItem.Enabled = false;
                }
                else if (RefToChannelList.Transponders.Count > 0)
                {
                    m_ReindexToolStripMenuItem.Enabled = true;
                    m_NewChannelToolStripMenuItem.Enabled = true;
                    m_EditToolStripMenuItem.Enabled = false;
                    m_MoveToToolStripMenuItem.Enabled = false;
                    m_DeleteChannelToolStripMenuItem.Enabled = false;
                    m_CutChannelsToolStripMenuItem.Enabled = false;
                    m_CopyChannelsToolStripMenuItem.Enabled = false;
                    m_PasteChannelsToolStripMenuItem.Enabled = false;
                    m_SelectChannelsNotInFavoritesToolStripMenuItem.Enabled = true;
                    m_GoToTransponderToolStripMenuItem.Enabled = false;
                }
                else
                {
                    m_ReindexToolStripMenuItem.Enabled = false;
                    m_NewChannelToolStripMenuItem.Enabled = false;
                    m_EditToolStripMenuItem.Enabled = false;
                    m_MoveToToolStripMenuItem.Enabled = false;
                    m_DeleteChannelToolStripMenuItem.Enabled = false;
                    m_CutChannelsToolStripMenuItem.Enabled = false;
                    m_CopyChannelsToolStripMenuItem.Enabled = false;
                    m_PasteChannelsToolStripMenuItem.Enabled = false;
                    m_SelectChannelsNotInFavoritesToolStripMenuItem.Enabled = false;
                    m_GoToTransponderToolStripMenuItem.Enabled = false;
                }
            }
            else if (zoomedListView.SelectedItems.Count > 1)
            {
                m_ReindexToolStripMenuItem.Enabled = true;
                m_NewChannelToolStripMenuItem.Enabled = true;
                m_EditToolStripMenuItem.Enabled = false;
                m_MoveToToolStripMenuItem.Enabled = true;
                m_DeleteChannelToolStripMenuItem.Enabled = true;
                m_CutChannelsToolStripMenuItem.Enabled = true;
                m_CopyChannelsToolStripMenuItem.Enabled = true;
                m_PasteChannelsToolStripMenuItem.Enabled = true;
                m_SelectChannelsNotInFavoritesToolStripMenuItem.Enabled = true;
                m_GoToTransponderToolStripMenuItem.Enabled = false;
            }
            else
            {
                m_ReindexToolStripMenuItem.Enabled = true;
                m_NewChannelToolStripMenuItem.Enabled = true;
                m_EditToolStripMenuItem.Enabled = true;
                m_MoveToToolStripMenuItem.Enabled = true;
                m_DeleteChannelToolStripMenuItem.Enabled = true;
                m_CutChannelsToolStripMenuItem.Enabled = true;
                m_CopyChannelsToolStripMenuItem.Enabled = true;
                m_PasteChannelsToolStripMenuItem.Enabled = true;
                m_SelectChannelsNotInFavoritesToolStripMenuItem.Enabled = true;
                m_GoToTransponderToolStripMenuItem.Enabled = true;
            }

            // This overrides the Paste state set above, whatever the selection. With one item
            // selected and an empty clipboard, Paste is still disabled; with nothing selected and
            // a filled clipboard, Paste is enabled.
            if (clipboard.Count > 0)
            {
                m_PasteChannelsToolStripMenuItem.Enabled = true;
            }
            else
            {
                m_PasteChannelsToolStripMenuItem.Enabled = false;
            }

            // Each configuration check below can only disable an item. They run last so that a
            // receiver's limits win over the selection and clipboard rules.
            if (!m_Configuration.CanCreateChannels)
            {
                m_NewChannelToolStripMenuItem.Enabled = false;
            }

            if (!m_Configuration.CanEditChannels)
            {
                m_EditToolStripMenuItem.Enabled = false;
            }

            if (!m_Configuration.CanDeleteChannels)
            {
                m_DeleteChannelToolStripMenuItem.Enabled = false;
            }

            if (!m_Configuration.CanMoveChannels)
            {
                m_MoveToToolStripMenuItem.Enabled = false;
            }

            if (!m_Configuration.CanReindexChannelList)
            {
                m_ReindexToolStripMenuItem.Enabled = false;
            }

            // CanCutCopyPasteChannels is checked after the clipboard step, so it can disable a
            // Paste that the clipboard had just enabled.
            if (!m_Configuration.CanCutCopyPasteChannels)
            {
                m_CutChannelsToolStripMenuItem.Enabled = false;
                m_CopyChannelsToolStripMenuItem.Enabled = false;
                m_PasteChannelsToolStripMenuItem.Enabled = false;
            }

            // When favorites can't be edited, New Favorite is disabled and no existing-favorite
            // entries are added. The parent Add To Favorite item itself is not changed here.
            if (!m_Configuration.CanEditFavorites)
            {
                m_AddToNewFavoriteToolStripMenuItem.Enabled = false;
            }
            else
            {
                if (m_Configuration.CanCreateFavorites)
                {
                    m_AddToNewFavoriteToolStripMenuItem.Enabled = true;
                }
                else
                {
                    m_AddToNewFavoriteToolStripMenuItem.Enabled = false;
                }

                if (RefToChannelList != null)
                {
                    List<Favorite> favoritesList = null;
                    if (m_Configuration.CurrentChannelType == ChannelType.TV)
                    {
                        favoritesList = RefToChannelList.TVFavorites;
                    }
                    else if (m_Configuration.CurrentChannelType == ChannelType.Radio)
                    {
                        favoritesList = RefToChannelList.RadioFavorites;
                    }

                    if (favoritesList != null)
                    {
                        // A new ToolStripMenuItem is built on each opening. This is why the Closed
                        // handler has to remove them, or they would pile up.
                        foreach (Favorite favorite in favoritesList)
                        {
                            // Favorites that are not Favorite_UFS910 are always listed. A
                            // Favorite_UFS910 is listed only when it is not marked Invisible.
                            if (!(favorite is Favorite_UFS910) || !((Favorite_UFS910) favorite).Invisible)
                            {
                                ToolStripMenuItem tsmi = new ToolStripMenuItem ();
                                tsmi.Text = favorite.Name;
                                // Each entry shares the existing-favorite click handler and finds
                                // its target through the Favorite stored in its Tag.
                                tsmi.Click += new EventHandler (m_AddToExistingFavoriteToolStripMenuItem_Click);
                                tsmi.Tag = favorite;
                                m_AddToFavoriteToolStripMenuItem.DropDownItems.Add (tsmi);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the per-favorite entries that the Opening handler added.
        /// m_AddToNewFavoriteToolStripMenuItem and any entries that are not ToolStripMenuItem, such
        /// as separators, are kept.
        /// </summary>
        void m_TVRadioListViewContextMenuStrip_Closed (object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The entries are collected first and removed in a second loop, so the DropDownItems
            // collection isn't changed while it is being enumerated.
            List<ToolStripMenuItem> itemsToRemove = new List<ToolStripMenuItem> ();
            foreach (object item in m_AddToFavoriteToolStripMenuItem.DropDownItems)
            {
                ToolStripMenuItem tsmi = item as ToolStripMenuItem;
                if ((tsmi != null) && (tsmi != m_AddToNewFavoriteToolStripMenuItem))
                {
                    itemsToRemove.Add (tsmi);
                }
            }

            foreach (ToolStripMenuItem tsmi in itemsToRemove)
            {
                m_AddToFavoriteToolStripMenuItem.DropDownItems.Remove (tsmi);
            }
        }

        /// <summary>
        /// Opens the receiver-specific transponder editor in create mode. OnTranspondersAdded is
        /// raised only if the transponder count changed while the dialog was open.
        /// </summary>
        void m_NewTransponderToolStripMenuItem_Click (object sender, EventArgs e)
        {
            // The count is taken before the dialog, because the editor adds to
            // RefToChannelList.Transponders directly.
            int numTransponders = RefToChannelList.Transponders.Count;

            switch (m_Configuration.CurrentReceiver)
            {
                case Receiver.UFS_821:
                    {
                        TransponderEditor transponderEditor = new TransponderEditor (m_Configuration, RefToChannelList, m_ListViewTransponders);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.UFS_910_RAW:
                case Receiver.UFS_910_XML:
                    {
                        TransponderEditor_UFS910 transponderEditor = new TransponderEditor_UFS910 (m_Configuration, RefToChannelList, m_ListViewTransponders);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    {
                        TransponderEditor_Enigma2 transponderEditor = new TransponderEditor_Enigma2 (m_Configuration, RefToChannelList, m_ListViewTransponders);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.UFS_922:
                    {
                        TransponderEditor_UFS922 transponderEditor = new TransponderEditor_UFS922 (m_Configuration, RefToChannelList, m_ListViewTransponders);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.Titan:
                    {
                        TransponderEditor_Titan transponderEditor = new TransponderEditor_Titan (m_Configuration, RefToChannelList, m_ListViewTransponders);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.NeutrinoHD:
                    {
                        TransponderEditor_NeutrinoHD transponderEditor = new TransponderEditor_NeutrinoHD (m_Configuration, RefToChannelList, m_ListViewTransponders);
                        transponderEditor.ShowDialog (this);
                    }
                    break;
            }

            // Only the count is compared, so adding one transponder and removing another would
            // cancel out and raise no event.
            if (numTransponders != RefToChannelList.Transponders.Count)
            {
                OnTranspondersAdded (EventArgs.Empty);
            }
        }

        /// <summary>
        /// Edits the selected transponder with the editor for the current receiver. The TV and
        /// radio list views are handed over too, because the edit can remove channels.
        /// </summary>
        void m_EditTransponderToolStripMenuItem_Click (object sender, EventArgs e)
        {
            // SelectedItems [0] requires a selected transponder. As with channels, the casts below
            // require the Tag to be the subclass that matches the current receiver.
            ListViewItem itemToEdit = m_ListViewTransponders.SelectedItems [0];
            Transponder transponderToEdit = itemToEdit.Tag as Transponder;

            // The channel counts are recorded before the dialog so that a change made by the
            // editor can be detected afterwards.
            int numTVChannels = RefToChannelList.TVChannels.Count;
            int numRadioChannels = RefToChannelList.RadioChannels.Count;

            switch (m_Configuration.CurrentReceiver)
            {
                case Receiver.UFS_821:
                    {
                        TransponderEditor transponderEditor = new TransponderEditor (m_Configuration, RefToChannelList,
                                                                                     transponderToEdit, itemToEdit,
                                                                                     m_ListViewTransponders,
                                                                                     m_ListViewTV, m_ListViewRadio);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.UFS_910_RAW:
                case Receiver.UFS_910_XML:
                    {
                        TransponderEditor_UFS910 transponderEditor = new TransponderEditor_UFS910 (m_Configuration, RefToChannelList,
                                                                                                   (Transponder_UFS910) transponderToEdit, itemToEdit,
                                                                                                   m_ListViewTransponders,
                                                                                                   m_ListViewTV, m_ListViewRadio);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    {
                        TransponderEditor_Enigma2 transponderEditor = new TransponderEditor_Enigma2 (m_Configuration, RefToChannelList,
                                                                                                     (Transponder_Enigma2) transponderToEdit, itemToEdit,
                                                                                                     m_ListViewTransponders,
                                                                                                     m_ListViewTV, m_ListViewRadio);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.UFS_922:
                    {
                        TransponderEditor_UFS922 transponderEditor = new TransponderEditor_UFS922 (m_Configuration, RefToChannelList,
                                                                                                   (Transponder_UFS922) transponderToEdit, itemToEdit,
                                                                                                   m_ListViewTransponders,
                                                                                                   m_ListViewTV, m_ListViewRadio);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.Titan:
                    {
                        TransponderEditor_Titan transponderEditor = new TransponderEditor_Titan (m_Configuration, RefToChannelList,
                                                                                                 (Transponder_Titan) transponderToEdit, itemToEdit,
                                                                                                 m_ListViewTransponders,
                                                                                                 m_ListViewTV, m_ListViewRadio);
                        transponderEditor.ShowDialog (this);
                    }
                    break;

                case Receiver.NeutrinoHD:
                    {
                        TransponderEditor_NeutrinoHD transponderEditor = new TransponderEditor_NeutrinoHD (m_Configuration, RefToChannelList,
                                                                                                           (Transponder_NeutrinoHD) transponderToEdit, itemToEdit,
                                                                                                           m_ListViewTransponders,
                                                                                                           m_ListViewTV, m_ListViewRadio);
                        transponderEditor.ShowDialog (this);
                    }
                    break;
            }

            // Any difference in either count, in either direction, raises OnChannelsDeleted.
            if ((numTVChannels != RefToChannelList.TVChannels.Count) ||
                (numRadioChannels != RefToChannelList.RadioChannels.Count))
            {
                OnChannelsDeleted (EventArgs.Empty);
            }
        }

        /// <summary>
        /// Collects the TV and radio channels whose parent is the selected transponder and shows
        /// them in a dialog.
        /// </summary>
        void m_ShowChannelsOnTransponderToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ListViewItem itemToEdit = m_ListViewTransponders.SelectedItems [0];
            Transponder selectedTransponder = itemToEdit.Tag as Transponder;

            List<Channel> tvChannels = new List<Channel> ();
            // The scan runs over the list view items, not the channel lists. Only channels that
            // have an item are found, and in view order.
            foreach (ListViewItem item in m_ListViewTV.Items)
            {
                Channel channel = item.Tag as Channel;
                if ((selectedTransponder != null) && (channel != null) &&
                    (channel.ParentTransponder != null) && (channel.ParentTransponder == selectedTransponder))
                {
                    tvChannels.Add (channel);
                }
            }

            List<Channel> radioChannels = new List<Channel> ();
            foreach (ListViewItem item in m_ListViewRadio.Items)
            {
                Channel channel = item.Tag as Channel;
                if ((selectedTransponder != null) && (channel != null) &&
                    (channel.ParentTransponder != null) && (channel.ParentTransponder == selectedTransponder))
                {
                    radioChannels.Add (channel);
                }
            }

            // The dialog is shown even when both lists are empty, for example when the selected
            // item's Tag is not a Transponder.
            ChannelsOnTransponderDialog channelsOnTransponderDialog =
                new ChannelsOnTransponderDialog (tvChannels, radioChannels);
            channelsOnTransponderDialog.ShowDialog (this);
        }

        /// <summary>
        /// Switches to the TV tab and selects every TV channel on the selected transponder. Every
        /// match gets EnsureVisible, so the last one is left in view.
        /// </summary>
        void m_GoToTVChannelsOfTransponderToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ListViewItem itemToEdit = m_ListViewTransponders.SelectedItems [0];
            Transponder selectedTransponder = itemToEdit.Tag as Transponder;

            m_TabControl.SelectedTab = m_TabPageTV;

            // The old selection is cleared first, so only the transponder's channels stay
            // selected.
            foreach (ListViewItem item in m_ListViewTV.Items)
            {
                item.Selected = false;
            }

            foreach (ListViewItem item in m_ListViewTV.Items)
            {
                Channel channel = item.Tag as Channel;
                if ((selectedTransponder != null) && (channel != null) &&
                    (channel.ParentTransponder != null) && (channel.ParentTransponder == selectedTransponder))
                {
                    item.Selected = true;
                    item.EnsureVisible ();
                }
            }
        }

        /// <summary>
        /// Same steps as the TV variant, applied to the radio tab and m_ListViewRadio.
        /// </summary>
        void m_GoToRadioChannelsOfTransponderToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ListViewItem itemToEdit = m_ListViewTransponders.SelectedItems [0];
            Transponder selectedTransponder = itemToEdit.Tag as Transponder;

            m_TabControl.SelectedTab = m_TabPageRadio;

            foreach (ListViewItem item in m_ListViewRadio.Items)
            {
                item.Selected = false;
            }

            foreach (ListViewItem item in m_ListViewRadio.Items)
            {
                Channel channel = item.Tag as Channel;
                if ((selectedTransponder != null) && (channel != null) &&
                    (channel.ParentTransponder != null) && (channel.ParentTransponder == selectedTransponder))
                {
                    item.Selected = true;
                    item.EnsureVisible ();
                }
            }
        }

        /// <summary>
        /// Switches to the satellites tab and selects the satellite that is the selected
        /// transponder's ParentSatellite. The match is by reference, after the selection is
        /// cleared.
        /// </summary>
        void m_GoToSatelliteToolStripMenuItem_Click (object sender, EventArgs e)
        {
            ListViewItem itemToEdit = m_ListViewTransponders.SelectedItems [0];
            Transponder selectedTransponder = itemToEdit.Tag as Transponder;

            m_TabControl.SelectedTab = m_TabPageSatellites;

            foreach (ListViewItem item in m_ListViewSatellites.Items)
            {
                item.Selected = false;
            }

            foreach (ListViewItem item in m_ListViewSatellites.Items)
            {
                Satellite satellite = item.Tag as Satellite;
                // A transponder without a parent satellite leaves the tab switched but nothing
                // selected.
                if ((satellite != null) && (selectedTransponder != null) &&
                    (selectedTransponder.ParentSatellite != null) && (selectedTransponder.ParentSatellite == satellite))
                {
                    item.Selected = true;
                    item.EnsureVisible ();
                }
            }
        }

        /// <summary>
        /// Deletes every selected transponder together with its TV and radio channels, from both
        /// the channel list and the list views. It then renumbers both channel types and raises the
        /// channel and transponder delete events.
        /// </summary>
        void m_DeleteTransponderToolStripMenuItem_Click (object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // All four views stay in BeginUpdate until every transponder is processed, so they are
            // redrawn once at the end rather than once per removal.
            m_ListViewTV.BeginUpdate ();
            m_ListViewRadio.BeginUpdate ();
            m_ListViewTransponders.BeginUpdate ();
            m_TreeView.BeginUpdate ();

            foreach (ListViewItem listViewItem in m_ListViewTransponders.SelectedItems)
            {
                Transponder selectedTransponder = listViewItem.Tag as Transponder;

                // The channel items are first collected and then removed in separate loops, so the
                // Items collections aren't changed while being enumerated.
                List<ListViewItem> tvChannelListViewItemsToDelete = new List<ListViewItem> ();
                List<ListViewItem> radioChannelListViewItemsToDelete = new List<ListViewItem> ();

                foreach (ListViewItem item in m_ListViewTV.Items)
                {
                    Channel channel = item.Tag as Channel;
                    if ((selectedTransponder != null) && (channel != null) &&
                        (channel.ParentTransponder != null) && (channel.ParentTransponder == selectedTransponder))
                    {
                        tvChannelListViewItemsToDelete.Add (item);
                    }
                }

                foreach (ListViewItem item in m_ListViewRadio.Items)
                {
                    Channel channel = item.Tag as Channel;
                    if ((selectedTransponder != null) && (channel != null) &&
                        (channel.ParentTransponder != null) && (channel.ParentTransponder == selectedTransponder))
                    {
                        radioChannelListViewItemsToDelete.Add (item);
                    }
                }

                // Each channel is removed from the model list and its item from the view. An item
                // whose Tag is not a Channel is still removed from the view.
                foreach (ListViewItem item in tvChannelListViewItemsToDelete)
                {
                    Channel channel = item.Tag as Channel;
                    if (channel != null)
                    {
                        RefToChannelList.TVChannels.Remove (channel);
                    }

                    m_ListViewTV.Items.Remove (item);
                }

                foreach (ListViewItem item in radioChannelListViewItemsToDelete)
                {
                    Channel channel = item.Tag as Channel;
                    if (channel != null)
                    {
                        RefToChannelList.RadioChannels.Remove (channel);
                    }

                    m_ListViewRadio.Items.Remove (item);
                }

                // The transponder is removed only after its channels, so none of the remaining
                // channels in the model point to it.
                RefToChannelList.Transponders.Remove (selectedTransponder);
                m_ListViewTransponders.Items.Remove (listViewItem);
            }

            m_ListViewTV.EndUpdate ();
            m_ListViewRadio.EndUpdate ();
            m_ListViewTransponders.EndUpdate ();
            m_TreeView.EndUpdate ();

            // Both channel types are renumbered after the removal, because deleted channels leave
            // gaps in the numbering of either list.
            ReIndexChannelsAccordingToChannelList (ChannelType.TV);
            ReIndexChannelsAccordingToChannelList (ChannelType.Radio);

            // Both events are raised even if the deleted transponders carried no channels. The
            // channel event is raised before the transponder event.
            OnChannelsDeleted (EventArgs.Empty);
            OnTranspondersDeleted (EventArgs.Empty);

            Cursor.Current = Cursors.Default;
        }
        #endregion
    }
}
