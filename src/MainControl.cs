/*
 * Holds the state of the main editing control for TV and radio channels, transponders and
 * satellites: sort settings for each list, tree nodes, separate TV and radio channel clipboards
 * and a set of event handlers. The constructor runs four setup calls in a fixed order and only
 * then creates the two clipboards. Once construction returns, both clipboards exist and are empty.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using AlexPilotti.FTPS.Client;

using DotNetUtilities;

#endregion

namespace SatChannelListEditor
{
	public partial class MainControl : UserControl
	{
		private Configuration m_Configuration;

		/// <summary>
		/// Sort state is kept as one pair for each list view: the index of the column clicked last
		/// and the sort direction. Each index starts at 0 and each direction starts ascending, so
		/// the TV, radio, transponder and satellite views keep their sort settings independently.
		/// </summary>
		private int m_iTVIndexOfPreviousColumnClicked;
		bool m_bTVSortAscending = true;
		private int m_iRadioIndexOfPreviousColumnClicked;
		bool m_bRadioSortAscending = true;
		private int m_iTranspondersIndexOfPreviousColumnClicked;
		bool m_bTranspondersSortAscending = true;
		private int m_iSatellitesIndexOfPreviousColumnClicked;
		bool m_bSatellitesSortAscending = true;

		/// <summary>
		/// All four tree nodes start as null and stay so until assigned. m_SelectedNode is a field
		/// of its own, apart from the three root nodes.
		/// </summary>
		private TreeNode m_RootNode = null;
		private TreeNode m_TVFavsRootNode = null;
		private TreeNode m_RadioFavsRootNode = null;
		private TreeNode m_SelectedNode = null;

		/// <summary>
		/// TV and radio channels get separate clipboard lists, so filling one leaves the other
		/// unchanged.
		/// </summary>
		private List<Channel> m_TVClipboard;
		private List<Channel> m_RadioClipboard;

		/// <summary>
		/// The six handler fields m_EventHandler1 to m_EventHandler6 are null until they are
		/// assigned.
		/// </summary>
		private EventHandler m_EventHandler1;
		private EventHandler m_EventHandler2;
		private EventHandler m_EventHandler3;
		private EventHandler m_EventHandler4;
		private EventHandler m_EventHandler5;
		private EventHandler m_EventHandler6;

		/// <summary>
		/// The field is static, so one flag is shared by every MainControl instance in the process
		/// rather than one per control.
		/// </summary>
		private static bool busy;

		private IContainer components;
		private TreeView m_TreeView;
		private Splitter m_Splitter;
		private MyListView m_ListViewTV;
		private ContextMenuStrip m_TreeViewContextMenuStrip;
		private ToolStripMenuItem m_TreeViewRenameToolStripMenuItem;
		private ToolStripMenuItem m_TreeViewDeleteToolStripMenuItem;
		private ContextMenuStrip m_TVRadioListViewContextMenuStrip;
		private ToolStripMenuItem m_EditToolStripMenuItem;
		private ToolStripMenuItem m_DeleteChannelToolStripMenuItem;
		private ToolStripMenuItem m_MoveToToolStripMenuItem;
		private ToolStripMenuItem m_ReindexToolStripMenuItem;
		private ToolStripMenuItem m_TreeViewNewFavoriteToolStripMenuItem;
		private ToolStripMenuItem m_AddToFavoriteToolStripMenuItem;
		private ToolStripMenuItem m_AddToNewFavoriteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator1;
		private TabControl m_TabControl;
		private TabPage m_TabPageTV;
		private TabPage m_TabPageRadio;
		private TabPage m_TabPageTransponders;
		private TabPage m_TabPageSatellites;
		private MyListView m_ListViewRadio;
		private MyListView m_ListViewTransponders;
		private MyListView m_ListViewSatellites;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem m_GoToTransponderToolStripMenuItem;
		private ContextMenuStrip m_TranspondersListViewContextMenuStrip;
		private ToolStripMenuItem m_ShowChannelsOnTransponderToolStripMenuItem;
		private ToolStripMenuItem m_DeleteTransponderToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem m_GoToTVChannelsOfTransponderToolStripMenuItem;
		private ToolStripMenuItem m_GoToRadioChannelsOfTransponderToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem m_GoToSatelliteToolStripMenuItem;
		private ToolStripMenuItem m_SelectTranspondersWithoutChannelsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private TabPage m_TabPageLogs;
		private MyListView m_ListViewLogMessages;
		private ContextMenuStrip m_SatellitesListViewContextMenuStrip;
		private ToolStripMenuItem m_DeleteSatelliteToolStripMenuItem;
		private ToolStripMenuItem m_CutChannelsToolStripMenuItem;
		private ToolStripMenuItem m_CopyChannelsToolStripMenuItem;
		private ToolStripMenuItem m_PasteChannelsToolStripMenuItem;
		private ToolStripMenuItem m_SearchDoubleTranspondersToolStripMenuItem;
		private ToolStripMenuItem m_EditTransponderToolStripMenuItem;
		private ToolStripMenuItem m_NewTransponderToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem m_NewChannelToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem m_NewSatelliteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem m_EditSatelliteToolStripMenuItem;
		private ToolStripMenuItem m_TreeViewSetColorToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem m_TreeViewRemoveColorToolStripMenuItem;
		private ToolStripMenuItem m_SelectChannelsNotInFavoritesToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripSeparator m_TreeViewEPGScanToolStripSeparator;
		private ToolStripMenuItem m_TreeViewEPGScanOptionsToolStripMenuItem;
		private ToolStripMenuItem m_TreeViewOptimizeEPGScanToolStripMenuItem;
		private ToolStripMenuItem m_TreeViewAddOneChannelPerTransponderToolStripMenuItem;
		private ToolStripMenuItem m_TreeViewExportPiconsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ImageList m_ImageList;

		public MainControl()
		{
			// Designer setup comes first. Until it runs, control fields such as m_TreeView and the
			// list views are null.
			InitializeComponent();

			InitControls();

			InitEvents();

			InitLanguageTexts();

			// Both clipboards are created after all four setup calls, and each starts empty.
			m_TVClipboard = new List<Channel>();
			m_RadioClipboard = new List<Channel>();
		}
	}
}
