/*
 * Cut, copy and paste of channels, drag-and-drop reordering, column sorting and keyboard and
 * double-click shortcuts for the channel editor's list views and favorites tree. Pasting takes
 * channels from the per-tab lists m_TVClipboard or m_RadioClipboard, appends them to
 * RefToChannelList, optionally moves them to the selected row, and then empties that clipboard. A
 * drag starts in an ItemDrag handler, which turns AllowDrop on for only the allowed targets and
 * passes either the list view's SelectedItems or a TreeNode. The DragOver handlers accept or
 * reject the drop from the data format name, the tree node level and the m_Configuration
 * permission flags, and the DragDrop handlers then change the model lists and the tree together.
 * Column sort state is kept in separate fields for each tab, and the busy flag guards DragOver.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

#region Using directives

#endregion

namespace SatChannelListEditor
{
    public partial class MainControl : UserControl
    {
        /// <summary>
        /// Appends the current tab's clipboard channels to the matching TV or radio list, then
        /// moves them to the selected row if there is one. When neither the TV tab nor the Radio
        /// tab is selected, nothing happens and the clipboard is left untouched.
        /// </summary>
        private void AddChannelsFromClipboard()
        {
            ListView listView;
            List<Channel> channelsClipboard;

            // The selected tab decides which clipboard, channel list and list view are used, so a
            // paste always lands in the list of the tab that is currently showing.
            if (m_TabControl.SelectedTab == m_TabPageTV)
            {
                channelsClipboard = m_TVClipboard;
                listView = m_ListViewTV;

                foreach (Channel channel in m_TVClipboard)
                {
                    RefToChannelList.TVChannels.Add(channel);
                    // Index is set to the count after Add, so it is 1-based. Pasting two channels
                    // into a list of 10 gives them indexes 11 and 12, which places them at the end
                    // until the move below.
                    channel.Index = RefToChannelList.TVChannels.Count;

                    this.AddChannelToListView(channel, ChannelType.TV);
                } // foreach
            }
            else if (m_TabControl.SelectedTab == m_TabPageRadio)
            {
                channelsClipboard = m_RadioClipboard;
                listView = m_ListViewRadio;

                foreach (Channel channel in m_RadioClipboard)
                {
                    RefToChannelList.RadioChannels.Add(channel);
                    channel.Index = RefToChannelList.RadioChannels.Count;

                    this.AddChannelToListView(channel, ChannelType.Radio);
                } // foreach
            }
            else
            {
                return;
            }

            // This check comes after the loops, which add nothing when the clipboard is empty. An
            // empty paste therefore returns here without raising ChannelsAdded or scrolling.
            if (channelsClipboard.Count == 0)
            {
                return;
            }

            // A destination of 0 means no row was selected or its Tag was not a Channel. In that
            // case no move is made and the pasted channels stay at the end of the list.
            int destinationIndex = 0;

            if (listView.SelectedItems.Count > 0)
            {
                // Only the first selected row sets the destination, even when several rows are
                // selected.
                Channel destinationChannel = listView.SelectedItems[0].Tag as Channel;

                if (destinationChannel != null)
                {
                    destinationIndex = destinationChannel.Index;
                }
            } // if

            if (destinationIndex != 0)
            {
                // The whole clipboard set is passed as the channels to move, with the 1-based
                // index of the selected channel as the target.
                this.MoveSelectedChannels(channelsClipboard, destinationIndex);
            } // if

            // Scroll to selected location
            foreach (ListViewItem item in listView.Items)
            {
                // The match is by reference against the first pasted channel, so the view scrolls
                // to where the set begins after any move.
                if (item.Tag == channelsClipboard[0])
                {
                    item.EnsureVisible();
                    break;
                }
            } // foreach

            // Clear clipboard
            this.OnChannelsAdded(EventArgs.Empty);
            // Because the clipboard is emptied after each paste, a copied set can be pasted once.
            // A second Ctrl+V finds the list empty and returns at the count check.
            channelsClipboard.Clear();
        }

        /// <summary>
        /// The clipboard is filled first, then the selected channels are deleted and
        /// ReIndexChannelsAccordingToChannelList runs. The Delete key uses the same two steps
        /// without the clipboard.
        /// </summary>
        private void Cut()
        {
            this.PutChannelsOnClipboard();
            this.DeleteSelectedChannels();
            this.ReIndexChannelsAccordingToChannelList();
        }

        private void Copy()
        {
            this.PutChannelsOnClipboard();
        }

        private void Paste()
        {
            this.AddChannelsFromClipboard();
        }

        /// <summary>
        /// Public notifications for other parts of the program. Each is raised through its
        /// protected On method below, and in this file only ChannelsAdded is raised, after a paste.
        /// </summary>
        public event EventHandler ChannelsAdded;
        public event EventHandler ChannelsDeleted;
        public event EventHandler TranspondersAdded;
        public event EventHandler TranspondersDeleted;
        public event EventHandler SatellitesAdded;
        public event EventHandler SatellitesDeleted;

        /// <summary>
        /// The null check means that raising the event with no subscribers does nothing. The same
        /// pattern is used in each of the six raisers.
        /// </summary>
        protected void OnChannelsAdded(EventArgs e)
        {
            if (ChannelsAdded != null)
            {
                ChannelsAdded(this, e);
            }
        }

        protected void OnChannelsDeleted(EventArgs e)
        {
            if (ChannelsDeleted != null)
            {
                ChannelsDeleted(this, e);
            }
        }

        protected void OnTranspondersAdded(EventArgs e)
        {
            if (TranspondersAdded != null)
            {
                TranspondersAdded(this, e);
            }
        }

        protected void OnTranspondersDeleted(EventArgs e)
        {
            if (TranspondersDeleted != null)
            {
                TranspondersDeleted(this, e);
            }
        }

        protected void OnSatellitesAdded(EventArgs e)
        {
            if (SatellitesAdded != null)
            {
                SatellitesAdded(this, e);
            }
        }

        protected void OnSatellitesDeleted(EventArgs e)
        {
            if (SatellitesDeleted != null)
            {
                SatellitesDeleted(this, e);
            }
        }

        /// <summary>
        /// Decides whether dragged list view items may be dropped on the row under the cursor in
        /// the TV or radio list. The effect is Move only when the format check, the move permission
        /// and the hit test all pass.
        /// </summary>
        private void ListView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // busy is set while the hit test and scrolling run, and is cleared on every exit
                // after that point, including the catch. A DragOver that arrives while it is set
                // returns without changing the effect.
                if (busy)
                {
                    return;
                }

                // Every format offered by the data must equal the selected-items type name. A drag
                // carrying any other format, even alongside that one, is refused.
                for (int i = 0; i < e.Data.GetFormats().Length; i++)
                {
                    if (e.Data.GetFormats()[i] != "System.Windows.Forms.ListView+SelectedListViewItemCollection")
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }

                if (!m_Configuration.CanMoveChannels)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                ListView listView = null;

                // The target list is chosen from CurrentChannelType, not from the selected tab as
                // the clipboard code does.
                if (this.m_Configuration.CurrentChannelType == ChannelType.TV)
                {
                    listView = m_ListViewTV;
                }
                else
                {
                    listView = m_ListViewRadio;
                }

                busy = true;

                // e.X and e.Y are screen coordinates, so they are converted into the list's client
                // space before the hit test.
                Point p = listView.PointToClient(new Point(e.X, e.Y));
                ListViewItem item = listView.GetItemAt(p.X, p.Y);
                // Over empty space below the rows, busy is cleared and the effect is left as it
                // was.
                if (item == null)
                {
                    busy = false;
                    return;
                }

                // Scrolling the hovered row into view lets the user drag past the visible edge of
                // the list.
                item.EnsureVisible();

                e.Effect = DragDropEffects.Move;
                busy = false;
            }
            catch (Exception)
            {
                // Any exception refuses the drop and releases busy, so later DragOver events are
                // not blocked.
                e.Effect = DragDropEffects.None;
                busy = false;
            }
        }

        /// <summary>
        /// Moves the selected channels to the position of the row they are dropped on. One channel
        /// goes through MoveSelectedChannel with its old and new index, and several go through
        /// MoveSelectedChannels.
        /// </summary>
        private void ListView_DragDrop(object sender, DragEventArgs e)
        {
            ListView listView = null;

            if (this.m_Configuration.CurrentChannelType == ChannelType.TV)
            {
                listView = m_ListViewTV;
            }
            else
            {
                listView = m_ListViewRadio;
            }

            // With nothing selected this returns before the sorter is touched, so the finally
            // block below does not run.
            if (listView.SelectedItems.Count == 0)
                return;

            // The sorter is removed while channels move so the list does not re-sort in the middle
            // of the move. The finally block restores it, including after the early returns inside
            // the try.
            listView.ListViewItemSorter = null;

            try
            {
                List<Channel> channels = new List<Channel>();
                Point p = listView.PointToClient(new Point(e.X, e.Y));

                ListViewItem itemToDropOn = listView.GetItemAt(p.X, p.Y);
                if (itemToDropOn == null)
                    return;

                Channel channelToDropOn = itemToDropOn.Tag as Channel;
                if (channelToDropOn == null)
                    return;

                // Selected rows whose Tag is not a Channel are skipped. If none qualify, the empty
                // list goes to the multi-channel branch.
                for (int i = 0; i < listView.SelectedItems.Count; i++)
                {
                    Channel channel = listView.SelectedItems[i].Tag as Channel;
                    if (channel != null)
                    {
                        channels.Add(channel);
                    }
                }

                if (channels.Count == 1)
                {
                    // The target position is the dropped-on channel's Index, the same 1-based
                    // value the paste uses.
                    this.MoveSelectedChannel(channels[0], channels[0].Index, channelToDropOn.Index);
                }
                else
                {
                    this.MoveSelectedChannels(channels, channelToDropOn.Index);
                }
            }
            finally
            {
                // A new ListViewItemComparer is built from m_Configuration. ListView_ColumnClick
                // later casts the sorter back to this type.
                listView.ListViewItemSorter = new ListViewItemComparer(m_Configuration);
            }
        }

        /// <summary>
        /// Starts a drag from the TV or radio list of the active tab. Only that list and the
        /// favorites tree accept drops, so items cannot be dropped on the other channel list or on
        /// the transponder, satellite or log lists. No drag starts on other tabs.
        /// </summary>
        private void ListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (m_TabControl.SelectedTab == m_TabPageTV)
            {
                m_ListViewTV.AllowDrop = true;
                m_ListViewRadio.AllowDrop = false;
                m_ListViewTransponders.AllowDrop = false;
                m_ListViewSatellites.AllowDrop = false;
                m_ListViewLogMessages.AllowDrop = false;
                m_TreeView.AllowDrop = true;
                // The SelectedItems collection is the drag data. Its type name is the format
                // string that ListView_DragOver and the tree handlers test for.
                m_ListViewTV.DoDragDrop( m_ListViewTV.SelectedItems, DragDropEffects.Move);
            }
            else if (m_TabControl.SelectedTab == m_TabPageRadio)
            {
                m_ListViewTV.AllowDrop = false;
                m_ListViewRadio.AllowDrop = true;
                m_ListViewTransponders.AllowDrop = false;
                m_ListViewSatellites.AllowDrop = false;
                m_ListViewLogMessages.AllowDrop = false;
                m_TreeView.AllowDrop = true;
                m_ListViewRadio.DoDragDrop( m_ListViewRadio.SelectedItems, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Sets the drop effect over the favorites tree. Level 2 nodes are favorites under
        /// m_TVFavsRootNode or m_RadioFavsRootNode, and level 3 nodes are their entries. Drops are
        /// only accepted on these two levels, and only within the same TV or radio root.
        /// </summary>
        private void m_TreeView_DragOver(object sender, DragEventArgs e)
        {
            Point targetPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = ((TreeView)sender).GetNodeAt(targetPoint);

            if (targetNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            else if (targetNode.Level == 2) // favorite can be dropped (re-order)
            {
                // Reorder favorites of node type 2
                if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
                {
                    TreeNode source = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                    // A favorite entry dropped on a favorite is accepted when the entry's
                    // grandparent is the same root as the target's parent. No configuration flag
                    // is checked for this case.
                    if ((source.Level == 3) &&
                        (source.Parent.Parent == targetNode.Parent))
                    {
                        // drop entry of favorite on other favorite
                        e.Effect = DragDropEffects.Move;
                        return;
                    }

                    // Reordering whole favorites requires the same root and CanSortFavorites.
                    if ((source.Level == 2) &&
                        (source.Parent == targetNode.Parent) &&
                        m_Configuration.CanSortFavorites)
                    {
                        e.Effect = DragDropEffects.Move;
                        return;
                    }

                    e.Effect = DragDropEffects.None;
                    return;
                }

                // Dropping a set of channels from the channel list to a favorite list
                if (e.Data.GetDataPresent("System.Windows.Forms.ListView+SelectedListViewItemCollection", false))
                {
                    ListView.SelectedListViewItemCollection sel = e.Data.GetData("System.Windows.Forms.ListView+SelectedListViewItemCollection") as ListView.SelectedListViewItemCollection;
                    if (sel == null)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    // Only the first dragged channel's type is checked, and it must match the root
                    // of the target favorite.
                    Channel theChannel = sel[0].Tag as Channel;
                    if (theChannel == null)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    if (theChannel.Type == ChannelType.TV)
                    {
                        // A TV channel is accepted only on a favorite directly under the TV
                        // favorites root, and a radio channel only under the radio root.
                        if (targetNode.Parent == m_TVFavsRootNode)
                        {
                            // drop tv channel on a tv favorite
                            e.Effect = DragDropEffects.Move;
                            return;
                        }
                    }
                    else  // Radio
                    {
                        if (targetNode.Parent == m_RadioFavsRootNode)
                        {
                            // drop radio channel on a radio favorite
                            e.Effect = DragDropEffects.Move;
                            return;
                        }
                    }

                    e.Effect = DragDropEffects.None;
                    return;
                }

                e.Effect = DragDropEffects.None;
                return;
            }
            else if (targetNode.Level == 3) // channel can be dropped after channel
            {
                // Entry of favorite
                if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
                {
                    TreeNode source = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                    // Moving an entry onto another entry requires both to be in the same TV or
                    // radio root, possibly in different favorites, and CanSortFavoriteEntries.
                    if ((source.Level == 3) &&
                        (source.Parent.Parent == targetNode.Parent.Parent) &&
                        m_Configuration.CanSortFavoriteEntries)
                    {
                        e.Effect = DragDropEffects.Move;
                        return;
                    }

                    e.Effect = DragDropEffects.None;
                    return;
                }

                // Dropping a set of channels from the channel list to a favorite list
                if (e.Data.GetDataPresent("System.Windows.Forms.ListView+SelectedListViewItemCollection", false))
                {
                    // Inserting list channels at a particular entry position counts as sorting
                    // entries, so it needs the same permission as reordering entries.
                    if (!m_Configuration.CanSortFavoriteEntries)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    ListView.SelectedListViewItemCollection sel = e.Data.GetData("System.Windows.Forms.ListView+SelectedListViewItemCollection") as ListView.SelectedListViewItemCollection;
                    if (sel == null)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    Channel theChannel = sel[0].Tag as Channel;
                    if (theChannel == null)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    if (theChannel.Type == ChannelType.TV)
                    {
                        // For an entry target the root is two levels up, with the favorite in
                        // between.
                        if (targetNode.Parent.Parent == m_TVFavsRootNode)
                        {
                            // drop tv channel on the node of a tv favourite
                            e.Effect = DragDropEffects.Move;
                            return;
                        }
                    }
                    else  // Radio
                    {
                        if (targetNode.Parent.Parent == m_RadioFavsRootNode)
                        {
                            // drop radio channel on the node of a radio favourite
                            e.Effect = DragDropEffects.Move;
                            return;
                        }
                    }

                    e.Effect = DragDropEffects.None;
                    return;
                }

                e.Effect = DragDropEffects.None;
                return;
            }
            else
            {
                // Root nodes and other levels never accept a drop.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Performs the drop approved by m_TreeView_DragOver. It handles moving an entry, moving a
        /// favorite and inserting list channels before an entry. Channels dropped on a favorite
        /// node instead fall through to AddChannelToFavorite at the end.
        /// </summary>
        private void m_TreeView_DragDrop(object sender, DragEventArgs e)
        {
            Point targetPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = ((TreeView)sender).GetNodeAt(targetPoint);
            List<Channel> srcChannels = new List<Channel>();

            //Reorder favorites
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                TreeNode source = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                if (source.Level == 3)
                {
                    Channel channelToMove = source.Tag as Channel;
                    Favorite srcFavorite = source.Parent.Tag as Favorite;

                    // Dropping an entry on itself changes nothing.
                    if (source == targetNode)
                    {
                        return;
                    }

                    if (channelToMove != null)
                    {
                        srcChannels.Add(channelToMove);
                    }

                    // The tree's delete menu handler runs before the entry is re-placed, for both
                    // an entry target and a favorite target.
                    this.m_TreeViewDeleteToolStripMenuItem_Click(this, EventArgs.Empty);

                    // If the target is a favorite node rather than an entry, this block is skipped
                    // and the collected channel reaches the AddChannelToFavorite loop at the end.
                    if (targetNode.Level == 3)
                    {
                        Channel channelToDropAfter = targetNode.Tag as Channel;
                        if ((channelToMove != null) && (channelToDropAfter != null))
                        {
                            TreeNode favNode = targetNode.Parent;
                            Favorite dstFavorite = favNode.Tag as Favorite;

                            if (dstFavorite != null)
                            {
                                // dest is read before the Remove. Moving A onto C in [A,B,C,D]
                                // gives dest 2, then [B,C,D], then [B,C,A,D], so moving down lands
                                // after the target. Moving D onto B gives dest 1, then [A,B,C],
                                // then [A,D,B,C], so moving up lands before it. If the channel is
                                // not in this favorite, Remove does nothing and Insert adds it.
                                int dest = dstFavorite.Channels.IndexOf(channelToDropAfter);
                                dstFavorite.Channels.Remove(channelToMove);
                                dstFavorite.Channels.Insert(dest, channelToMove);

                                source.Remove();
                                // The node is detached first, and targetNode.Index is then read
                                // against the shortened node list.
                                favNode.Nodes.Insert(targetNode.Index, source);

                                // For these four receivers the list view items are refreshed from
                                // a favorite. A move within one favorite refreshes that favorite,
                                // and a move between favorites refreshes the list at index 0 of
                                // the TV or radio favorites.
                                if (m_Configuration.CurrentReceiver == Receiver.Enigma2_V3
                                    || m_Configuration.CurrentReceiver == Receiver.Enigma2_V4
                                    || m_Configuration.CurrentReceiver == Receiver.Titan
                                    || m_Configuration.CurrentReceiver == Receiver.NeutrinoHD)
                                {
                                    if (dstFavorite == srcFavorite)
                                    {
                                        Channel.UpdateListViewItemsOfFavorite(m_Configuration,
                                            channelToMove.Type, dstFavorite, false);
                                    }
                                    else 
                                    {
                                        // resort of favlist AllTV/radio
                                        Favorite allFav = null;
                                        if (channelToMove.Type == ChannelType.TV)
                                        {
                                            allFav = RefToChannelList.TVFavorites[0];
                                        }
                                        else
                                        {
                                            allFav = RefToChannelList.RadioFavorites[0];
                                        }

                                        Channel.UpdateListViewItemsOfFavorite(m_Configuration,
                                            channelToMove.Type, allFav, true);
                                    }
                                    
                                } // if (enigma2)
                            }
                        }

                        return;
                    }
                }
                else if (source.Level == 2)
                {
                    // Favorite

                    object theTag = source.Tag;
                    // A favorite dropped on a favorite is moved in the model list with the same
                    // IndexOf, Remove, Insert sequence as entries, then its node is moved under
                    // the same root. If the target's Tag is not a Favorite, nothing moves.
                    Favorite theFavorite = theTag as Favorite;
                    if (theFavorite != null)
                    {
                        Favorite targetFav = targetNode.Tag as Favorite;
                        if (theFavorite != null && targetFav != null)
                        {
                            if (source.Parent == m_TVFavsRootNode)
                            {
                                int des = RefToChannelList.TVFavorites.IndexOf(targetFav);

                                RefToChannelList.TVFavorites.Remove(theFavorite);
                                RefToChannelList.TVFavorites.Insert(des, theFavorite);

                                source.Remove();
                                m_TVFavsRootNode.Nodes.Insert(targetNode.Index, source);
                            }
                            else if (source.Parent == m_RadioFavsRootNode)
                            {
                                int des = RefToChannelList.RadioFavorites.IndexOf(targetFav);

                                RefToChannelList.RadioFavorites.Remove(theFavorite);
                                RefToChannelList.RadioFavorites.Insert(des, theFavorite);

                                source.Remove();
                                m_RadioFavsRootNode.Nodes.Insert(targetNode.Index, source);
                            }
                        }
                    } // Favorite

                    // After a reorder, each Favorite_UFS910 gets the ListIndex stored in
                    // ChannelListFileIO_UFS910_RAW.m_DicFavoriteLists under its new position.
                    // Positions with no entry in that dictionary keep their old ListIndex.
                    if (theTag is Favorite_UFS910)
                    {
                        if (source.Parent == m_TVFavsRootNode)
                        {
                            for (int i = 0; i < RefToChannelList.TVFavorites.Count; i++)
                            {
                                if (RefToChannelList.TVFavorites[i] is Favorite_UFS910 && ChannelListFileIO_UFS910_RAW.m_DicFavoriteLists != null
                                    && ChannelListFileIO_UFS910_RAW.m_DicFavoriteLists.ContainsKey(i))
                                {
                                    ((Favorite_UFS910)RefToChannelList.TVFavorites[i]).ListIndex = ChannelListFileIO_UFS910_RAW.m_DicFavoriteLists[i];
                                }
                            }
                        }
                        else if (source.Parent == m_RadioFavsRootNode)
                        {
                            for (int i = 0; i < RefToChannelList.RadioFavorites.Count; i++)
                            {
                                if (RefToChannelList.RadioFavorites[i] is Favorite_UFS910 && ChannelListFileIO_UFS910_RAW.m_DicFavoriteLists != null
                                    && ChannelListFileIO_UFS910_RAW.m_DicFavoriteLists.ContainsKey(i))
                                {
                                    ((Favorite_UFS910)RefToChannelList.RadioFavorites[i]).ListIndex = ChannelListFileIO_UFS910_RAW.m_DicFavoriteLists[i];
                                }
                            }
                        }
                    }

                    if (m_Configuration.CurrentReceiver == Receiver.Enigma2_V3
                        || m_Configuration.CurrentReceiver == Receiver.Enigma2_V4
                        || m_Configuration.CurrentReceiver == Receiver.Titan
                        || m_Configuration.CurrentReceiver == Receiver.NeutrinoHD)
                    {
                        // resort of favlist AllTV/radio
                        ChannelType theType = ChannelType.TV;
                        Favorite allFavList = null;
                        // A source that is not under the TV root is treated as radio here.
                        if (source.Parent == m_TVFavsRootNode)
                        {
                            theType = ChannelType.TV;
                            allFavList = RefToChannelList.TVFavorites[0];
                        }
                        else
                        {
                            theType = ChannelType.Radio;
                            allFavList = RefToChannelList.RadioFavorites[0];
                        }

                        Channel.UpdateListViewItemsOfFavorite(m_Configuration,
                            theType, allFavList, true);
                    }

                    // A favorite drop always ends here, so it never reaches the
                    // AddChannelToFavorite loop.
                    return;
                }
            }
            // Dropping selected channels from the channel listview
            else if (e.Data.GetDataPresent("System.Windows.Forms.ListView+SelectedListViewItemCollection", false))
            {
                // Channels dragged from the TV or radio list, in selection order, skipping rows
                // whose Tag is not a Channel.
                ListView.SelectedListViewItemCollection sel = e.Data.GetData("System.Windows.Forms.ListView+SelectedListViewItemCollection") as ListView.SelectedListViewItemCollection;
                if (sel != null)
                {
                    foreach (ListViewItem current in sel)
                    {
                        Channel channel = current.Tag as Channel;
                        if (channel != null)
                        {
                            srcChannels.Add(channel);
                        }
                    }

                    // Dropped on an entry, the channels are inserted before it. Dropped on a
                    // favorite node, this block is skipped and they are added through
                    // AddChannelToFavorite below.
                    if (targetNode.Level == 3)
                    {
                        Channel channelToDropAfter = targetNode.Tag as Channel;
                        if (channelToDropAfter != null)
                        {
                            TreeNode favNode = targetNode.Parent;
                            Favorite dstFavorite = favNode.Tag as Favorite;

                            if (dstFavorite != null)
                            {
                                foreach (Channel sourceChannel in srcChannels)
                                {
                                    // Channels already in the destination favorite are skipped, so
                                    // a favorite never holds the same channel twice through this
                                    // path.
                                    if (!dstFavorite.Channels.Contains(sourceChannel))
                                    {
                                        // The target's position is looked up again for each
                                        // channel, so the set keeps its order before the target.
                                        // Dropping X and Y on C in [A,B,C] gives [A,B,X,C] and
                                        // then [A,B,X,Y,C].
                                        int dest = dstFavorite.Channels.IndexOf(channelToDropAfter);
                                        dstFavorite.Channels.Insert(dest, sourceChannel);

                                        TreeNode tn = new TreeNode(sourceChannel.DisplayName);
                                        tn.Tag = sourceChannel;
                                        // The handler keeps the new node's text in step when the
                                        // channel is renamed.
                                        sourceChannel.ChannelNameChanged += new EventHandler(c_ChannelNameChanged);

                                        // Image 2 marks entries under the TV root and image 3
                                        // marks entries under the radio root.
                                        if (favNode.Parent == m_TVFavsRootNode)
                                        {
                                            tn.ImageIndex = 2;
                                            tn.SelectedImageIndex = 2;
                                        }
                                        else
                                        {
                                            tn.ImageIndex = 3;
                                            tn.SelectedImageIndex = 3;
                                        }

                                        // The target node moves down by one with each insert, so
                                        // the tree keeps the same order as the favorite's channel
                                        // list.
                                        favNode.Nodes.Insert(targetNode.Index, tn);
                                    }
                                }

                                if (m_Configuration.CurrentReceiver == Receiver.Enigma2_V3
                                    || m_Configuration.CurrentReceiver == Receiver.Enigma2_V4
                                    || m_Configuration.CurrentReceiver == Receiver.Titan
                                    || m_Configuration.CurrentReceiver == Receiver.NeutrinoHD)
                                {
                                    // The channel type for the refresh is taken from the first
                                    // dropped channel only.
                                    Channel.UpdateListViewItemsOfFavorite(m_Configuration,
                                        srcChannels[0].Type, dstFavorite, true);
                                }
                                else
                                {
                                    // Manually update the list view items of the dragged channels
                                    foreach (Channel sourceChannel in srcChannels)
                                    {
                                        if (sourceChannel.Type == ChannelType.TV)
                                        {
                                            // Each channel's list view item is rebuilt from the
                                            // full favorites list of its own type.
                                            sourceChannel.UpdateChannelListViewItem(RefToChannelList.TVFavorites);
                                        }
                                        else
                                        {
                                            sourceChannel.UpdateChannelListViewItem(RefToChannelList.RadioFavorites);
                                        }
                                    }
                                }
                            }
                        }

                        return;
                    }
                }
            }

            // Reached for entries or list channels dropped on a favorite node. Each channel is
            // added by AddChannelToFavorite with its own type, so a mixed selection is split
            // between TV and radio.
            foreach (Channel sourceChannel in srcChannels)
            {
                if (sourceChannel.Type == ChannelType.TV)
                {
                    this.AddChannelToFavorite(ChannelType.TV, targetNode, sourceChannel);
                }
                else
                {
                    this.AddChannelToFavorite(ChannelType.Radio, targetNode, sourceChannel);
                }
            }
        }

        /// <summary>
        /// Starts a drag of a favorite or an entry inside the tree. All list views have drops
        /// turned off, so these nodes can only be dropped back on the tree. Nodes at other levels,
        /// such as the roots, cannot be dragged.
        /// </summary>
        private void m_TreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            m_ListViewTV.AllowDrop = false;
            m_ListViewRadio.AllowDrop = false;
            m_ListViewTransponders.AllowDrop = false;
            m_ListViewSatellites.AllowDrop = false;
            m_ListViewLogMessages.AllowDrop = false;

            m_TreeView.AllowDrop = true;
            TreeNode dragTreeNode = e.Item as TreeNode;
            if (dragTreeNode != null)
            {
                if ((dragTreeNode.Level == 2) ||
                    (dragTreeNode.Level == 3))
                {
                    // The TreeNode itself is the drag data, which is the format the tree handlers
                    // test by type name.
                    m_TreeView.DoDragDrop(e.Item, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Sorts the active tab's list by the clicked column and remembers the column and direction
        /// in that tab's fields, so each tab keeps its own sort state.
        /// </summary>
        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int indexOfPreviousColumnClicked = 0;
            bool sortAscending = true;
            ListView listView = null;

            if (m_TabControl.SelectedTab == m_TabPageTV)
            {
                indexOfPreviousColumnClicked = m_iTVIndexOfPreviousColumnClicked;
                sortAscending = m_bTVSortAscending;
                listView = m_ListViewTV;
            }
            else if (m_TabControl.SelectedTab == m_TabPageRadio)
            {
                indexOfPreviousColumnClicked = m_iRadioIndexOfPreviousColumnClicked;
                sortAscending = m_bRadioSortAscending;
                listView = m_ListViewRadio;
            }
            else if (m_TabControl.SelectedTab == m_TabPageTransponders)
            {
                indexOfPreviousColumnClicked = m_iTranspondersIndexOfPreviousColumnClicked;
                sortAscending = m_bTranspondersSortAscending;
                listView = m_ListViewTransponders;
            }
            else if (m_TabControl.SelectedTab == m_TabPageSatellites)
            {
                indexOfPreviousColumnClicked = m_iSatellitesIndexOfPreviousColumnClicked;
                sortAscending = m_bSatellitesSortAscending;
                listView = m_ListViewSatellites;
            }

            // Clicking a new column starts ascending, and clicking the same column again flips the
            // direction. For example, column 2 sorts ascending, column 2 again sorts descending,
            // and column 3 then sorts ascending.
            if (e.Column != indexOfPreviousColumnClicked)
            {
                // When a new column to sort is clicked always start by sorting ascending
                sortAscending = true;
            }
            else
            {
                sortAscending = !sortAscending;
            }

            // The cast assumes the list's sorter is a ListViewItemComparer, which
            // ListView_DragDrop puts back after each drop.
            ListViewItemComparer comparer = (ListViewItemComparer)listView.ListViewItemSorter;
            comparer.CurrentColumn = e.Column;
            comparer.SortAscending = sortAscending;
            listView.Sort();
            indexOfPreviousColumnClicked = e.Column;

            // The local values are written back to the active tab's fields so the next click can
            // compare against them.
            if (m_TabControl.SelectedTab == m_TabPageTV)
            {
                m_iTVIndexOfPreviousColumnClicked = indexOfPreviousColumnClicked;
                m_bTVSortAscending = sortAscending;
            }
            else if (m_TabControl.SelectedTab == m_TabPageRadio)
            {
                m_iRadioIndexOfPreviousColumnClicked = indexOfPreviousColumnClicked;
                m_bRadioSortAscending = sortAscending;
            }
            else if (m_TabControl.SelectedTab == m_TabPageTransponders)
            {
                m_iTranspondersIndexOfPreviousColumnClicked = indexOfPreviousColumnClicked;
                m_bTranspondersSortAscending = sortAscending;
            }
            else if (m_TabControl.SelectedTab == m_TabPageSatellites)
            {
                m_iSatellitesIndexOfPreviousColumnClicked = indexOfPreviousColumnClicked;
                m_bSatellitesSortAscending = sortAscending;
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the TV and radio lists: Ctrl+X, C and V for clipboard operations,
        /// Delete or Backspace to delete, and Space to open the context menu. Nothing happens while
        /// RefToChannelList is null.
        /// </summary>
        private void ListViewTVRadio_KeyDown(object sender, KeyEventArgs e)
        {
            if (RefToChannelList == null) return;

            // Modifiers must be exactly Control, so Ctrl+Shift+X and similar combinations do
            // nothing here.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.X:
                        // Cut
                        if (m_Configuration.CanCutCopyPasteChannels)
                        {
                            this.Cut();
                        }
                        break;
                    case Keys.C:
                        // Copy
                        if (m_Configuration.CanCutCopyPasteChannels)
                        {
                            this.Copy();
                        }
                        break;
                    case Keys.V:
                        // Paste
                        if (m_Configuration.CanCutCopyPasteChannels)
                        {
                            this.Paste();
                        }
                        break;
                }
            } // if (e.Modifiers == Keys.Control)

            // This test does not look at modifiers, so Delete also deletes with Ctrl or Shift
            // held. Deletion depends on CanDeleteChannels, separately from the clipboard
            // permission.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Delete
                if (m_Configuration.CanDeleteChannels)
                {
                    this.DeleteSelectedChannels();
                    this.ReIndexChannelsAccordingToChannelList();
                }
            }

            //Context menu for TV/Radio ListView
            if (e.KeyCode == Keys.Space)
            {
                if (m_TabControl.SelectedTab == m_TabPageTV)
                {
                    if (m_ListViewTV.SelectedItems.Count != 0)
                    {
                        // The menu opens at a fixed point in the list's client area rather than at
                        // the mouse position, because Space comes from the keyboard.
                        m_TVRadioListViewContextMenuStrip.Show(m_ListViewTV, new Point(10, 20));
                    }
                }
                else if (m_TabControl.SelectedTab == m_TabPageRadio)
                {
                    if (m_ListViewRadio.SelectedItems.Count != 0)
                    {
                        m_TVRadioListViewContextMenuStrip.Show(m_ListViewRadio, new Point(10, 20));
                    }
                }
            }
        }

        /// <summary>
        /// Delete or Backspace in the transponder list goes through the same handler as the Delete
        /// Transponder menu item. Space opens that list's context menu when rows are selected.
        /// </summary>
        private void m_ListViewTransponders_KeyDown(object sender, KeyEventArgs e)
        {
            if (RefToChannelList == null) return;

            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                this.m_DeleteTransponderToolStripMenuItem_Click(this, EventArgs.Empty);
            }

            //Context menu for Transponders ListView
            if (e.KeyCode == Keys.Space)
            {
                if (m_TabControl.SelectedTab == m_TabPageTransponders)
                {
                    if (m_ListViewTransponders.SelectedItems.Count != 0)
                    {
                        m_TranspondersListViewContextMenuStrip.Show(m_ListViewTransponders, new Point(10, 20));
                    }
                }
            }
        }

        /// <summary>
        /// Same key handling as the transponder list, routed to the satellite delete handler and
        /// the satellite context menu.
        /// </summary>
        private void m_ListViewSatellites_KeyDown(object sender, KeyEventArgs e)
        {
            if (RefToChannelList == null) return;

            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                this.m_DeleteSatelliteToolStripMenuItem_Click(this, EventArgs.Empty);
            }

            //Context menu for Satellites ListView
            if (e.KeyCode == Keys.Space)
            {
                if (m_TabControl.SelectedTab == m_TabPageSatellites)
                {
                    if (m_ListViewSatellites.SelectedItems.Count != 0)
                    {
                        m_SatellitesListViewContextMenuStrip.Show(m_ListViewSatellites, new Point(10, 20));
                    }
                }
            }
        }

        /// <summary>
        /// A double-click opens the edit handler of the active tab only when exactly one row is
        /// selected and that tab's edit permission is set. The original sender and arguments are
        /// passed through to the handler.
        /// </summary>
        private void ListView_DoubleClick(object sender, EventArgs e)
        {
            if (RefToChannelList == null) return;

            if (m_TabControl.SelectedTab == m_TabPageTV)
            {
                if (m_ListViewTV.SelectedItems.Count == 1 && m_Configuration.CanEditChannels)
                {
                    this.m_EditToolStripMenuItem_Click(sender, e);
                }
            }
            else if (m_TabControl.SelectedTab == m_TabPageRadio)
            {
                if (m_ListViewRadio.SelectedItems.Count == 1 && m_Configuration.CanEditChannels)
                {
                    this.m_EditToolStripMenuItem_Click(sender, e);
                }
            }
            else if (m_TabControl.SelectedTab == m_TabPageTransponders)
            {
                if ((m_ListViewTransponders.SelectedItems.Count == 1) && m_Configuration.CanEditTransponders)
                {
                    this.m_EditTransponderToolStripMenuItem_Click(sender, e);
                }
            }
            else if (m_TabControl.SelectedTab == m_TabPageSatellites)
            {
                if ((m_ListViewSatellites.SelectedItems.Count == 1) && m_Configuration.CanEditSatellites)
                {
                    this.m_EditSatelliteToolStripMenuItem_Click(sender, e);
                }
            }
        }
    } // class
} // namespace
