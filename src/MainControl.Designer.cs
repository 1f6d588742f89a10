namespace SatChannelListEditor
{
    public partial class MainControl : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            m_TreeView = new System.Windows.Forms.TreeView();
            m_TreeViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            m_TreeViewNewFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_TreeViewRenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_TreeViewDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            m_TreeViewSetColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_TreeViewRemoveColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_TreeViewEPGScanToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            m_TreeViewEPGScanOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_TreeViewAddOneChannelPerTransponderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_TreeViewOptimizeEPGScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            m_TreeViewExportPiconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_Splitter = new System.Windows.Forms.Splitter();
            m_ListViewTV = new MyListView();
            m_TVRadioListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            m_ReindexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            m_NewChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            m_EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_MoveToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_DeleteChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_CutChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_CopyChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_PasteChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_AddToFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_AddToNewFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            m_SelectChannelsNotInFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            m_GoToTransponderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_TabControl = new System.Windows.Forms.TabControl();
            m_TabPageTV = new System.Windows.Forms.TabPage();
            m_TabPageRadio = new System.Windows.Forms.TabPage();
            m_ListViewRadio = new MyListView();
            m_TabPageTransponders = new System.Windows.Forms.TabPage();
            m_ListViewTransponders = new MyListView();
            m_TranspondersListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            m_NewTransponderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            m_ShowChannelsOnTransponderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_EditTransponderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_DeleteTransponderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            m_SearchDoubleTranspondersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_SelectTranspondersWithoutChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            m_GoToTVChannelsOfTransponderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_GoToRadioChannelsOfTransponderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            m_GoToSatelliteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_TabPageSatellites = new System.Windows.Forms.TabPage();
            m_ListViewSatellites = new MyListView();
            m_SatellitesListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            m_NewSatelliteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            m_EditSatelliteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_DeleteSatelliteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_TabPageLogs = new System.Windows.Forms.TabPage();
            m_ListViewLogMessages = new MyListView();
            m_ImageList = new System.Windows.Forms.ImageList(components);
            m_TreeViewContextMenuStrip.SuspendLayout();
            m_TVRadioListViewContextMenuStrip.SuspendLayout();
            m_TabControl.SuspendLayout();
            m_TabPageTV.SuspendLayout();
            m_TabPageRadio.SuspendLayout();
            m_TabPageTransponders.SuspendLayout();
            m_TranspondersListViewContextMenuStrip.SuspendLayout();
            m_TabPageSatellites.SuspendLayout();
            m_SatellitesListViewContextMenuStrip.SuspendLayout();
            m_TabPageLogs.SuspendLayout();
            SuspendLayout();
            // 
            // m_TreeView
            // 
            m_TreeView.ContextMenuStrip = m_TreeViewContextMenuStrip;
            m_TreeView.Dock = System.Windows.Forms.DockStyle.Left;
            m_TreeView.Location = new System.Drawing.Point(0, 0);
            m_TreeView.Name = "m_TreeView";
            m_TreeView.Size = new System.Drawing.Size(152, 480);
            m_TreeView.TabIndex = 0;
            // 
            // m_TreeViewContextMenuStrip
            // 
            m_TreeViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { m_TreeViewNewFavoriteToolStripMenuItem, m_TreeViewRenameToolStripMenuItem, m_TreeViewDeleteToolStripMenuItem, toolStripSeparator11, m_TreeViewSetColorToolStripMenuItem, m_TreeViewRemoveColorToolStripMenuItem, m_TreeViewEPGScanToolStripSeparator, m_TreeViewEPGScanOptionsToolStripMenuItem, toolStripSeparator3, m_TreeViewExportPiconsToolStripMenuItem });
            m_TreeViewContextMenuStrip.Name = "m_TreeViewContextMenuStrip";
            m_TreeViewContextMenuStrip.Size = new System.Drawing.Size(148, 176);
            // 
            // m_TreeViewNewFavoriteToolStripMenuItem
            // 
            m_TreeViewNewFavoriteToolStripMenuItem.Name = "m_TreeViewNewFavoriteToolStripMenuItem";
            m_TreeViewNewFavoriteToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            m_TreeViewNewFavoriteToolStripMenuItem.Text = "New favorite";
            m_TreeViewNewFavoriteToolStripMenuItem.Click += new System.EventHandler(m_TreeViewNewFavoriteToolStripMenuItem_Click);
            // 
            // m_TreeViewRenameToolStripMenuItem
            // 
            m_TreeViewRenameToolStripMenuItem.Name = "m_TreeViewRenameToolStripMenuItem";
            m_TreeViewRenameToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            m_TreeViewRenameToolStripMenuItem.Text = "Rename";
            m_TreeViewRenameToolStripMenuItem.Click += new System.EventHandler(m_TreeViewRenameToolStripMenuItem_Click);
            // 
            // m_TreeViewDeleteToolStripMenuItem
            // 
            m_TreeViewDeleteToolStripMenuItem.Image = global::SatChannelListEditor.Properties.Resources.DeleteBitmap;
            m_TreeViewDeleteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_TreeViewDeleteToolStripMenuItem.Name = "m_TreeViewDeleteToolStripMenuItem";
            m_TreeViewDeleteToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            m_TreeViewDeleteToolStripMenuItem.Text = "Delete";
            m_TreeViewDeleteToolStripMenuItem.Click += new System.EventHandler(m_TreeViewDeleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(144, 6);
            // 
            // m_TreeViewSetColorToolStripMenuItem
            // 
            m_TreeViewSetColorToolStripMenuItem.Name = "m_TreeViewSetColorToolStripMenuItem";
            m_TreeViewSetColorToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            m_TreeViewSetColorToolStripMenuItem.Text = "Set color";
            m_TreeViewSetColorToolStripMenuItem.Click += new System.EventHandler(m_TreeViewSetColorToolStripMenuItem_Click);
            // 
            // m_TreeViewRemoveColorToolStripMenuItem
            // 
            m_TreeViewRemoveColorToolStripMenuItem.Name = "m_TreeViewRemoveColorToolStripMenuItem";
            m_TreeViewRemoveColorToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            m_TreeViewRemoveColorToolStripMenuItem.Text = "Remove color";
            m_TreeViewRemoveColorToolStripMenuItem.Click += new System.EventHandler(m_TreeViewRemoveColorToolStripMenuItem_Click);
            // 
            // m_TreeViewEPGScanToolStripSeparator
            // 
            m_TreeViewEPGScanToolStripSeparator.Name = "m_TreeViewEPGScanToolStripSeparator";
            m_TreeViewEPGScanToolStripSeparator.Size = new System.Drawing.Size(144, 6);
            m_TreeViewEPGScanToolStripSeparator.Visible = false;
            // 
            // m_TreeViewEPGScanOptionsToolStripMenuItem
            // 
            m_TreeViewEPGScanOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { m_TreeViewAddOneChannelPerTransponderToolStripMenuItem, m_TreeViewOptimizeEPGScanToolStripMenuItem });
            m_TreeViewEPGScanOptionsToolStripMenuItem.Name = "m_TreeViewEPGScanOptionsToolStripMenuItem";
            m_TreeViewEPGScanOptionsToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            m_TreeViewEPGScanOptionsToolStripMenuItem.Text = "EPG Scan";
            m_TreeViewEPGScanOptionsToolStripMenuItem.Visible = false;
            // 
            // m_TreeViewAddOneChannelPerTransponderToolStripMenuItem
            // 
            m_TreeViewAddOneChannelPerTransponderToolStripMenuItem.Name = "m_TreeViewAddOneChannelPerTransponderToolStripMenuItem";
            m_TreeViewAddOneChannelPerTransponderToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            m_TreeViewAddOneChannelPerTransponderToolStripMenuItem.Text = "Add one channel per transponder";
            m_TreeViewAddOneChannelPerTransponderToolStripMenuItem.Click += new System.EventHandler(m_TreeViewAddOneChannelPerTransponderToolStripMenuItem_Click);
            // 
            // m_TreeViewOptimizeEPGScanToolStripMenuItem
            // 
            m_TreeViewOptimizeEPGScanToolStripMenuItem.Name = "m_TreeViewOptimizeEPGScanToolStripMenuItem";
            m_TreeViewOptimizeEPGScanToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            m_TreeViewOptimizeEPGScanToolStripMenuItem.Text = "Optimize EPG Scan";
            m_TreeViewOptimizeEPGScanToolStripMenuItem.Click += new System.EventHandler(m_TreeViewOptimizeEPGScanToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(144, 6);
            // 
            // m_TreeViewExportPiconsToolStripMenuItem
            // 
            m_TreeViewExportPiconsToolStripMenuItem.Name = "m_TreeViewExportPiconsToolStripMenuItem";
            m_TreeViewExportPiconsToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            m_TreeViewExportPiconsToolStripMenuItem.Text = "Export Picons";
            m_TreeViewExportPiconsToolStripMenuItem.Click += new System.EventHandler(m_TreeViewExportPiconsToolStripMenuItem_Click);
            // 
            // m_Splitter
            // 
            m_Splitter.Location = new System.Drawing.Point(152, 0);
            m_Splitter.Name = "m_Splitter";
            m_Splitter.Size = new System.Drawing.Size(3, 480);
            m_Splitter.TabIndex = 1;
            m_Splitter.TabStop = false;
            // 
            // m_ListViewTV
            // 
            m_ListViewTV.ContextMenuStrip = m_TVRadioListViewContextMenuStrip;
            m_ListViewTV.Dock = System.Windows.Forms.DockStyle.Fill;
            m_ListViewTV.FullRowSelect = true;
            m_ListViewTV.GridLines = true;
            m_ListViewTV.HideSelection = false;
            m_ListViewTV.Location = new System.Drawing.Point(3, 3);
            m_ListViewTV.Name = "m_ListViewTV";
            m_ListViewTV.Size = new System.Drawing.Size(471, 448);
            m_ListViewTV.TabIndex = 2;
            m_ListViewTV.UseCompatibleStateImageBehavior = false;
            m_ListViewTV.View = System.Windows.Forms.View.Details;
            // 
            // m_TVRadioListViewContextMenuStrip
            // 
            m_TVRadioListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { m_ReindexToolStripMenuItem, toolStripSeparator2, m_NewChannelToolStripMenuItem, toolStripSeparator9, m_EditToolStripMenuItem, m_MoveToToolStripMenuItem, m_DeleteChannelToolStripMenuItem, m_CutChannelsToolStripMenuItem, m_CopyChannelsToolStripMenuItem, m_PasteChannelsToolStripMenuItem, m_AddToFavoriteToolStripMenuItem, toolStripSeparator4, m_SelectChannelsNotInFavoritesToolStripMenuItem, toolStripSeparator12, m_GoToTransponderToolStripMenuItem });
            m_TVRadioListViewContextMenuStrip.Name = "m_ListViewContextMenuStrip";
            m_TVRadioListViewContextMenuStrip.Size = new System.Drawing.Size(206, 270);
            // 
            // m_ReindexToolStripMenuItem
            // 
            m_ReindexToolStripMenuItem.Name = "m_ReindexToolStripMenuItem";
            m_ReindexToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_ReindexToolStripMenuItem.Text = "Reindex";
            m_ReindexToolStripMenuItem.Click += new System.EventHandler(m_ReindexToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(202, 6);
            // 
            // m_NewChannelToolStripMenuItem
            // 
            m_NewChannelToolStripMenuItem.Name = "m_NewChannelToolStripMenuItem";
            m_NewChannelToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_NewChannelToolStripMenuItem.Text = "New";
            m_NewChannelToolStripMenuItem.Click += new System.EventHandler(m_NewChannelToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(202, 6);
            // 
            // m_EditToolStripMenuItem
            // 
            m_EditToolStripMenuItem.Image = global::SatChannelListEditor.Properties.Resources.EditInformation;
            m_EditToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_EditToolStripMenuItem.Name = "m_EditToolStripMenuItem";
            m_EditToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_EditToolStripMenuItem.Text = "Edit";
            m_EditToolStripMenuItem.Click += new System.EventHandler(m_EditToolStripMenuItem_Click);
            // 
            // m_MoveToToolStripMenuItem
            // 
            m_MoveToToolStripMenuItem.Name = "m_MoveToToolStripMenuItem";
            m_MoveToToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_MoveToToolStripMenuItem.Text = "Move to";
            m_MoveToToolStripMenuItem.Click += new System.EventHandler(m_MoveToToolStripMenuItem_Click);
            // 
            // m_DeleteChannelToolStripMenuItem
            // 
            m_DeleteChannelToolStripMenuItem.Image = global::SatChannelListEditor.Properties.Resources.DeleteBitmap;
            m_DeleteChannelToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_DeleteChannelToolStripMenuItem.Name = "m_DeleteChannelToolStripMenuItem";
            m_DeleteChannelToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_DeleteChannelToolStripMenuItem.Text = "Delete";
            m_DeleteChannelToolStripMenuItem.Click += new System.EventHandler(m_DeleteChannelToolStripMenuItem_Click);
            // 
            // m_CutChannelsToolStripMenuItem
            // 
            m_CutChannelsToolStripMenuItem.Name = "m_CutChannelsToolStripMenuItem";
            m_CutChannelsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_CutChannelsToolStripMenuItem.Text = "Cut";
            m_CutChannelsToolStripMenuItem.Click += new System.EventHandler(m_CutChannelsToolStripMenuItem_Click);
            // 
            // m_CopyChannelsToolStripMenuItem
            // 
            m_CopyChannelsToolStripMenuItem.Name = "m_CopyChannelsToolStripMenuItem";
            m_CopyChannelsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_CopyChannelsToolStripMenuItem.Text = "Copy";
            m_CopyChannelsToolStripMenuItem.Click += new System.EventHandler(m_CopyChannelsToolStripMenuItem_Click);
            // 
            // m_PasteChannelsToolStripMenuItem
            // 
            m_PasteChannelsToolStripMenuItem.Name = "m_PasteChannelsToolStripMenuItem";
            m_PasteChannelsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_PasteChannelsToolStripMenuItem.Text = "Paste";
            m_PasteChannelsToolStripMenuItem.Click += new System.EventHandler(m_PasteChannelsToolStripMenuItem_Click);
            // 
            // m_AddToFavoriteToolStripMenuItem
            // 
            m_AddToFavoriteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { m_AddToNewFavoriteToolStripMenuItem, toolStripSeparator1 });
            m_AddToFavoriteToolStripMenuItem.Name = "m_AddToFavoriteToolStripMenuItem";
            m_AddToFavoriteToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_AddToFavoriteToolStripMenuItem.Text = "Add to favorite";
            // 
            // m_AddToNewFavoriteToolStripMenuItem
            // 
            m_AddToNewFavoriteToolStripMenuItem.Name = "m_AddToNewFavoriteToolStripMenuItem";
            m_AddToNewFavoriteToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            m_AddToNewFavoriteToolStripMenuItem.Text = "New favorite";
            m_AddToNewFavoriteToolStripMenuItem.Click += new System.EventHandler(m_AddToNewFavoriteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(202, 6);
            // 
            // m_SelectChannelsNotInFavoritesToolStripMenuItem
            // 
            m_SelectChannelsNotInFavoritesToolStripMenuItem.Name = "m_SelectChannelsNotInFavoritesToolStripMenuItem";
            m_SelectChannelsNotInFavoritesToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_SelectChannelsNotInFavoritesToolStripMenuItem.Text = "Channels not in favorites";
            m_SelectChannelsNotInFavoritesToolStripMenuItem.Click += new System.EventHandler(m_SelectChannelsNotInFavoritesToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new System.Drawing.Size(202, 6);
            // 
            // m_GoToTransponderToolStripMenuItem
            // 
            m_GoToTransponderToolStripMenuItem.Name = "m_GoToTransponderToolStripMenuItem";
            m_GoToTransponderToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            m_GoToTransponderToolStripMenuItem.Text = "Go to transponder";
            m_GoToTransponderToolStripMenuItem.Click += new System.EventHandler(m_GoToTransponderToolStripMenuItem_Click);
            // 
            // m_TabControl
            // 
            m_TabControl.Controls.Add(m_TabPageTV);
            m_TabControl.Controls.Add(m_TabPageRadio);
            m_TabControl.Controls.Add(m_TabPageTransponders);
            m_TabControl.Controls.Add(m_TabPageSatellites);
            m_TabControl.Controls.Add(m_TabPageLogs);
            m_TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            m_TabControl.Location = new System.Drawing.Point(155, 0);
            m_TabControl.Name = "m_TabControl";
            m_TabControl.SelectedIndex = 0;
            m_TabControl.Size = new System.Drawing.Size(485, 480);
            m_TabControl.TabIndex = 3;
            // 
            // m_TabPageTV
            // 
            m_TabPageTV.Controls.Add(m_ListViewTV);
            m_TabPageTV.Location = new System.Drawing.Point(4, 22);
            m_TabPageTV.Name = "m_TabPageTV";
            m_TabPageTV.Padding = new System.Windows.Forms.Padding(3);
            m_TabPageTV.Size = new System.Drawing.Size(477, 454);
            m_TabPageTV.TabIndex = 0;
            m_TabPageTV.Text = "TV";
            m_TabPageTV.UseVisualStyleBackColor = true;
            // 
            // m_TabPageRadio
            // 
            m_TabPageRadio.Controls.Add(m_ListViewRadio);
            m_TabPageRadio.Location = new System.Drawing.Point(4, 22);
            m_TabPageRadio.Name = "m_TabPageRadio";
            m_TabPageRadio.Padding = new System.Windows.Forms.Padding(3);
            m_TabPageRadio.Size = new System.Drawing.Size(477, 454);
            m_TabPageRadio.TabIndex = 1;
            m_TabPageRadio.Text = "Radio";
            m_TabPageRadio.UseVisualStyleBackColor = true;
            // 
            // m_ListViewRadio
            // 
            m_ListViewRadio.ContextMenuStrip = m_TVRadioListViewContextMenuStrip;
            m_ListViewRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            m_ListViewRadio.FullRowSelect = true;
            m_ListViewRadio.GridLines = true;
            m_ListViewRadio.HideSelection = false;
            m_ListViewRadio.Location = new System.Drawing.Point(3, 3);
            m_ListViewRadio.Name = "m_ListViewRadio";
            m_ListViewRadio.Size = new System.Drawing.Size(471, 448);
            m_ListViewRadio.TabIndex = 0;
            m_ListViewRadio.UseCompatibleStateImageBehavior = false;
            m_ListViewRadio.View = System.Windows.Forms.View.Details;
            // 
            // m_TabPageTransponders
            // 
            m_TabPageTransponders.Controls.Add(m_ListViewTransponders);
            m_TabPageTransponders.Location = new System.Drawing.Point(4, 22);
            m_TabPageTransponders.Name = "m_TabPageTransponders";
            m_TabPageTransponders.Padding = new System.Windows.Forms.Padding(3);
            m_TabPageTransponders.Size = new System.Drawing.Size(477, 454);
            m_TabPageTransponders.TabIndex = 2;
            m_TabPageTransponders.Text = "Transponders";
            m_TabPageTransponders.UseVisualStyleBackColor = true;
            // 
            // m_ListViewTransponders
            // 
            m_ListViewTransponders.ContextMenuStrip = m_TranspondersListViewContextMenuStrip;
            m_ListViewTransponders.Dock = System.Windows.Forms.DockStyle.Fill;
            m_ListViewTransponders.FullRowSelect = true;
            m_ListViewTransponders.GridLines = true;
            m_ListViewTransponders.HideSelection = false;
            m_ListViewTransponders.Location = new System.Drawing.Point(3, 3);
            m_ListViewTransponders.Name = "m_ListViewTransponders";
            m_ListViewTransponders.Size = new System.Drawing.Size(471, 448);
            m_ListViewTransponders.TabIndex = 0;
            m_ListViewTransponders.UseCompatibleStateImageBehavior = false;
            m_ListViewTransponders.View = System.Windows.Forms.View.Details;
            // 
            // m_TranspondersListViewContextMenuStrip
            // 
            m_TranspondersListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { m_NewTransponderToolStripMenuItem, toolStripSeparator8, m_ShowChannelsOnTransponderToolStripMenuItem, m_EditTransponderToolStripMenuItem, m_DeleteTransponderToolStripMenuItem, toolStripSeparator7, m_SearchDoubleTranspondersToolStripMenuItem, m_SelectTranspondersWithoutChannelsToolStripMenuItem, toolStripSeparator5, m_GoToTVChannelsOfTransponderToolStripMenuItem, m_GoToRadioChannelsOfTransponderToolStripMenuItem, toolStripSeparator6, m_GoToSatelliteToolStripMenuItem });
            m_TranspondersListViewContextMenuStrip.Name = "m_TranspondersListViewContextMenuStrip";
            m_TranspondersListViewContextMenuStrip.Size = new System.Drawing.Size(268, 226);
            // 
            // m_NewTransponderToolStripMenuItem
            // 
            m_NewTransponderToolStripMenuItem.Name = "m_NewTransponderToolStripMenuItem";
            m_NewTransponderToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            m_NewTransponderToolStripMenuItem.Text = "New";
            m_NewTransponderToolStripMenuItem.Click += new System.EventHandler(m_NewTransponderToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(264, 6);
            // 
            // m_ShowChannelsOnTransponderToolStripMenuItem
            // 
            m_ShowChannelsOnTransponderToolStripMenuItem.Name = "m_ShowChannelsOnTransponderToolStripMenuItem";
            m_ShowChannelsOnTransponderToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            m_ShowChannelsOnTransponderToolStripMenuItem.Text = "Channels on transponder";
            m_ShowChannelsOnTransponderToolStripMenuItem.Click += new System.EventHandler(m_ShowChannelsOnTransponderToolStripMenuItem_Click);
            // 
            // m_EditTransponderToolStripMenuItem
            // 
            m_EditTransponderToolStripMenuItem.Name = "m_EditTransponderToolStripMenuItem";
            m_EditTransponderToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            m_EditTransponderToolStripMenuItem.Text = "Edit";
            m_EditTransponderToolStripMenuItem.Click += new System.EventHandler(m_EditTransponderToolStripMenuItem_Click);
            // 
            // m_DeleteTransponderToolStripMenuItem
            // 
            m_DeleteTransponderToolStripMenuItem.Image = global::SatChannelListEditor.Properties.Resources.DeleteBitmap;
            m_DeleteTransponderToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_DeleteTransponderToolStripMenuItem.Name = "m_DeleteTransponderToolStripMenuItem";
            m_DeleteTransponderToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            m_DeleteTransponderToolStripMenuItem.Text = "Delete";
            m_DeleteTransponderToolStripMenuItem.Click += new System.EventHandler(m_DeleteTransponderToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(264, 6);
            // 
            // m_SearchDoubleTranspondersToolStripMenuItem
            // 
            m_SearchDoubleTranspondersToolStripMenuItem.Name = "m_SearchDoubleTranspondersToolStripMenuItem";
            m_SearchDoubleTranspondersToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            m_SearchDoubleTranspondersToolStripMenuItem.Text = "Double transponders";
            m_SearchDoubleTranspondersToolStripMenuItem.Click += new System.EventHandler(m_SearchDoubleTranspondersToolStripMenuItem_Click);
            // 
            // m_SelectTranspondersWithoutChannelsToolStripMenuItem
            // 
            m_SelectTranspondersWithoutChannelsToolStripMenuItem.Name = "m_SelectTranspondersWithoutChannelsToolStripMenuItem";
            m_SelectTranspondersWithoutChannelsToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            m_SelectTranspondersWithoutChannelsToolStripMenuItem.Text = "Transponders without channels";
            m_SelectTranspondersWithoutChannelsToolStripMenuItem.Click += new System.EventHandler(m_SelectTranspondersWithoutChannelsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(264, 6);
            // 
            // m_GoToTVChannelsOfTransponderToolStripMenuItem
            // 
            m_GoToTVChannelsOfTransponderToolStripMenuItem.Image = global::SatChannelListEditor.Properties.Resources.TVChannel;
            m_GoToTVChannelsOfTransponderToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_GoToTVChannelsOfTransponderToolStripMenuItem.Name = "m_GoToTVChannelsOfTransponderToolStripMenuItem";
            m_GoToTVChannelsOfTransponderToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            m_GoToTVChannelsOfTransponderToolStripMenuItem.Text = "Go to TV channels of transponder";
            m_GoToTVChannelsOfTransponderToolStripMenuItem.Click += new System.EventHandler(m_GoToTVChannelsOfTransponderToolStripMenuItem_Click);
            // 
            // m_GoToRadioChannelsOfTransponderToolStripMenuItem
            // 
            m_GoToRadioChannelsOfTransponderToolStripMenuItem.Image = global::SatChannelListEditor.Properties.Resources.RadioChannel;
            m_GoToRadioChannelsOfTransponderToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_GoToRadioChannelsOfTransponderToolStripMenuItem.Name = "m_GoToRadioChannelsOfTransponderToolStripMenuItem";
            m_GoToRadioChannelsOfTransponderToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            m_GoToRadioChannelsOfTransponderToolStripMenuItem.Text = "Go to Radio channels of transponder";
            m_GoToRadioChannelsOfTransponderToolStripMenuItem.Click += new System.EventHandler(m_GoToRadioChannelsOfTransponderToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(264, 6);
            // 
            // m_GoToSatelliteToolStripMenuItem
            // 
            m_GoToSatelliteToolStripMenuItem.Name = "m_GoToSatelliteToolStripMenuItem";
            m_GoToSatelliteToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            m_GoToSatelliteToolStripMenuItem.Text = "Go to satellite";
            m_GoToSatelliteToolStripMenuItem.Click += new System.EventHandler(m_GoToSatelliteToolStripMenuItem_Click);
            // 
            // m_TabPageSatellites
            // 
            m_TabPageSatellites.Controls.Add(m_ListViewSatellites);
            m_TabPageSatellites.Location = new System.Drawing.Point(4, 22);
            m_TabPageSatellites.Name = "m_TabPageSatellites";
            m_TabPageSatellites.Padding = new System.Windows.Forms.Padding(3);
            m_TabPageSatellites.Size = new System.Drawing.Size(477, 454);
            m_TabPageSatellites.TabIndex = 3;
            m_TabPageSatellites.Text = "Satellites";
            m_TabPageSatellites.UseVisualStyleBackColor = true;
            // 
            // m_ListViewSatellites
            // 
            m_ListViewSatellites.ContextMenuStrip = m_SatellitesListViewContextMenuStrip;
            m_ListViewSatellites.Dock = System.Windows.Forms.DockStyle.Fill;
            m_ListViewSatellites.FullRowSelect = true;
            m_ListViewSatellites.GridLines = true;
            m_ListViewSatellites.HideSelection = false;
            m_ListViewSatellites.Location = new System.Drawing.Point(3, 3);
            m_ListViewSatellites.Name = "m_ListViewSatellites";
            m_ListViewSatellites.Size = new System.Drawing.Size(471, 448);
            m_ListViewSatellites.TabIndex = 0;
            m_ListViewSatellites.UseCompatibleStateImageBehavior = false;
            m_ListViewSatellites.View = System.Windows.Forms.View.Details;
            // 
            // m_SatellitesListViewContextMenuStrip
            // 
            m_SatellitesListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { m_NewSatelliteToolStripMenuItem, toolStripSeparator10, m_EditSatelliteToolStripMenuItem, m_DeleteSatelliteToolStripMenuItem });
            m_SatellitesListViewContextMenuStrip.Name = "m_SatellitesContextMenuStrip";
            m_SatellitesListViewContextMenuStrip.Size = new System.Drawing.Size(108, 76);
            // 
            // m_NewSatelliteToolStripMenuItem
            // 
            m_NewSatelliteToolStripMenuItem.Name = "m_NewSatelliteToolStripMenuItem";
            m_NewSatelliteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            m_NewSatelliteToolStripMenuItem.Text = "New";
            m_NewSatelliteToolStripMenuItem.Click += new System.EventHandler(m_NewSatelliteToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(104, 6);
            // 
            // m_EditSatelliteToolStripMenuItem
            // 
            m_EditSatelliteToolStripMenuItem.Name = "m_EditSatelliteToolStripMenuItem";
            m_EditSatelliteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            m_EditSatelliteToolStripMenuItem.Text = "Edit";
            m_EditSatelliteToolStripMenuItem.Click += new System.EventHandler(m_EditSatelliteToolStripMenuItem_Click);
            // 
            // m_DeleteSatelliteToolStripMenuItem
            // 
            m_DeleteSatelliteToolStripMenuItem.Image = global::SatChannelListEditor.Properties.Resources.DeleteBitmap;
            m_DeleteSatelliteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_DeleteSatelliteToolStripMenuItem.Name = "m_DeleteSatelliteToolStripMenuItem";
            m_DeleteSatelliteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            m_DeleteSatelliteToolStripMenuItem.Text = "Delete";
            m_DeleteSatelliteToolStripMenuItem.Click += new System.EventHandler(m_DeleteSatelliteToolStripMenuItem_Click);
            // 
            // m_TabPageLogs
            // 
            m_TabPageLogs.Controls.Add(m_ListViewLogMessages);
            m_TabPageLogs.Location = new System.Drawing.Point(4, 22);
            m_TabPageLogs.Name = "m_TabPageLogs";
            m_TabPageLogs.Padding = new System.Windows.Forms.Padding(3);
            m_TabPageLogs.Size = new System.Drawing.Size(477, 454);
            m_TabPageLogs.TabIndex = 4;
            m_TabPageLogs.Text = "Messages";
            m_TabPageLogs.UseVisualStyleBackColor = true;
            // 
            // m_ListViewLogMessages
            // 
            m_ListViewLogMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            m_ListViewLogMessages.FullRowSelect = true;
            m_ListViewLogMessages.GridLines = true;
            m_ListViewLogMessages.HideSelection = false;
            m_ListViewLogMessages.Location = new System.Drawing.Point(3, 3);
            m_ListViewLogMessages.Name = "m_ListViewLogMessages";
            m_ListViewLogMessages.Size = new System.Drawing.Size(471, 448);
            m_ListViewLogMessages.TabIndex = 0;
            m_ListViewLogMessages.UseCompatibleStateImageBehavior = false;
            m_ListViewLogMessages.View = System.Windows.Forms.View.Details;
            // 
            // m_ImageList
            // 
            m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            m_ImageList.ImageSize = new System.Drawing.Size(16, 16);
            m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MainControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(m_TabControl);
            Controls.Add(m_Splitter);
            Controls.Add(m_TreeView);
            Name = "MainControl";
            Size = new System.Drawing.Size(640, 480);
            m_TreeViewContextMenuStrip.ResumeLayout(false);
            m_TVRadioListViewContextMenuStrip.ResumeLayout(false);
            m_TabControl.ResumeLayout(false);
            m_TabPageTV.ResumeLayout(false);
            m_TabPageRadio.ResumeLayout(false);
            m_TabPageTransponders.ResumeLayout(false);
            m_TranspondersListViewContextMenuStrip.ResumeLayout(false);
            m_TabPageSatellites.ResumeLayout(false);
            m_SatellitesListViewContextMenuStrip.ResumeLayout(false);
            m_TabPageLogs.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
