/*
 * Handles the favorites tree's context menu and keeps the favorites tree, the channel list views
 * and the configuration in step with one another. Most handlers start from m_SelectedNode and
 * branch on its Level: 0 is the root, 1 is the TV or Radio node, 2 is a favorite and 3 is a
 * channel. Opening decides which menu items apply to that node, and Closed hides the EPG items
 * again. The click handlers then change the Favorite objects, the tree nodes and the list view
 * rows, or write picons to disk. The properties expose the list views and the configuration, whose
 * ChannelList holds the data the handlers read and change.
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
        #region event_handling

        private void m_TreeViewRemoveColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only favorite nodes carry a color, so this does nothing for the root, TV/Radio or
            // channel nodes.
            if (m_SelectedNode.Level == 2)// selected treenode has a favorite attaced
            {
                // The node under the right-click becomes the tree's real selection, so the
                // highlight matches the favorite being changed.
                m_TreeView.SelectedNode = m_SelectedNode;
                Favorite fav = m_SelectedNode.Tag as Favorite;
                if (fav != null)
                {
                    // The color is reset on the Favorite object and on its tree node. The stored
                    // color and the list rows are dealt with below.
                    fav.Color = Color.Transparent;
                    m_SelectedNode.BackColor = SystemColors.Window;

                    List<Channel> channels = fav.Channels;

                    // favs ends up as the TV or Radio favorites list that matches the favorite's
                    // type. It is used twice: to find the favorite's index, and later to repaint
                    // the channel rows.
                    List<Favorite> favs;
                    if (fav.Type == ChannelType.Radio)
                    {
                        favs = m_Configuration.ChannelList.RadioFavorites;
                        // Favorites are matched by reference. The stored color is removed by
                        // calling Remove with the favorite's index i in this list, for example 2
                        // when it is the third radio favorite.
                        for (int i = 0; i < favs.Count; i++)
                            if (favs[i] == fav)
                                m_Configuration.ColorsRadioFavorites.Remove(i);
                    }
                    else
                    {
                        favs = m_Configuration.ChannelList.TVFavorites;
                        for (int i = 0; i < favs.Count; i++)
                            if (favs[i] == fav)
                                if (favs[i] == fav)
                                    m_Configuration.ColorsTVFavorites.Remove(i);
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    // Each channel of the favorite rebuilds its list view item from the whole
                    // favorites list, so its row no longer shows this favorite's color.
                    foreach (Channel c in channels)
                        c.UpdateChannelListViewItem(favs);

                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void m_TreeViewContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // When favorites cannot be edited at all, creating, renaming and deleting are switched
            // off and no per-node rules are applied.
            if (!m_Configuration.CanEditFavorites)
            {
                m_TreeViewNewFavoriteToolStripMenuItem.Enabled = false;
                m_TreeViewRenameToolStripMenuItem.Enabled = false;
                m_TreeViewDeleteToolStripMenuItem.Enabled = false;
                return;
            }

            // InitControlsEnabledState sets this item again on every change of receiver.
            if (!m_Configuration.SupportsPicons)
                m_TreeViewExportPiconsToolStripMenuItem.Enabled = false;

            // No node under the mouse means no target, so every item that acts on a node is
            // disabled.
            if (m_SelectedNode != null)
            {
                switch (m_SelectedNode.Level)
                {
                    case 1: // we right-clicked at a root node

                        if (m_Configuration.CanCreateFavorites)
                            m_TreeViewNewFavoriteToolStripMenuItem.Enabled = true;
                        else
                            m_TreeViewNewFavoriteToolStripMenuItem.Enabled = false;

                        m_TreeViewRenameToolStripMenuItem.Enabled = false;
                        m_TreeViewDeleteToolStripMenuItem.Enabled = false;

                        m_TreeViewSetColorToolStripMenuItem.Enabled = false;
                        m_TreeViewRemoveColorToolStripMenuItem.Enabled = false;
                        break;

                    case 2: // we right-clicked at a favorite node

                        m_TreeViewNewFavoriteToolStripMenuItem.Enabled = false;

                        Favorite fav = m_SelectedNode.Tag as Favorite;
                        // Renaming needs a Favorite on the node that does not have NoRename set.
                        if (fav != null && !fav.NoRename)
                            m_TreeViewRenameToolStripMenuItem.Enabled = true;
                        else
                            m_TreeViewRenameToolStripMenuItem.Enabled = false;

                        // Deleting a favorite depends only on the configuration, not on the
                        // favorite itself.
                        if (m_Configuration.CanDeleteFavorites)
                            m_TreeViewDeleteToolStripMenuItem.Enabled = true;
                        else
                            m_TreeViewDeleteToolStripMenuItem.Enabled = false;

                        m_TreeViewSetColorToolStripMenuItem.Enabled = true;
                        m_TreeViewRemoveColorToolStripMenuItem.Enabled = true;

                        // The EPG scan items start hidden, because Closed hides them after every
                        // use of the menu. They are shown here only for a favorite with EPGScan
                        // set.
                        if (fav.EPGScan)
                        {
                            m_TreeViewEPGScanOptionsToolStripMenuItem.Visible = true;
                            m_TreeViewEPGScanToolStripSeparator.Visible = true;
                        }
                        break;

                    case 3: // we right-clicked at a channel node

                        m_TreeViewNewFavoriteToolStripMenuItem.Enabled = false;
                        m_TreeViewRenameToolStripMenuItem.Enabled = false;
                        // A channel node can be deleted from its favorite, but it cannot be
                        // renamed or colored here.
                        m_TreeViewDeleteToolStripMenuItem.Enabled = true;

                        m_TreeViewSetColorToolStripMenuItem.Enabled = false;
                        m_TreeViewRemoveColorToolStripMenuItem.Enabled = false;
                        break;

                    default:
                        m_TreeViewNewFavoriteToolStripMenuItem.Enabled = false;
                        m_TreeViewRenameToolStripMenuItem.Enabled = false;
                        m_TreeViewDeleteToolStripMenuItem.Enabled = false;

                        m_TreeViewSetColorToolStripMenuItem.Enabled = false;
                        m_TreeViewRemoveColorToolStripMenuItem.Enabled = false;
                        break;
                }
            }
            else
            {
                m_TreeViewNewFavoriteToolStripMenuItem.Enabled = false;
                m_TreeViewRenameToolStripMenuItem.Enabled = false;
                m_TreeViewDeleteToolStripMenuItem.Enabled = false;

                m_TreeViewSetColorToolStripMenuItem.Enabled = false;
                m_TreeViewRemoveColorToolStripMenuItem.Enabled = false;
            }
        }

        private void m_TreeViewContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Resetting visibility on close means a later opening on any other node starts with
            // the EPG items hidden.
            m_TreeViewEPGScanToolStripSeparator.Visible = false;
            m_TreeViewEPGScanOptionsToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Adds to an EPG scan favorite the first channel of each transponder found in the full TV
        /// or Radio channel list, keeping the list's order. For example, channels A and B on
        /// transponder T1 and C on T2 give A and C.
        /// </summary>
        private void m_TreeViewAddOneChannelPerTransponderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                TreeNode node = m_SelectedNode;
                Favorite fav = node.Tag as Favorite;

                // The menu item applies only to favorites set up for EPG scanning. Any other node
                // returns at once, and the cursor is still reset in finally.
                if (fav == null || !fav.EPGScan)
                    return;

                List<Channel> list = null;
                if (fav.Type == ChannelType.TV)
                    list = m_Configuration.ChannelList.TVChannels;
                else
                    list = m_Configuration.ChannelList.RadioChannels;

                // Holds the transponders already used. Contains uses List equality on the
                // transponder objects, so a channel is added only when its transponder is new.
                List<Transponder_Titan> transponderList = new List<Transponder_Titan>();
                foreach (Channel_Titan cc in list)
                {
                    // Channels without a parent transponder are skipped, so they are never added
                    // by this action.
                    if (cc.ParentTransponder != null)
                    {
                        if (!transponderList.Contains((Transponder_Titan)cc.ParentTransponder))
                        {
                            transponderList.Add((Transponder_Titan)cc.ParentTransponder);
                            // The channel type comes from the favorite, whichever tab is shown.
                            AddChannelToFavorite(fav.Type, node, cc);
                        }
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Thins an EPG scan favorite down to one channel per transponder and keeps the first
        /// channel of each transponder in the favorite's order. For example, [A(T1), B(T2), C(T1)]
        /// becomes [A, B].
        /// </summary>
        private void m_TreeViewOptimizeEPGScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                TreeNode node = m_SelectedNode;
                Favorite fav = node.Tag as Favorite;

                if (fav == null || !fav.EPGScan)
                    return;

                // Duplicates are collected first and removed afterwards, so fav.Channels is not
                // changed while the foreach is going through it.
                List<Channel_Titan> duplicateChannelList = new List<Channel_Titan>();
                List<Transponder_Titan> transponderList = new List<Transponder_Titan>();
                foreach (Channel_Titan cc in fav.Channels)
                {
                    // Channels with no parent transponder are never marked as duplicates, so they
                    // always stay in the favorite.
                    if (cc.ParentTransponder != null)
                    {
                        if (transponderList.Contains((Transponder_Titan)cc.ParentTransponder))
                        {
                            duplicateChannelList.Add(cc);
                        }
                        else
                        {
                            transponderList.Add((Transponder_Titan)cc.ParentTransponder);
                        }
                    }
                }

                foreach (Channel_Titan cc in duplicateChannelList )
                    fav.Channels.Remove(cc);

                // Tree nodes are matched to removed channels through their Tag. The removals are
                // done in a second pass so node.Nodes is not changed during its own enumeration.
                List<TreeNode> treeNodesToRemove = new List<TreeNode>();
                foreach (TreeNode tn in node.Nodes)
                {
                    if (duplicateChannelList.Contains((Channel_Titan)tn.Tag))
                        treeNodesToRemove.Add(tn);
                }

                foreach (TreeNode tn in treeNodesToRemove)
                    node.Nodes.Remove(tn);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Gathers the channels below the selected node, without duplicates, then asks for a folder
        /// and writes one picon per channel into it.
        /// </summary>
        private void m_TreeViewExportPiconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (m_SelectedNode != null)
                {
                    List<Channel> channelsToSave = new List<Channel>();

                    switch (m_SelectedNode.Level)
                    {
                        // The root takes in the channels of every TV and Radio favorite. A channel
                        // found in several favorites is added once.
                        case 0: // selected treenode is the root node
                            foreach (Favorite fav in m_Configuration.ChannelList.TVFavorites)
                            {
                                foreach (Channel c in fav.Channels)
                                {
                                    if (!channelsToSave.Contains(c))
                                        channelsToSave.Add(c);
                                }
                            }

                            foreach (Favorite fav in m_Configuration.ChannelList.RadioFavorites)
                            {
                                foreach (Channel c in fav.Channels)
                                {
                                    if (!channelsToSave.Contains(c))
                                        channelsToSave.Add(c);
                                }
                            }
                            break;

                        case 1: // selected treenode is the TV or Radio node
                            // A level 1 node is told apart from its sibling by comparing it with
                            // the stored TV and Radio root nodes.
                            if (m_SelectedNode == m_TVFavsRootNode)
                            {
                                foreach (Favorite fav in m_Configuration.ChannelList.TVFavorites)
                                {
                                    foreach (Channel c in fav.Channels)
                                    {
                                        if (!channelsToSave.Contains(c))
                                            channelsToSave.Add(c);
                                    }
                                }
                            }
                            else if (m_SelectedNode == m_RadioFavsRootNode)
                            {
                                foreach (Favorite fav in m_Configuration.ChannelList.RadioFavorites)
                                {
                                    foreach (Channel c in fav.Channels)
                                    {
                                        if (!channelsToSave.Contains(c))
                                            channelsToSave.Add(c);
                                    }
                                }
                            }
                            break;

                        case 2: // selected treenode is a favorite

                            Favorite fav2 = m_SelectedNode.Tag as Favorite;
                            if (fav2 != null)
                                foreach (Channel c in fav2.Channels)
                                {
                                    if (!channelsToSave.Contains(c))
                                        channelsToSave.Add(c);
                                }
                            break;

                        case 3: // selected treenode is a channel

                            Channel c1 = m_SelectedNode.Tag as Channel;
                            if (c1 != null && !channelsToSave.Contains(c1))
                                channelsToSave.Add(c1);
                            break;
                    }

                    // The folder is asked for after the channels have been gathered, so an empty
                    // selection still shows the dialog and then writes nothing.
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

                    DialogResult result = folderBrowserDialog.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        foreach (Channel c in channelsToSave)
                        {
                            // Picons are written only when the current receiver is Titan. For
                            // other receivers the loop runs without saving anything.
                            if (m_Configuration.CurrentReceiver == Receiver.Titan)
                            {
                                ChannelListFileIO_Titan.SavePicon((Channel_Titan)c, folderBrowserDialog.SelectedPath);
                            }
                        }
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Changing the receiver changes which controls are allowed and the texts shown, so both
        /// are refreshed.
        /// </summary>
        private void Configuration_ReceiverSelectedChanged(object sender, EventArgs e)
        {
            InitControlsEnabledState();
            InitLanguageTexts();
        }

        private void Configuration_LanguageSettingChanged(object sender, EventArgs e)
        {
            InitLanguageTexts();
        }

        /// <summary>
        /// Copies each channel's current Name into the text of its channel node, under both the TV
        /// and the Radio favorites. Only level 3 nodes whose Tag is a Channel are updated.
        /// </summary>
        private void c_ChannelNameChanged(object sender, EventArgs e)
        {
            m_TreeView.LabelEdit = true;
            foreach (TreeNode node in m_TVFavsRootNode.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    Channel c = node2.Tag as Channel;
                    if (c != null)
                        node2.Text = c.Name;
                }
            }

            foreach (TreeNode node in m_RadioFavsRootNode.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    Channel c = node2.Tag as Channel;
                    if (c != null)
                        node2.Text = c.Name;
                }
            }
        }

        /// <summary>
        /// Removes from every favorite, and from the tree, the channels that are no longer in the
        /// channel list's TV or Radio channels. Afterwards it refreshes the list views for some
        /// receivers.
        /// </summary>
        private void MainControl_ChannelsDeleted(object sender, EventArgs e)
        {
            bool updateTV = false;
            bool updateRadio = false;
            List<TreeNode> nodesToDelete = new List<TreeNode>();

            foreach (TreeNode n in m_TVFavsRootNode.Nodes)
            {
                Favorite fav = n.Tag as Favorite;
                foreach (TreeNode n2 in n.Nodes)
                {
                    Channel c = n2.Tag as Channel;
                    // A channel node whose channel is missing from the current TV list is removed
                    // from its Favorite at once. Its tree node is removed later, outside the
                    // enumeration of n.Nodes.
                    if (c != null && !RefToChannelList.TVChannels.Contains(c))
                    {
                        nodesToDelete.Add(n2);
                        fav.Channels.Remove(c);
                        // These flags record which channel type lost favorite entries, so only the
                        // affected list views are rebuilt below.
                        updateTV = true;
                    }
                }
            }

            foreach (TreeNode n in m_RadioFavsRootNode.Nodes)
            {
                Favorite fav = n.Tag as Favorite;
                foreach (TreeNode n2 in n.Nodes)
                {
                    Channel c = n2.Tag as Channel;
                    if (c != null && !RefToChannelList.RadioChannels.Contains(c))
                    {
                        nodesToDelete.Add(n2);
                        fav.Channels.Remove(c);
                        updateRadio = true;
                    }
                }
            }

            // Each node is removed through its own parent, because the collected nodes come from
            // many different favorites.
            foreach (TreeNode n in nodesToDelete)
            {
                TreeNode parent = n.Parent;
                parent.Nodes.Remove(n);
            }

            // The image list and list view refresh run only for these receivers or for any
            // receiver that supports picons.
            if (m_Configuration.CurrentReceiver == Receiver.Enigma2_V3 ||
                m_Configuration.CurrentReceiver == Receiver.Enigma2_V4 ||
                m_Configuration.CurrentReceiver == Receiver.Titan ||
                m_Configuration.CurrentReceiver == Receiver.NeutrinoHD ||
                m_Configuration.SupportsPicons)
            {
                InitImageList();

                // With picon support both list views are rebuilt even when no favorite entry of
                // that type was removed.
                if (updateTV || m_Configuration.SupportsPicons)
                    Channel.UpdateAllListViewItems(m_Configuration, ChannelType.TV);
                if (updateRadio || m_Configuration.SupportsPicons)
                    Channel.UpdateAllListViewItems(m_Configuration, ChannelType.Radio);
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// The public list view properties return the control's own ListView instances, so callers
        /// work directly with the displayed controls.
        /// </summary>
        public ListView ListViewTV
        {
            get
            {
                return m_ListViewTV;
            }
        }

        public ListView ListViewRadio
        {
            get
            {
                return m_ListViewRadio;
            }
        }

        public ListView ListViewTransponders
        {
            get
            {
                return m_ListViewTransponders;
            }
        }

        public ListView ListViewSatellites
        {
            get
            {
                return m_ListViewSatellites;
            }
        }

        /// <summary>
        /// Returns null when no Configuration has been set. Setting the value while no
        /// Configuration exists is silently ignored.
        /// </summary>
        public ChannelList RefToChannelList
        {
            get
            {
                if (m_Configuration != null)
                    return m_Configuration.ChannelList;
                return null;
            }
            set
            {
                if (m_Configuration != null)
                    m_Configuration.ChannelList = value;
            }
        }

        /// <summary>
        /// Returns the list view on the selected tab, including the log list. It returns null for
        /// any tab not listed here.
        /// </summary>
        public ListView GetCurrentListView()
        {
            if (m_TabControl.SelectedTab == m_TabPageTV)
                return m_ListViewTV;
            else if (m_TabControl.SelectedTab == m_TabPageRadio)
                return m_ListViewRadio;
            else if (m_TabControl.SelectedTab == m_TabPageTransponders)
                return m_ListViewTransponders;
            else if (m_TabControl.SelectedTab == m_TabPageSatellites)
                return m_ListViewSatellites;
            else if (m_TabControl.SelectedTab == m_TabPageLogs)
                return m_ListViewLogMessages;
            return null;
        }

        public Configuration Configuration
        {
            get
            {
                return m_Configuration;
            }
            set
            {
                m_Configuration = value;
            }
        }
        #endregion

        /// <summary>
        /// Only the Radio tab selects the Radio channel type. The TV, transponder, satellite, log
        /// and any other tab all select TV.
        /// </summary>
        private void m_TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TabControl.SelectedTab == m_TabPageTV)
                m_Configuration.CurrentChannelType = ChannelType.TV;
            else if (m_TabControl.SelectedTab == m_TabPageRadio)
                m_Configuration.CurrentChannelType = ChannelType.Radio;
            else
                m_Configuration.CurrentChannelType = ChannelType.TV;
        }

        /// <summary>
        /// This is the usual designer dispose pattern: the components container is disposed only on
        /// an explicit dispose, before the base class releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
