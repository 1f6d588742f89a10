/*
 * Handles the context menus, menu commands and tree-view events for transponders, satellites and
 * favorites in the main editing control. Each menu Opening handler enables or disables commands
 * based on how many items are selected, whether a channel list is loaded in RefToChannelList, and
 * the permission flags in m_Configuration. Click handlers find model objects through the Tag of
 * list-view items and keep the RefToChannelList collections in step with the visible items.
 * Deleting a satellite cascades down to its transponders and their TV and radio channels. Tree
 * handlers record the clicked node in m_SelectedNode, which the rename and colour commands read
 * afterwards; favorites sit at tree level 2 and their channels at level 3.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SatChannelListEditor
{
	public partial class MainControl : UserControl
	{
	#region Transponder Events

	//-------------------------------------------
	private void m_SelectTranspondersWithoutChannelsToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// The wait cursor covers a nested scan: for every transponder, every TV and radio item is
		// checked, so the cost grows with transponders times channels.
		Cursor.Current = Cursors.WaitCursor;
		
		// BeginUpdate holds back repaints until EndUpdate below. The selection is cleared first so
		// that, at the end, only transponders without channels are selected.
		m_ListViewTransponders.BeginUpdate();
		foreach (ListViewItem tpItem in m_ListViewTransponders.Items)
			tpItem.Selected = false;
		
		foreach (ListViewItem tpItem in m_ListViewTransponders.Items)
		{
			// An item whose Tag is not a Transponder yields null. Every channel comparison then
			// fails, so such an item counts as having no channels and gets selected.
			Transponder currentTransponder = tpItem.Tag as Transponder;
			// Only the counts of these two lists are used afterwards.
			List<ListViewItem> channelsOfThisTransponderFoundInTVList = new List<ListViewItem>();
			List<ListViewItem> channelsOfThisTransponderFoundInRadioList = new List<ListViewItem>();
			
			// Channels are matched by reference on ParentTransponder, so a channel pointing to an
			// equal but distinct transponder object does not count.
			foreach (ListViewItem channelItem in m_ListViewTV.Items)
			{
				Channel channel = channelItem.Tag as Channel;
				if (currentTransponder != null && channel != null && 
					channel.ParentTransponder != null && channel.ParentTransponder == currentTransponder)
					channelsOfThisTransponderFoundInTVList.Add(channelItem);
			}
			foreach (ListViewItem channelItem in m_ListViewRadio.Items)
			{
				Channel channel = channelItem.Tag as Channel;
				if (currentTransponder != null && channel != null && 
					channel.ParentTransponder != null && channel.ParentTransponder == currentTransponder)
						channelsOfThisTransponderFoundInRadioList.Add(channelItem);
			}
			
			// Example: a transponder with 0 TV items and 0 radio items is selected and scrolled
			// into view. One with a single channel in either list stays unselected.
			if (channelsOfThisTransponderFoundInTVList  .Count == 0 && 
				channelsOfThisTransponderFoundInRadioList.Count == 0)
			{
				tpItem.Selected = true;
				// EnsureVisible runs for each match, so the view ends up scrolled to the last
				// match in list order.
				tpItem.EnsureVisible();
			}
		}
		m_ListViewTransponders.EndUpdate();
		
		Cursor.Current = Cursors.Default;
	}
	
	//-------------------------------------------
	private void m_SearchDoubleTranspondersToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// The search form receives the tab control, the transponder tab page and its list view.
		// Show(this) opens the form modeless with this control as owner, so this handler returns
		// at once.
		SearchDoubleTranspondersForm search = new SearchDoubleTranspondersForm(m_TabControl, m_TabPageTransponders, m_ListViewTransponders);
		search.Show(this);
	}
	
	//-------------------------------------------
	private void m_TranspondersListViewContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Three cases by selection count: none selected, several selected, exactly one selected.
		if (m_ListViewTransponders.SelectedItems.Count == 0)
		{
			// With no channel list loaded, every transponder command is disabled.
			if (RefToChannelList == null)
			{
				m_NewTransponderToolStripMenuItem             .Enabled = false;
				m_ShowChannelsOnTransponderToolStripMenuItem  .Enabled = false;
				m_EditTransponderToolStripMenuItem            .Enabled = false;
				m_DeleteTransponderToolStripMenuItem          .Enabled = false;
				m_SearchDoubleTranspondersToolStripMenuItem   .Enabled = false;
				m_SelectTranspondersWithoutChannelsToolStripMenuItem.Enabled = false;
				
				m_GoToTVChannelsOfTransponderToolStripMenuItem   .Enabled = false;
				m_GoToRadioChannelsOfTransponderToolStripMenuItem.Enabled = false;
				m_GoToSatelliteToolStripMenuItem                 .Enabled = false;
			}
			else if (RefToChannelList.Satellites.Count > 0)
			{
				// With at least one satellite and no selection, only New (if CanCreateTransponders
				// allows it), the duplicate search and the empty-transponder selection are
				// offered.
				if(m_Configuration.CanCreateTransponders)
					m_NewTransponderToolStripMenuItem         .Enabled = true;
				else
					m_NewTransponderToolStripMenuItem         .Enabled = false;

				m_ShowChannelsOnTransponderToolStripMenuItem  .Enabled = false;
				m_EditTransponderToolStripMenuItem            .Enabled = false;
				m_DeleteTransponderToolStripMenuItem          .Enabled = false;
				m_SearchDoubleTranspondersToolStripMenuItem   .Enabled = true;
				m_SelectTranspondersWithoutChannelsToolStripMenuItem.Enabled = true;
				
				m_GoToTVChannelsOfTransponderToolStripMenuItem   .Enabled = false;
				m_GoToRadioChannelsOfTransponderToolStripMenuItem.Enabled = false;
				m_GoToSatelliteToolStripMenuItem                 .Enabled = false;
			}
			else
			{
				// A loaded list with zero satellites disables every command, New included.
				m_NewTransponderToolStripMenuItem             .Enabled = false;
				m_ShowChannelsOnTransponderToolStripMenuItem  .Enabled = false;
				m_EditTransponderToolStripMenuItem            .Enabled = false;
				m_DeleteTransponderToolStripMenuItem          .Enabled = false;
				m_SearchDoubleTranspondersToolStripMenuItem   .Enabled = false;
				m_SelectTranspondersWithoutChannelsToolStripMenuItem.Enabled = false;
				
				m_GoToTVChannelsOfTransponderToolStripMenuItem   .Enabled = false;
				m_GoToRadioChannelsOfTransponderToolStripMenuItem.Enabled = false;
				m_GoToSatelliteToolStripMenuItem                 .Enabled = false;
			}
		}
		else if (m_ListViewTransponders.SelectedItems.Count > 1)
		{
			// With several transponders selected, Show channels, Edit and the three Go-to commands
			// are off. Delete follows CanDeleteTransponders, and the two list-wide commands stay
			// on.
			if(m_Configuration.CanCreateTransponders)
				m_NewTransponderToolStripMenuItem             .Enabled = true;
			else
				m_NewTransponderToolStripMenuItem             .Enabled = false;
			
			m_ShowChannelsOnTransponderToolStripMenuItem  .Enabled = false;
			m_EditTransponderToolStripMenuItem            .Enabled = false;
			
			if(m_Configuration.CanDeleteTransponders)
				m_DeleteTransponderToolStripMenuItem          .Enabled = true;
			else 
				m_DeleteTransponderToolStripMenuItem          .Enabled = false;
			
			m_SearchDoubleTranspondersToolStripMenuItem   .Enabled = true;
			m_SelectTranspondersWithoutChannelsToolStripMenuItem.Enabled = true;
			
			m_GoToTVChannelsOfTransponderToolStripMenuItem   .Enabled = false;
			m_GoToRadioChannelsOfTransponderToolStripMenuItem.Enabled = false;
			m_GoToSatelliteToolStripMenuItem                 .Enabled = false;
		}
		else 
		{
			// With exactly one transponder selected, Show channels and the Go-to commands are
			// always enabled. New, Edit and Delete each follow their own configuration flag.
			if(m_Configuration.CanCreateTransponders)
				m_NewTransponderToolStripMenuItem             .Enabled = true;
			else
				m_NewTransponderToolStripMenuItem             .Enabled = false;
			
			m_ShowChannelsOnTransponderToolStripMenuItem  .Enabled = true;
			
			if(m_Configuration.CanEditTransponders)
				m_EditTransponderToolStripMenuItem            .Enabled = true;
			else
				m_EditTransponderToolStripMenuItem            .Enabled = false;
				
			if(m_Configuration.CanDeleteTransponders)
				m_DeleteTransponderToolStripMenuItem          .Enabled = true;
			else
				m_DeleteTransponderToolStripMenuItem          .Enabled = false;
			m_SearchDoubleTranspondersToolStripMenuItem   .Enabled = true;
			m_SelectTranspondersWithoutChannelsToolStripMenuItem.Enabled = true;
			
			m_GoToTVChannelsOfTransponderToolStripMenuItem   .Enabled = true;
			m_GoToRadioChannelsOfTransponderToolStripMenuItem.Enabled = true;
			m_GoToSatelliteToolStripMenuItem                 .Enabled = true;
		}
	}
	
	#endregion Transponder Events

	#region Satellite Events

	//-------------------------------------------
	private void m_NewSatelliteToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// The satellite count is taken before the dialog and compared afterwards. That comparison
		// is how this handler detects that the editor added satellites, since no dialog result is
		// checked.
		int satCount = RefToChannelList.Satellites.Count;
		
		// The editor type depends on the receiver, and Enigma2_V3 and Enigma2_V4 share one editor.
		// A receiver with no case here, such as UFS_910_RAW, opens no dialog, so the count
		// comparison finds no change.
		switch (m_Configuration.CurrentReceiver)
		{
			//--------------------------------------------
			case Receiver.UFS_821:
				// The creation constructors take only the channel list and the satellites view,
				// unlike the editing constructors below.
				SatelliteEditor newSatEditorUFS821 = new SatelliteEditor(RefToChannelList, m_ListViewSatellites);
				newSatEditorUFS821.ShowDialog();
				break;

			//--------------------------------------------
			case Receiver.UFS_910_XML:
				SatelliteEditor_UFS910 newSatEditorUFS910 = new SatelliteEditor_UFS910(RefToChannelList, m_ListViewSatellites);
				newSatEditorUFS910.ShowDialog();
				break;

			//--------------------------------------------
			case Receiver.Enigma2_V3:
			case Receiver.Enigma2_V4:
				SatelliteEditor_Enigma2 newSatEditorEnigma2 = new SatelliteEditor_Enigma2(RefToChannelList, m_ListViewSatellites);
				newSatEditorEnigma2.ShowDialog();
				break;

			//--------------------------------------------
			case Receiver.UFS_922:
				SatelliteEditor_UFS922 newSatEditorUFS922 = new SatelliteEditor_UFS922(RefToChannelList, m_ListViewSatellites);
				newSatEditorUFS922.ShowDialog();
				break;

			//--------------------------------------------
			case Receiver.Titan:
				SatelliteEditor_Titan newSatEditorTitan = new SatelliteEditor_Titan(RefToChannelList, m_ListViewSatellites);
				newSatEditorTitan.ShowDialog();
				break;
				
			//--------------------------------------------
			case Receiver.NeutrinoHD:
				SatelliteEditor_NeutrinoHD newSatEditorNeutrinoHD = new SatelliteEditor_NeutrinoHD(RefToChannelList, m_ListViewSatellites);
				newSatEditorNeutrinoHD.ShowDialog();
				break;
		}
		
		// Example: 3 satellites before and 4 after raises OnSatellitesAdded once. A cancelled
		// dialog leaves 3 and raises nothing.
		if (satCount != RefToChannelList.Satellites.Count)
			OnSatellitesAdded(EventArgs.Empty);
	}

	//-------------------------------------------
	private void m_EditSatelliteToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// Needs at least one selected item. The satellites menu's Opening handler enables Edit
		// only when exactly one item is selected.
		ListViewItem selSatItem = m_ListViewSatellites.SelectedItems[0];
		
		switch (m_Configuration.CurrentReceiver)
		{
			//--------------------------------------------
			case Receiver.UFS_821:
				// Each case casts Tag to that receiver's satellite type; a mismatch gives null and
				// no editor opens. Editors get the chosen item and all four list views as well as
				// the channel list.
				Satellite sat = selSatItem.Tag as Satellite;
				if (sat != null)
				{
					SatelliteEditor satEditor = new SatelliteEditor(RefToChannelList, sat, selSatItem, 
						m_ListViewSatellites, m_ListViewTransponders, m_ListViewTV, m_ListViewRadio);
					satEditor.ShowDialog();
				}
				break;

			//--------------------------------------------
			case Receiver.UFS_910_RAW:
			// Unlike creation, UFS_910_RAW is handled here and shares the UFS910 editor with
			// UFS_910_XML.
			case Receiver.UFS_910_XML:
				Satellite_UFS910 sat_UFS910 = selSatItem.Tag as Satellite_UFS910;
				if (sat_UFS910 != null)
				{
					SatelliteEditor_UFS910 satEditor = new SatelliteEditor_UFS910(RefToChannelList, sat_UFS910, selSatItem, 
						m_ListViewSatellites, m_ListViewTransponders, m_ListViewTV, m_ListViewRadio);
					satEditor.ShowDialog();
				}
				break;
			
			//--------------------------------------------
			case Receiver.Enigma2_V3:
			case Receiver.Enigma2_V4:
				Satellite_Enigma2 sat_Enigma2 = selSatItem.Tag as Satellite_Enigma2;
				if (sat_Enigma2 != null)
				{
					SatelliteEditor_Enigma2 satEditor = new SatelliteEditor_Enigma2(RefToChannelList, sat_Enigma2, selSatItem, 
						m_ListViewSatellites, m_ListViewTransponders, m_ListViewTV, m_ListViewRadio);
					satEditor.ShowDialog();
				}
				break;
				
			//--------------------------------------------
			case Receiver.UFS_922:
				Satellite_UFS922 sat_UFS922 = selSatItem.Tag as Satellite_UFS922;
				if (sat_UFS922 != null)
				{
					SatelliteEditor_UFS922 satEditor = new SatelliteEditor_UFS922(RefToChannelList, sat_UFS922, selSatItem, 
						m_ListViewSatellites, m_ListViewTransponders, m_ListViewTV, m_ListViewRadio);
					satEditor.ShowDialog();
				}
				break;
				
			//--------------------------------------------
			case Receiver.Titan:
				Satellite_Titan sat_Titan = selSatItem.Tag as Satellite_Titan;
				if (sat_Titan != null)
				{
					SatelliteEditor_Titan satEditor = new SatelliteEditor_Titan(RefToChannelList, sat_Titan, selSatItem, 
						m_ListViewSatellites, m_ListViewTransponders, m_ListViewTV, m_ListViewRadio);
					satEditor.ShowDialog();
				}
				break;
				
			//--------------------------------------------
			case Receiver.NeutrinoHD:
				Satellite_NeutrinoHD sat_NeutrinoHD = selSatItem.Tag as Satellite_NeutrinoHD;
				if (sat_NeutrinoHD != null)
				{
					SatelliteEditor_NeutrinoHD satEditor = new SatelliteEditor_NeutrinoHD(RefToChannelList, sat_NeutrinoHD, selSatItem, 
						m_ListViewSatellites, m_ListViewTransponders, m_ListViewTV, m_ListViewRadio);
					satEditor.ShowDialog();
				}
				break;
		}	
	}

	//-------------------------------------------
	private void m_DeleteSatelliteToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// Does nothing when no list is loaded or no satellite is selected.
		if (RefToChannelList == null || m_ListViewSatellites.SelectedItems.Count == 0)
			return;
		
		// All four list views and the tree are frozen for the whole cascade and released together
		// after it.
		Cursor.Current = Cursors.WaitCursor;
		m_ListViewTV          .BeginUpdate();
		m_ListViewRadio       .BeginUpdate();
		m_ListViewTransponders.BeginUpdate();
		m_ListViewSatellites  .BeginUpdate();
		m_TreeView.BeginUpdate();
		// For each selected satellite, removal works bottom-up: the channels of each of its
		// transponders, then the transponder, then the satellite. Each object is removed both from
		// its RefToChannelList collection and from its list view.
		foreach (ListViewItem satItem in m_ListViewSatellites.SelectedItems)
		{
			Satellite sat = satItem.Tag as Satellite;
			// Matching items are gathered first and removed in a second loop, so no Items
			// collection is changed while it is being enumerated.
			List<ListViewItem> transpondersOfThisSatellite = new List<ListViewItem>();
			foreach (ListViewItem tpItem in m_ListViewTransponders.Items)
			{
				Transponder tp = tpItem.Tag as Transponder;
				if (sat != null && tp != null && tp.ParentSatellite != null && tp.ParentSatellite == sat)
					transpondersOfThisSatellite.Add(tpItem);
				
			}
			foreach (ListViewItem tpItem in transpondersOfThisSatellite)
			{
				Transponder tp = tpItem.Tag as Transponder;
				List<ListViewItem> channelsOfThisTransponderFoundInTVList    = new List<ListViewItem>();
				List<ListViewItem> channelsOfThisTransponderFoundInRadioList = new List<ListViewItem>();
				foreach (ListViewItem channelItem in m_ListViewTV.Items)
				{
					Channel channel = channelItem.Tag as Channel;
					if (tp != null && channel != null && 
						channel.ParentTransponder != null && channel.ParentTransponder == tp)
						channelsOfThisTransponderFoundInTVList.Add(channelItem);
				}
				foreach (ListViewItem channelItem in m_ListViewRadio.Items)
				{
					Channel channel = channelItem.Tag as Channel;
					if (tp != null && channel != null && 
						channel.ParentTransponder != null && channel.ParentTransponder == tp)
						channelsOfThisTransponderFoundInRadioList.Add(channelItem);
				}
				// Delete channels from TV list
				foreach (ListViewItem channelItem in channelsOfThisTransponderFoundInTVList)
				{
					Channel channel = channelItem.Tag as Channel;
					// An item whose Tag is not a Channel is still removed from the view, but
					// nothing is removed from the model.
					if (channel != null)
						RefToChannelList.TVChannels.Remove(channel);
					m_ListViewTV.Items.Remove(channelItem);
				}
				// Delete channels from Radio list
				foreach (ListViewItem channelItem in channelsOfThisTransponderFoundInRadioList)
				{
					Channel channel = channelItem.Tag as Channel;
					if (channel != null)
						RefToChannelList.RadioChannels.Remove(channel);
					m_ListViewRadio.Items.Remove(channelItem);
				}
				// Delete transponder
				RefToChannelList.Transponders.Remove(tp);
				m_ListViewTransponders.Items.Remove(tpItem);
			}
			// Delete satellite
			RefToChannelList.Satellites.Remove(sat);
			m_ListViewSatellites.Items.Remove(satItem);
		}
		// Repaints are re-enabled only after every selected satellite has been processed.
		m_ListViewTV.EndUpdate();
		m_ListViewRadio.EndUpdate();
		m_ListViewTransponders.EndUpdate();
		m_ListViewSatellites.EndUpdate();
		m_TreeView.EndUpdate();
		
		// Channels are re-indexed for TV and radio after all removals. Then the deleted events are
		// raised in order: channels, transponders, satellites.
		ReIndexChannelsAccordingToChannelList(ChannelType.TV);
		ReIndexChannelsAccordingToChannelList(ChannelType.Radio);
		
		OnChannelsDeleted   (EventArgs.Empty);
		OnTranspondersDeleted(EventArgs.Empty);
		OnSatellitesDeleted  (EventArgs.Empty);
		
		Cursor.Current = Cursors.Default;
	}

	//-------------------------------------------
	private void m_SatellitesListViewContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// With nothing selected and no list loaded, a new empty channel list may be created first,
		// if the configuration allows it. New satellite can then be enabled on this same opening.
		if (m_ListViewSatellites.SelectedItems.Count == 0)
		{
			if (RefToChannelList == null && m_Configuration.CanCreateNewChannelListFromScratch)
				m_Configuration.MainForm.CreateNewChannelList();
			
			if (RefToChannelList != null)
			{
				m_NewSatelliteToolStripMenuItem   .Enabled = true;
				m_EditSatelliteToolStripMenuItem  .Enabled = false;
				m_DeleteSatelliteToolStripMenuItem.Enabled = false;
			}
			else
			{
				m_NewSatelliteToolStripMenuItem   .Enabled = false;
				m_EditSatelliteToolStripMenuItem  .Enabled = false;
				m_DeleteSatelliteToolStripMenuItem.Enabled = false;
			}
		}
		else if (m_ListViewSatellites.SelectedItems.Count > 1)
		{
			// With several satellites selected, Edit is off because the edit handler works on one
			// item; New and Delete stay on.
			m_NewSatelliteToolStripMenuItem   .Enabled = true;
			m_EditSatelliteToolStripMenuItem  .Enabled = false;
			m_DeleteSatelliteToolStripMenuItem.Enabled = true;
		}
		else 
		{
			m_NewSatelliteToolStripMenuItem   .Enabled = true;
			m_EditSatelliteToolStripMenuItem  .Enabled = true;
			m_DeleteSatelliteToolStripMenuItem.Enabled = true;
		}
		
		// The configuration flags are applied last, so they override whatever the selection branch
		// set.
		if(!m_Configuration.CanCreateSatellites)
			m_NewSatelliteToolStripMenuItem.Enabled = false;
		if(!m_Configuration.CanEditSatellites)
			m_EditSatelliteToolStripMenuItem.Enabled = false;
		if(!m_Configuration.CanDeleteSatellites)
			m_DeleteSatelliteToolStripMenuItem.Enabled = false;
	}
	
	#endregion Satellite Events

	#region TreeView Events

	//-------------------------------------------
	private void m_TreeView_KeyDown(object sender, KeyEventArgs e)
	{
		// Keys are ignored until a channel list is loaded.
		if (RefToChannelList == null)
			return;
		
		// Keeps m_SelectedNode, which the rename and colour commands read, in step with the tree's
		// current selection.
		if (m_SelectedNode != m_TreeView.SelectedNode)
			m_SelectedNode = m_TreeView.SelectedNode;
		
		// Delete and Backspace both run the tree's delete command.
		if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
			m_TreeViewDeleteToolStripMenuItem_Click(this, EventArgs.Empty);

		// Space opens the tree context menu at a fixed point near the tree's top-left corner,
		// because a key press gives no pointer position.
		if (e.KeyCode == Keys.Space)
			m_TreeViewContextMenuStrip.Show (m_TreeView, new Point(10, 20));
	}
	
	//-------------------------------------------
	private void m_TreeView_KeyUp(object sender, KeyEventArgs e)
	{
		if (RefToChannelList == null)
			return;
		
		if (m_SelectedNode != m_TreeView.SelectedNode)
			m_SelectedNode = m_TreeView.SelectedNode;
			
		// Arrow keys are handled on key release, using m_SelectedNode just refreshed from the
		// tree's current selection.
		if (e.KeyCode == Keys.Left  || e.KeyCode == Keys.Right || 
			e.KeyCode == Keys.Up    || e.KeyCode == Keys.Down)
		{
			SelectChannelFromNode(m_SelectedNode);
		}
	}
	
	//-------------------------------------------
	private void m_TreeView_DoubleClick(object sender, EventArgs e)
	{
		// Label editing is switched on only by the rename command. A double-click switches it off
		// again.
		m_TreeView.LabelEdit = false;
	}
	
	//-------------------------------------------
	private void m_TreeView_MouseDown(object sender, MouseEventArgs e)
	{
		// Selection is taken on mouse down for any button, so a right-click also selects the node
		// before its context menu commands read m_SelectedNode. Clicks on empty space change
		// nothing.
		TreeNode clickedNode = m_TreeView.GetNodeAt(e.Location);
		if (clickedNode == null)
			return;
		
		m_SelectedNode = clickedNode;
		m_TreeView.SelectedNode = clickedNode;
		SelectChannelFromNode(m_SelectedNode);
	}
	
	//-------------------------------------------
	private void SelectChannelFromNode(TreeNode node)
	{		
		// Only nodes tagged with a Channel have any effect. The TV tab is chosen for TV channels,
		// and every other channel type goes to the radio tab.
		if (node.Tag is Channel)
		{
			Channel channel = node.Tag as Channel;
			ListView listView = null;
			if (channel.Type == ChannelType.TV)
			{
				listView = m_ListViewTV;
				m_TabControl.SelectedTab = m_TabPageTV;
			}
			else
			{
				listView = m_ListViewRadio;
				m_TabControl.SelectedTab = m_TabPageRadio;
			}
			ListViewItem equalItem = null;
			// Every item is deselected, and the one whose Tag is the very same Channel object is
			// remembered; if several match, the last one wins. If none matches, the tab is still
			// switched but nothing is selected.
			foreach (ListViewItem item in listView.Items)
			{
				if (item.Tag is Channel && item.Tag == channel)
					equalItem = item;
					
				item.Selected = false;
			}
			if (equalItem != null)
			{
				equalItem.Selected = true;
				equalItem.EnsureVisible();
			}
		}
	}
		
	//-------------------------------------------
	private void m_TreeView_AfterExpandCollapse(object sender, TreeViewEventArgs e)
	{
		// The expanded or collapsed node becomes the current selection in both the field and the
		// tree.
		m_SelectedNode = e.Node;
		m_TreeView.SelectedNode = m_SelectedNode;
		
		// Nodes at levels 0 and 2 show image 1 when expanded and image 0 when collapsed. Both the
		// normal and selected image indexes are set, so the icon stays the same when the node is
		// selected.
		if (m_SelectedNode.Level == 0 || m_SelectedNode.Level == 2)
		{
			if (m_SelectedNode.IsExpanded)
			{
				m_SelectedNode.ImageIndex = 1;
				m_SelectedNode.SelectedImageIndex = 1;
			}
			else
			{
				m_SelectedNode.ImageIndex = 0;
				m_SelectedNode.SelectedImageIndex = 0;
			}
		}
	}

	//-------------------------------------------
	private void m_TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		try
		{
			// In AfterLabelEdit, node.Text still holds the old label, and e.Label is null when the
			// edit was cancelled or left unchanged.
			TreeNode node = e.Node;
			string oldValue = node.Text;
			string newValue = e.Label;
			
			if (node.Level == 2)
			{
				Favorite fav = node.Tag as Favorite;
				if (fav != null)
				{
					// The favorite's name changes only if it still matches the old text and the
					// new label is not null, so a cancelled edit leaves the favorite untouched.
					if (fav.Name == oldValue && newValue != null)
						fav.Name = newValue;
				}
			}
		}
		finally
		{
			// Editing is turned off in finally, so it is off again even if the update throws.
			m_TreeView.LabelEdit = false;
		}
	}

	//-------------------------------------------
	private void m_TreeViewNewFavoriteToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// Works only when the TV or radio favorites root node is selected; any other node does
		// nothing.
		if (m_SelectedNode == m_TVFavsRootNode)
			CreateNewFavorite(ChannelType.TV);
		else if (m_SelectedNode == m_RadioFavsRootNode)
			CreateNewFavorite(ChannelType.Radio);
	}
	
	//-------------------------------------------
	private void m_TreeViewRenameToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// Renaming is allowed only for level-2 favorites not flagged NoRename. LabelEdit must be
		// true before BeginEdit is called, which is why it is set first.
		Favorite fav = m_SelectedNode.Tag as Favorite;
		if (fav != null && !fav.NoRename && m_SelectedNode.Level == 2)
		{
			m_TreeView.SelectedNode = m_SelectedNode;
			m_TreeView.LabelEdit = true;
			if (!m_SelectedNode.IsEditing)
				m_SelectedNode.BeginEdit();
		}
		else
		{
			m_TreeView.LabelEdit = false;
		}
	}
	
	//-------------------------------------------
	private void m_TreeViewDeleteToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// Reads the tree's own selection rather than the stored field, since the keyboard path
		// also calls this handler.
		m_SelectedNode = m_TreeView.SelectedNode;
		
		// Deleting a whole favorite (level 2) depends on CanDeleteFavorites. Removing a channel
		// from a favorite (level 3) is always allowed.
		if ((m_SelectedNode.Level == 2 && m_Configuration.CanDeleteFavorites  )    ||   
			(m_SelectedNode.Level == 3))
		{
			// For a level-2 favorite, Parent is the root named m_TVFavorites or m_RadioFavorites;
			// for a level-3 channel, Parent.Parent is that root.
			m_TreeView.SelectedNode = m_SelectedNode;
			
			// User want to delete tv or radio favorite complete
			if ((m_SelectedNode.Parent.Name == "m_TVFavorites") || 
				(m_SelectedNode.Parent.Parent.Name == "m_TVFavorites"))
			{
				if (m_SelectedNode.Level == 2)
				{
					Favorite foundFav = null;
					// The favorite is found by reference in the model list, so the node's Tag must
					// be the same object.
					foreach (Favorite fav in RefToChannelList.TVFavorites)
					{
						if (fav == m_SelectedNode.Tag)
						{
							foundFav = fav;
							break;
						}
					}
					if (foundFav != null)
					{
						RefToChannelList.TVFavorites.Remove(foundFav);
						
						Cursor.Current = Cursors.WaitCursor;
						// The favorite is removed from the list before refreshing, so refreshed
						// items no longer reflect it. Enigma2, Titan and NeutrinoHD receivers
						// refresh every TV list item; other receivers refresh only the channels of
						// the removed favorite.
						if(  ( m_Configuration.CurrentReceiver == Receiver.Enigma2_V3 )   || 
							 ( m_Configuration.CurrentReceiver == Receiver.Enigma2_V4 )   ||
							 ( m_Configuration.CurrentReceiver == Receiver.Titan      )   ||
							 ( m_Configuration.CurrentReceiver == Receiver.NeutrinoHD )  )
						{
							Channel.UpdateAllListViewItems(m_Configuration, ChannelType.TV);
						}
						else
						{
							List<Channel> channels = foundFav.Channels;
							foreach (Channel channel in channels)
								channel.UpdateChannelListViewItem(RefToChannelList.TVFavorites);
						}
						Cursor.Current = Cursors.Default;
					}
				}
				// User want to delete channel only from favorite
				else if (m_SelectedNode.Level == 3)
				{
					Favorite foundFav = null;
					foreach (Favorite fav in RefToChannelList.TVFavorites)
					{
						if (fav == m_SelectedNode.Parent.Tag)
						{
							foundFav = fav;
							break;
						}
					}
					if (foundFav != null)
					{
						Channel channel = m_SelectedNode.Tag as Channel;
						if (channel != null)
						{
							// The channel is dropped from the favorite before its list item is
							// refreshed against the favorites list. The four receivers above also
							// refresh the remaining items of that favorite, passing true.
							foundFav.Channels.Remove(channel);
							
							Cursor.Current = Cursors.WaitCursor;
							if(  ( m_Configuration.CurrentReceiver == Receiver.Enigma2_V3 )   || 
								 ( m_Configuration.CurrentReceiver == Receiver.Enigma2_V4 )   ||
								 ( m_Configuration.CurrentReceiver == Receiver.Titan      )   ||
							     ( m_Configuration.CurrentReceiver == Receiver.NeutrinoHD )  )
							{
								channel.UpdateChannelListViewItem(RefToChannelList.TVFavorites);							
								Channel.UpdateListViewItemsOfFavorite(m_Configuration, ChannelType.TV, foundFav, true);
							}
							else
							{
								channel.UpdateChannelListViewItem(RefToChannelList.TVFavorites);
							}
							Cursor.Current = Cursors.Default;
						}
					}
				}
			}
			else if ((m_SelectedNode.Parent.Name == "m_RadioFavorites") || 
					 (m_SelectedNode.Parent.Parent.Name == "m_RadioFavorites"))
			{
				// The radio branch mirrors the TV branch, using RadioFavorites and the
				// m_RadioFavorites root.
				if (m_SelectedNode.Level == 2)
				{
					Favorite foundFav = null;
					foreach (Favorite fav in RefToChannelList.RadioFavorites)
					{
						if (fav == m_SelectedNode.Tag)
						{
							foundFav = fav;
							break;
						}
					}
					if (foundFav != null)
					{
						RefToChannelList.RadioFavorites.Remove(foundFav);
						
						Cursor.Current = Cursors.WaitCursor;
						if(  ( m_Configuration.CurrentReceiver == Receiver.Enigma2_V3 )   || 
							 ( m_Configuration.CurrentReceiver == Receiver.Enigma2_V4 )   ||
							 ( m_Configuration.CurrentReceiver == Receiver.Titan      )   ||
							 ( m_Configuration.CurrentReceiver == Receiver.NeutrinoHD )  )
						{
							Channel.UpdateAllListViewItems(m_Configuration, ChannelType.Radio);
						}
						else
						{
							List<Channel> channels = foundFav.Channels;
							foreach (Channel channel in channels)
								channel.UpdateChannelListViewItem(RefToChannelList.RadioFavorites);
						}
						Cursor.Current = Cursors.Default;
					}
				}
				// User want to delete channel only from favorite
				else if (m_SelectedNode.Level == 3)
				{
					Favorite foundFav = null;
					foreach (Favorite fav in RefToChannelList.RadioFavorites)
					{
						if (fav == m_SelectedNode.Parent.Tag)
						{
							foundFav = fav;
							break;
						}
					}
					if (foundFav != null)
					{
						Channel channel = m_SelectedNode.Tag as Channel;
						if (channel != null)
						{
							foundFav.Channels.Remove(channel);
							
							Cursor.Current = Cursors.WaitCursor;
							if(  ( m_Configuration.CurrentReceiver == Receiver.Enigma2_V3 )   || 
							     ( m_Configuration.CurrentReceiver == Receiver.Enigma2_V4 )   ||
							     ( m_Configuration.CurrentReceiver == Receiver.Titan      )   ||
							     ( m_Configuration.CurrentReceiver == Receiver.NeutrinoHD )  )
							{
								channel.UpdateChannelListViewItem(RefToChannelList.RadioFavorites);
								Channel.UpdateListViewItemsOfFavorite(m_Configuration, ChannelType.Radio, foundFav, true);
							}
							else
							{
								channel.UpdateChannelListViewItem(RefToChannelList.RadioFavorites);
							}
							Cursor.Current = Cursors.Default;
						}
					}
				}
			}
			
			// The tree node is removed even when no matching model object was found or neither
			// root name matched. Clearing m_SelectedNode keeps later commands from acting on the
			// removed node.
			TreeNode parentNode = m_SelectedNode.Parent;
			parentNode.Nodes.Remove(m_SelectedNode);
			m_SelectedNode = null;
		}
	}

	//-------------------------------------------
	private void m_TreeViewSetColorToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// Colours apply only to level-2 favorites. Any dialog result other than Cancel is
		// accepted.
		if (m_SelectedNode.Level == 2)
		{
			m_TreeView.SelectedNode = m_SelectedNode;
			
			Favorite fav = m_SelectedNode.Tag as Favorite;
			if (fav != null)
			{
				ColorPicker colorPicker = new ColorPicker();
				DialogResult dResult = colorPicker.ShowDialog();
				if (dResult != DialogResult.Cancel)
				{
					fav.Color = colorPicker.SelectedColor;
					m_SelectedNode.BackColor = fav.Color;
					List<Channel> channels = fav.Channels;
					
					List<Favorite> favList;
					if (fav.Type == ChannelType.Radio)
					{
						favList = RefToChannelList.RadioFavorites;
						
						// The stored colour is keyed by the favorite's position in its list, not
						// by its name. For example, the third radio favorite is stored under key
						// 2, and an existing key is overwritten rather than added again.
						for (int i = 0; i < favList.Count; i++)
						{
							if (favList[i] == fav)
							{
								// Add or update color in settings file
								if (m_Configuration.ColorsRadioFavorites.ContainsKey(i))
									m_Configuration.ColorsRadioFavorites[i] = fav.Color;
								else
									m_Configuration.ColorsRadioFavorites.Add(i, fav.Color);
							}
						}
					}
					else
					{
						favList = RefToChannelList.TVFavorites;
						
						for (int i = 0; i < favList.Count; i++)
						{
							if (favList[i] == fav)
							{
								// Add or update color in settings file
								if (m_Configuration.ColorsTVFavorites.ContainsKey(i))
									m_Configuration.ColorsTVFavorites[i] = fav.Color;
								else
									m_Configuration.ColorsTVFavorites.Add(i, fav.Color);
							}
						}
					}

					// Afterwards, every channel of the favorite has its list item refreshed
					// against the matching favorites list, so the new colour shows there.
					Cursor.Current = Cursors.WaitCursor;
					foreach (Channel channel in channels)
						channel.UpdateChannelListViewItem(favList);
					Cursor.Current = Cursors.Default;
				}
			}
		}
	}
	
	
	#endregion
	}
}
