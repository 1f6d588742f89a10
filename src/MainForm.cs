/*
 * Runs the main window's commands for channel lists: opening, saving, importing, converting
 * between receivers, transferring to and from a receiver, and printing, while MainControl shows
 * and edits the list. Reading and writing go through a switch on the current receiver that calls
 * that receiver's file reader or writer. A loaded list gets its favourite colours from the
 * settings, is stored in the configuration, and is drawn into MainControl, and then the menu's
 * enabled state is refreshed. The configuration is the shared state: it holds the open list, the
 * current receiver and the profiles, and its static events relabel the menu and refresh it.
 * Changing the receiver converts the list, closes it, switches the receiver so the new columns
 * exist, and loads the converted list again. Downloads and uploads go through a working folder:
 * the transfer runs and is then read, or the list is written and then transferred.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    /// <summary>
    /// The main window: a menu over one MainControl. It owns the open, save, import, transfer,
    /// convert and print commands; MainControl does the editing.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared settings and session state. The constructor registers this form and MainControl
        /// on it, and it carries the open list and the current receiver that most methods here
        /// read.
        /// </summary>
        private Configuration m_Configuration;
        /// <summary>
        /// One document is kept for the window's lifetime, so page settings made in Page Setup
        /// still apply in preview and print. PreparePrintDocument refills its rows before each use.
        /// </summary>
        private TextPrintDocument m_PrintDocument;
        /// <summary>
        /// File or folder the list was opened from or last saved to; null until then, so Save asks
        /// for a path.
        /// </summary>
        private string m_strChannelListPath;

        public MainForm(Configuration config)
        {
            // Creates m_MainControl and the menu items, so it has to run before any of them are
            // touched below.
            InitializeComponent();

            this.Icon = Properties.Resources.SatelliteIcon;

            // MainControl handlers use the configuration without a null check, so it is attached
            // before the form is shown.
            m_Configuration = config;
            m_Configuration.MainForm = this;
            m_Configuration.MainControl = m_MainControl;
            m_MainControl.Configuration = m_Configuration;

            // Built after the configuration is attached, because its constructor takes the
            // configuration.
            m_PrintDocument = new TextPrintDocument(m_Configuration);

            InitLanguageTexts();
            // Reads m_Configuration.ReceiverProfiles and the current profile, so it runs after the
            // configuration is set.
            InitReceiverProfileMenu();
            // Runs at startup so the menu items that need an open list start in the right state.
            InitControlsEnabledState();

            // The type name is qualified as in MainControl, whose property Configuration hides it.
            SatChannelListEditor.Configuration.LanguageSettingChanged += new EventHandler(Configuration_LanguageSettingChanged);
            // The configuration's events are static. Any receiver change, including one made
            // through ChangeReceiver, comes back here to refresh the enabled state.
            SatChannelListEditor.Configuration.ReceiverSelectedChanged += new EventHandler(Configuration_ReceiverSelectedChanged);

            // MainControl builds the receiver's columns only when it relabels with a configuration.
            m_Configuration.OnLanguageSettingChanged(EventArgs.Empty);
        }

        #region Initialize

        /// <summary>
        /// Called at construction and again from Configuration_LanguageSettingChanged, so the
        /// captions follow the language chosen in ChangeLanguageDialog without a restart.
        /// </summary>
        private void InitLanguageTexts()
        {
            this.Text = Properties.Resources.ApplicationName;

            m_FileToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuFile;
            m_NewToolStripMenuItem.Text = Properties.Resources.New;
            m_OpenToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuOpen;
            m_SaveToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuSave;
            m_SaveAsToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuSaveAs;
            m_ImportToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuImport;
            m_DownloadToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuDownload;
            m_UploadToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuUpload;
            m_PageSetupToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuPageSetup;
            m_PrintPreviewToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuPrintPreview;
            m_PrintToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuPrint;
            m_ExitToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuExit;

            m_OptionsToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuOptions;
            m_SettingsToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuSettings;
            m_LanguageToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuLanguage;
            m_ReceiverProfileToolStripMenuItem.Text = Properties.Resources.ReceiverProfilesGroupBoxText;

            m_HelpToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuHelp;
            m_AboutToolStripMenuItem.Text = Properties.Resources.MainFormMainMenuAbout;
        }

        /// <summary>
        /// A command whose class does not exist for the current receiver is disabled, and so is one
        /// that needs an open list while none is open.
        /// </summary>
        private void InitControlsEnabledState()
        {
            Receiver receiver = m_Configuration.CurrentReceiver;
            bool bListOpen = m_Configuration.ChannelList != null;
            // UFS_821 and UFS_910_XML also have no case in DownloadChannelList or
            // UploadChannelList. For them a transfer would only report a failed connection.
            bool bReceiverCommunication = (receiver != Receiver.UFS_821) && (receiver != Receiver.UFS_910_XML);

            // New does not depend on an open list; the configuration alone decides whether the
            // receiver can start from an empty list.
            m_NewToolStripMenuItem.Enabled = m_Configuration.CanCreateNewChannelListFromScratch;
            m_SaveToolStripMenuItem.Enabled = bListOpen;
            m_SaveAsToolStripMenuItem.Enabled = bListOpen;
            // AddChannelFromChannelListDialog has no reader for this receiver.
            m_ImportToolStripMenuItem.Enabled = bListOpen && (receiver != Receiver.NeutrinoHD);
            m_DownloadToolStripMenuItem.Enabled = bReceiverCommunication;
            // Upload needs both a receiver that supports transfer and a list to write to the
            // working folder.
            m_UploadToolStripMenuItem.Enabled = bReceiverCommunication && bListOpen;
        }

        /// <summary>
        /// One item per receiver profile, the current one checked; the menu is shown only while
        /// profiles are in use.
        /// </summary>
        private void InitReceiverProfileMenu()
        {
            // Cleared first because this runs again after settings and profile changes; without it
            // the items would be added twice.
            m_ReceiverProfileToolStripMenuItem.DropDownItems.Clear();
            foreach (ReceiverProfile profile in m_Configuration.ReceiverProfiles)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(profile.ProfileName);
                // The Tag carries the profile to m_ReceiverProfileItem_Click, so the handler needs
                // no lookup.
                item.Tag = profile;
                // Profiles are matched by name, not by reference. With no current profile no item
                // is checked.
                item.Checked = (m_Configuration.CurrentReceiverProfile != null)
                    && (profile.ProfileName == m_Configuration.CurrentReceiverProfile.ProfileName);
                item.Click += new EventHandler(m_ReceiverProfileItem_Click);
                m_ReceiverProfileToolStripMenuItem.DropDownItems.Add(item);
            }
            m_ReceiverProfileToolStripMenuItem.Visible = m_Configuration.UseReceiverProfiles;
        }

        #endregion Initialize


        #region Channel list

        /// <summary>
        /// Creates an empty list for the current receiver. MainControl calls this while a context
        /// menu opens, so it shows nothing modal.
        /// </summary>
        public void CreateNewChannelList()
        {
            // A new list has no file yet. Clearing the path makes Save fall through to Save As.
            LoadChannelList(new ChannelList());
            m_strChannelListPath = null;
        }

        /// <summary>
        /// Makes the list the open one and shows it. The receiver's columns must already exist.
        /// </summary>
        internal void LoadChannelList(ChannelList list)
        {
            // The favourite colours are kept in the settings by position, not in the list files.
            for (int i = 0; i < list.TVFavorites.Count; i++)
            {
                // Colours are keyed by the favourite's position. For example, if the TV colour map
                // has keys 0 and 2 and the list has two TV favourites, favourite 0 takes the
                // stored colour, favourite 1 keeps its own, and key 2 is not used.
                if (m_Configuration.ColorsTVFavorites.ContainsKey(i))
                    list.TVFavorites[i].Color = m_Configuration.ColorsTVFavorites[i];
            }
            // Radio favourites use their own colour map, so the same position can have a different
            // colour for TV and radio.
            for (int i = 0; i < list.RadioFavorites.Count; i++)
            {
                if (m_Configuration.ColorsRadioFavorites.ContainsKey(i))
                    list.RadioFavorites[i].Color = m_Configuration.ColorsRadioFavorites[i];
            }

            // Stored before FillMainControl, which takes the list from the configuration rather
            // than from the parameter.
            m_Configuration.ChannelList = list;
            FillMainControl();
            // Enables Save, Save As, Import and Upload now that a list is open.
            InitControlsEnabledState();
        }

        /// <summary>
        /// Rebuilds MainControl from the configuration's list: the channel list views, then the TV
        /// and radio favourite trees. It is called after a load and after each write.
        /// </summary>
        private void FillMainControl()
        {
            ChannelList list = m_Configuration.ChannelList;
            m_MainControl.FillListView();
            m_MainControl.FillTree(list.TVFavorites, ChannelType.TV);
            m_MainControl.FillTree(list.RadioFavorites, ChannelType.Radio);
        }

        /// <summary>
        /// Used by ChangeReceiver before the receiver switches. It clears the configuration's list,
        /// both views and the save path, and then disables the commands that need a list.
        /// </summary>
        private void CloseChannelList()
        {
            m_Configuration.ChannelList = null;
            m_MainControl.ClearListView();
            m_MainControl.ClearTree();
            m_strChannelListPath = null;
            InitControlsEnabledState();
        }

        /// <summary>
        /// UFS910 raw, Enigma2, Titan and NeutrinoHD keep a list in several files of one folder;
        /// the others in one file.
        /// </summary>
        internal static bool UsesFolder(Receiver receiver)
        {
            // ChooseChannelListPath uses this to pick a folder browser or a file dialog. UFS_821,
            // UFS_910_XML and UFS_922 fall through to a file.
            return (receiver == Receiver.UFS_910_RAW)
                || (receiver == Receiver.Enigma2_V3)
                || (receiver == Receiver.Enigma2_V4)
                || (receiver == Receiver.Titan)
                || (receiver == Receiver.NeutrinoHD);
        }

        /// <summary>
        /// Returns the message for the first file the reader needs that the folder lacks, or null.
        /// </summary>
        private string GetMissingFileMessage(string strFolder)
        {
            string[] files;
            string strMessage;
            // Only the folder receivers have a file set. For file-based receivers the default case
            // returns null, so OpenChannelList skips the check.
            switch (m_Configuration.CurrentReceiver)
            {
                case Receiver.UFS_910_RAW:
                    files = new string[] { "sat.dat", "carrier.dat", "service.dat", "favorite.dat" };
                    strMessage = Properties.Resources.OpenFile_UFS910_MissingFile;
                    break;
                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    files = new string[] { "lamedb" };
                    strMessage = Properties.Resources.OpenFile_Enigma2_MissingFile;
                    break;
                case Receiver.Titan:
                    files = new string[] { "satellites", "transponder", "channel" };
                    strMessage = Properties.Resources.OpenFile_Titan_MissingFile;
                    break;
                case Receiver.NeutrinoHD:
                    files = new string[] { "services.xml", "ubouquets.xml" };
                    strMessage = Properties.Resources.OpenFile_NeutrinoHD_MissingFile;
                    break;
                default:
                    return null;
            }
            // Files are checked in array order and the first missing one is reported. For example,
            // a Titan folder with satellites and channel but no transponder yields the Titan
            // message followed by " transponder".
            foreach (string strFile in files)
            {
                if (!File.Exists(Path.Combine(strFolder, strFile)))
                    return strMessage + " " + strFile;
            }
            return null;
        }

        private ChannelList ReadChannelList(string strPath)
        {
            // The Enigma2 and NeutrinoHD readers also get the configuration. A receiver without a
            // case returns null, which OpenChannelList and DownloadChannelList treat as no list.
            switch (m_Configuration.CurrentReceiver)
            {
                case Receiver.UFS_821:
                    return ChannelListFileIO_UFS821.ReadChannelList(strPath);
                case Receiver.UFS_910_RAW:
                    return ChannelListFileIO_UFS910_RAW.ReadChannelList(strPath);
                case Receiver.UFS_910_XML:
                    return ChannelListFileIO_UFS910_XML.ReadChannelList(strPath);
                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    return ChannelListFileIO_Enigma2.ReadChannelList(strPath, m_Configuration);
                case Receiver.UFS_922:
                    return ChannelListFileIO_UFS922.ReadChannelList(strPath);
                case Receiver.Titan:
                    return ChannelListFileIO_Titan.ReadChannelList(strPath);
                case Receiver.NeutrinoHD:
                    return ChannelListFileIO_NeutrinoHD.ReadChannelList(strPath, m_Configuration);
            }
            return null;
        }

        private void WriteChannelList(string strPath)
        {
            // Writes the list held by the configuration, not one passed in. A receiver without a
            // case writes nothing, but the views are still refilled below.
            ChannelList list = m_Configuration.ChannelList;
            switch (m_Configuration.CurrentReceiver)
            {
                case Receiver.UFS_821:
                    ChannelListFileIO_UFS821.WriteChannelList(list, strPath);
                    break;
                case Receiver.UFS_910_RAW:
                    ChannelListFileIO_UFS910_RAW.WriteChannelList(list, strPath);
                    break;
                case Receiver.UFS_910_XML:
                    ChannelListFileIO_UFS910_XML.WriteChannelList(list, strPath);
                    break;
                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    ChannelListFileIO_Enigma2.WriteChannelList(list, strPath, m_Configuration);
                    break;
                case Receiver.UFS_922:
                    ChannelListFileIO_UFS922.WriteChannelList(list, strPath);
                    break;
                case Receiver.Titan:
                    ChannelListFileIO_Titan.WriteChannelList(list, strPath);
                    break;
                case Receiver.NeutrinoHD:
                    ChannelListFileIO_NeutrinoHD.WriteChannelList(list, strPath);
                    break;
            }
            // Some writers sort, reindex or drop channels, so the views are refilled.
            FillMainControl();
        }

        /// <summary>
        /// Reads the file or folder with the current receiver's reader and shows the list. Returns
        /// false when a needed file is missing or the reader gives no list.
        /// </summary>
        internal bool OpenChannelList(string strPath)
        {
            // Runs before the reader, so a folder lacking a needed file is reported by name
            // instead of being handed to the reader.
            string strMissingFile = GetMissingFileMessage(strPath);
            if (strMissingFile != null)
            {
                MessageBox.Show(this, strMissingFile, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            ChannelList list = ReadChannelList(strPath);
            // On a null list the previous list stays open and the remembered path is unchanged.
            if (list == null)
                return false;

            LoadChannelList(list);
            // The path is remembered only after the list has loaded, so Save goes back to where it
            // came from.
            m_strChannelListPath = strPath;
            m_MainControl.PostLogMessage(Properties.Resources.OpenedSuccessMessage + " " + strPath, false);
            return true;
        }

        internal void SaveChannelList(string strPath)
        {
            // If the writer throws, the exception leaves before the path is updated, so the old
            // save path stays and the caller shows the error.
            WriteChannelList(strPath);
            m_strChannelListPath = strPath;
            m_MainControl.PostLogMessage(Properties.Resources.SavedSuccessMessage + " " + strPath, false);
        }

        /// <summary>
        /// Adds channels of another list of the same receiver to the open list, reusing its
        /// transponders and satellites where they match and adding the missing ones.
        /// </summary>
        internal void AddChannels(List<Channel> channels)
        {
            // Each channel gets an existing transponder, or its own transponder is added under an
            // existing or newly added satellite. The channel is then appended with the next
            // 1-based index, and the views are extended item by item instead of being refilled.
            ChannelList list = m_Configuration.ChannelList;
            foreach (Channel chan in channels)
            {
                Transponder trans;
                Satellite sat;
                if (list.DoesContainTranponderAndSatellite(chan, out trans))
                {
                    // The incoming transponder is dropped and the channel hangs off the list's own
                    // transponder, so nothing else is added.
                    chan.ParentTransponder = trans;
                }
                else
                {
                    if (list.DoesContainSatellite(chan, out sat))
                    {
                        // The transponder is new but its satellite exists, so the transponder is
                        // moved onto the list's satellite object before it is added.
                        chan.ParentTransponder.ParentSatellite = sat;
                    }
                    else
                    {
                        sat = chan.ParentTransponder.ParentSatellite;
                        // New satellites get the next 1-based index. For example, with 3
                        // satellites in the list the added one becomes 4, and its transponder's
                        // SatelliteIndex is set to 4 below.
                        sat.Index = list.Satellites.Count + 1;
                        list.Satellites.Add(sat);
                        m_MainControl.AddSatelliteToListView(sat);
                    }
                    // SatelliteIndex is kept in step with the satellite's Index for both a reused
                    // and a newly added satellite.
                    chan.ParentTransponder.SatelliteIndex = sat.Index;
                    list.Transponders.Add(chan.ParentTransponder);
                    m_MainControl.AddTransponderToListView(chan.ParentTransponder);
                }

                // Any channel that is not TV goes to the radio list, and its index is counted
                // separately there.
                if (chan.Type == ChannelType.TV)
                {
                    chan.Index = list.TVChannels.Count + 1;
                    list.TVChannels.Add(chan);
                }
                else
                {
                    chan.Index = list.RadioChannels.Count + 1;
                    list.RadioChannels.Add(chan);
                }
                m_MainControl.AddChannelToListView(chan, chan.Type);
            }
        }

        #endregion Channel list


        #region Receiver

        private static bool IsUFS910(Receiver receiver)
        {
            return (receiver == Receiver.UFS_910_RAW) || (receiver == Receiver.UFS_910_XML);
        }

        private static bool IsEnigma2(Receiver receiver)
        {
            return (receiver == Receiver.Enigma2_V3) || (receiver == Receiver.Enigma2_V4);
        }

        /// <summary>
        /// Returns the list converted for the new receiver, or null where no converter exists.
        /// UFS910 raw and XML share one object model and need none.
        /// </summary>
        private static ChannelList ConvertChannelListTo(ChannelList list, Receiver oldReceiver, Receiver newReceiver)
        {
            // Each branch is one ordered pair of receivers, and the first match wins. For example,
            // UFS_910_XML to Enigma2_V4 reaches the UFS910-to-Enigma2 branch, and the target is
            // passed so the converter knows which Enigma2 version to build.
            if (IsUFS910(oldReceiver) && IsUFS910(newReceiver))
                return list;
            // V3 to V4 converts in place and returns the same object. V4 to V3 has no branch, so
            // it returns null and ChangeReceiver closes the list.
            if ((oldReceiver == Receiver.Enigma2_V3) && (newReceiver == Receiver.Enigma2_V4))
            {
                ConvertChannelList.ConvertEnigma2_V3_to_V4(list);
                return list;
            }
            if (IsUFS910(oldReceiver) && IsEnigma2(newReceiver))
                return ConvertChannelList.ConvertUFS910ToEnigma2(list, newReceiver);
            if (IsEnigma2(oldReceiver) && IsUFS910(newReceiver))
                return ConvertChannelList.ConvertEnigma2ToUFS910(list);
            if (IsUFS910(oldReceiver) && (newReceiver == Receiver.UFS_821))
                return ConvertChannelList.ConvertUFS910ToUFS821(list);
            if ((oldReceiver == Receiver.UFS_922) && (newReceiver == Receiver.UFS_821))
                return ConvertChannelList.ConvertUFS922ToUFS821(list);
            if ((oldReceiver == Receiver.UFS_922) && IsUFS910(newReceiver))
                return ConvertChannelList.ConvertUFS922ToUFS910(list);
            if ((oldReceiver == Receiver.UFS_922) && IsEnigma2(newReceiver))
                return ConvertChannelList.ConvertUFS922ToEnigma2(list, newReceiver);
            if (IsEnigma2(oldReceiver) && (newReceiver == Receiver.UFS_922))
                return ConvertChannelList.ConvertEnigma2ToUFS922(list);
            if (IsUFS910(oldReceiver) && (newReceiver == Receiver.UFS_922))
                return ConvertChannelList.ConvertUFS910ToUFS922(list);
            if (IsEnigma2(oldReceiver) && (newReceiver == Receiver.Titan))
                return ConvertChannelList.ConvertEnigma2ToTitan(list);
            if ((oldReceiver == Receiver.Titan) && IsEnigma2(newReceiver))
                return ConvertChannelList.ConvertTitanToEnigma2(list, newReceiver);
            if (IsEnigma2(oldReceiver) && (newReceiver == Receiver.NeutrinoHD))
                return ConvertChannelList.ConvertEnigma2ToNeutrinoHD(list);
            return null;
        }

        /// <summary>
        /// Makes the receiver the current one. The open list is converted for it, or closed where
        /// no converter exists.
        /// </summary>
        internal void ChangeReceiver(Receiver newReceiver)
        {
            // Converted into a local before CloseChannelList clears the configuration's list.
            // Where no converter exists the local becomes null and the list is simply closed.
            ChannelList list = m_Configuration.ChannelList;
            if (list != null)
                list = ConvertChannelListTo(list, m_Configuration.CurrentReceiver, newReceiver);

            CloseChannelList();
            // The setter raises ReceiverSelectedChanged, so MainControl builds the new columns
            // before the converted list is filled in.
            m_Configuration.CurrentReceiver = newReceiver;
            // Loaded only after the receiver is set, so the colours and views belong to the new
            // receiver.
            if (list != null)
                LoadChannelList(list);
        }

        /// <summary>
        /// Copies the profile into the settings; a profile of another receiver also changes the
        /// receiver. The Enigma2 profile stands for both Enigma2 versions.
        /// </summary>
        internal void ApplyReceiverProfile(ReceiverProfile profile)
        {
            // The settings are copied before the receiver check, so ChangeReceiver runs with the
            // profile's settings in place.
            profile.ToSettings(m_Configuration);
            m_Configuration.CurrentReceiverProfile = profile;

            Receiver current = m_Configuration.CurrentReceiver;
            // For example, an Enigma2_V4 profile applied while Enigma2_V3 is current changes
            // nothing, and the receiver stays V3.
            if ((profile.Receiver != current) && !(IsEnigma2(profile.Receiver) && IsEnigma2(current)))
                ChangeReceiver(profile.Receiver);

            // Rebuilt so the check mark moves to the applied profile.
            InitReceiverProfileMenu();
        }

        #endregion Receiver


        #region Receiver communication

        /// <summary>
        /// The file or folder in Configuration.GetTmpFolder() that the transfers exchange.
        /// </summary>
        private string GetTmpChannelListPath()
        {
            // UFS_922 exchanges one file inside the working folder; the other transfer receivers
            // read and write the folder itself, matching UsesFolder.
            if (m_Configuration.CurrentReceiver == Receiver.UFS_922)
                return Path.Combine(m_Configuration.GetTmpFolder(), ReceiverCommunication_UFS922.CHANNELLIST_FILENAME);
            return m_Configuration.GetTmpFolder();
        }

        internal bool DownloadChannelList()
        {
            m_MainControl.PostLogMessage(Properties.Resources.MessageStartDownload, true);

            bool bSuccess = false;
            // UFS_821 and UFS_910_XML have no case, so bSuccess stays false and a failed
            // connection is logged.
            switch (m_Configuration.CurrentReceiver)
            {
                case Receiver.UFS_910_RAW:
                    bSuccess = new ReceiverCommunication_UFS910_RAW(this, m_Configuration).DownloadChannelList();
                    break;
                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    bSuccess = new ReceiverCommunication_Enigma2(this, m_Configuration).DownloadChannelList();
                    break;
                case Receiver.UFS_922:
                    bSuccess = new ReceiverCommunication_UFS922(this, m_Configuration).DownloadChannelList();
                    break;
                case Receiver.Titan:
                    bSuccess = new ReceiverCommunication_Titan(this, m_Configuration).DownloadChannelList();
                    break;
                case Receiver.NeutrinoHD:
                    bSuccess = new ReceiverCommunication_NeutrinoHD(this, m_Configuration).DownloadChannelList();
                    break;
            }
            // On a failed transfer the open list is left untouched.
            if (!bSuccess)
            {
                m_MainControl.PostLogMessage(Properties.Resources.ConnectionFailed, true);
                return false;
            }

            // Read with the same reader that Open uses, but from the working folder.
            ChannelList list = ReadChannelList(GetTmpChannelListPath());
            if (list == null)
                return false;

            // Replaces any open list. Its favourite colours come from the settings, as with Open.
            LoadChannelList(list);
            // The working folder is no place to save to, so Save asks for a path.
            m_strChannelListPath = null;
            return true;
        }

        internal bool UploadChannelList()
        {
            // The transfer sends what is in the working folder, so the list is written there first.
            WriteChannelList(GetTmpChannelListPath());

            // Logged after the write, so a write exception leaves before any transfer starts or is
            // logged.
            m_MainControl.PostLogMessage(Properties.Resources.MessageStartUpload, true);

            bool bSuccess = false;
            // The same dispatch as DownloadChannelList. The views have already been refilled by
            // the write, even if the transfer then fails.
            switch (m_Configuration.CurrentReceiver)
            {
                case Receiver.UFS_910_RAW:
                    bSuccess = new ReceiverCommunication_UFS910_RAW(this, m_Configuration).UploadChannelList();
                    break;
                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    bSuccess = new ReceiverCommunication_Enigma2(this, m_Configuration).UploadChannelList();
                    break;
                case Receiver.UFS_922:
                    bSuccess = new ReceiverCommunication_UFS922(this, m_Configuration).UploadChannelList();
                    break;
                case Receiver.Titan:
                    bSuccess = new ReceiverCommunication_Titan(this, m_Configuration).UploadChannelList();
                    break;
                case Receiver.NeutrinoHD:
                    bSuccess = new ReceiverCommunication_NeutrinoHD(this, m_Configuration).UploadChannelList();
                    break;
            }
            if (!bSuccess)
                m_MainControl.PostLogMessage(Properties.Resources.ConnectionFailed, true);
            return bSuccess;
        }

        #endregion Receiver communication


        #region Printing

        /// <summary>
        /// Puts the rows of the radio list, when its tab is shown, or else of the TV list into the
        /// print document, in display order. The print controller is reset each time, because Mono's
        /// preview and print dialogs leave theirs on the document.
        /// </summary>
        internal TextPrintDocument PreparePrintDocument()
        {
            // Set on each call before the document is handed to a dialog.
            m_PrintDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            // Whatever GetCurrentListView returns is replaced by the TV list unless it is the
            // radio list. For example, a satellites tab prints the TV channels.
            ListView listView = m_MainControl.GetCurrentListView();
            if (listView != m_MainControl.ListViewRadio)
                listView = m_MainControl.ListViewTV;

            // Cleared so that a second preview or print does not repeat the rows of the first.
            m_PrintDocument.ObjectsToPrint.Clear();
            foreach (ListViewItem item in listView.Items)
            {
                m_PrintDocument.ObjectsToPrint.Add(item);
            }
            return m_PrintDocument;
        }

        #endregion Printing


        #region Dialogs

        /// <summary>
        /// Asks for the file or folder of a list of the current receiver; null when cancelled.
        /// </summary>
        private string ChooseChannelListPath(bool bSave)
        {
            Receiver receiver = m_Configuration.CurrentReceiver;
            if (UsesFolder(receiver))
            {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    // Both Enigma2 versions take the default description. Titan and NeutrinoHD
                    // show their open text for saving too.
                    switch (receiver)
                    {
                        case Receiver.UFS_910_RAW:
                            dlg.Description = bSave ? Properties.Resources.WriteFile_UFS910_Description : Properties.Resources.OpenFile_UFS910_Description;
                            break;
                        case Receiver.Titan:
                            dlg.Description = Properties.Resources.OpenFile_Titan_Description;
                            break;
                        case Receiver.NeutrinoHD:
                            dlg.Description = Properties.Resources.OpenFile_NeutrinoHD_Description;
                            break;
                        default:
                            dlg.Description = Properties.Resources.OpenFile_Enigma2_Description;
                            break;
                    }
                    // A new folder can be created only when saving.
                    dlg.ShowNewFolderButton = bSave;
                    // Starts at the last opened or saved location when there is one.
                    if (m_strChannelListPath != null)
                        dlg.SelectedPath = m_strChannelListPath;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        return dlg.SelectedPath;
                    return null;
                }
            }

            // Held as FileDialog so one block sets the filter and the start path for both open and
            // save.
            FileDialog fileDialog;
            if (bSave)
                fileDialog = new SaveFileDialog();
            else
                fileDialog = new OpenFileDialog();
            using (fileDialog)
            {
                // Each filter is a description and pattern pair separated by '|'. UFS_821 offers
                // any file, while the other file-based receivers show XML first.
                if (receiver == Receiver.UFS_821)
                    fileDialog.Filter = "*.*|*.*";
                else
                    fileDialog.Filter = "*.xml|*.xml|*.*|*.*";
                if (m_strChannelListPath != null)
                    fileDialog.FileName = m_strChannelListPath;
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    return fileDialog.FileName;
                return null;
            }
        }

        /// <summary>
        /// Logs the message and shows it in a box, so the error stays in the log after the box is
        /// closed.
        /// </summary>
        private void ShowError(Exception ex)
        {
            m_MainControl.PostLogMessage(ex.Message, true);
            MessageBox.Show(this, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The success box appears only when SaveChannelList returns without an exception.
        /// </summary>
        private void SaveChannelListWithMessage(string strPath)
        {
            try
            {
                SaveChannelList(strPath);
                MessageBox.Show(this, Properties.Resources.SavedSuccessText, Properties.Resources.SavedSuccessTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        #endregion Dialogs


        #region Event handlers

        private void m_NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateNewChannelList();
        }

        private void m_OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strPath = ChooseChannelListPath(false);
            if (strPath == null)
                return;
            try
            {
                // A missing file is already reported inside OpenChannelList, and a null list just
                // leaves the old one open. Exceptions from the readers land in ShowError.
                OpenChannelList(strPath);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void m_SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The path is null for a new, downloaded or closed list, so Save then behaves as Save
            // As.
            if (m_strChannelListPath == null)
            {
                m_SaveAsToolStripMenuItem_Click(sender, e);
                return;
            }
            SaveChannelListWithMessage(m_strChannelListPath);
        }

        private void m_SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strPath = ChooseChannelListPath(true);
            // A cancelled dialog returns null and nothing is saved.
            if (strPath != null)
                SaveChannelListWithMessage(strPath);
        }

        private void m_ImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The source is chosen with the same dialog as Open, so it must be a list of the
            // current receiver.
            string strPath = ChooseChannelListPath(false);
            if (strPath == null)
                return;
            try
            {
                // The dialog reads the chosen path itself. Only channels picked there are merged
                // through AddChannels on OK.
                using (AddChannelFromChannelListDialog dlg = new AddChannelFromChannelListDialog(m_Configuration, strPath))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        AddChannels(dlg.SelectedChannels);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void m_DownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The return value is not needed here: failures are logged inside, and exceptions
                // reach ShowError.
                DownloadChannelList();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void m_UploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Write errors in the working folder and transfer exceptions both reach ShowError.
                UploadChannelList();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void m_PageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (PageSetupDialog dlg = new PageSetupDialog())
            {
                // Page settings are stored on the shared document, so they carry over to later
                // previews and prints.
                dlg.Document = m_PrintDocument;
                dlg.ShowDialog(this);
            }
        }

        private void m_PrintPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                // Rows are refilled from the tab shown when the preview opens.
                dlg.Document = PreparePrintDocument();
                dlg.ShowDialog(this);
            }
        }

        private void m_PrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = PreparePrintDocument();
                // Lets the user enter a page range in the dialog.
                dlg.AllowSomePages = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    m_PrintDocument.Print();
            }
        }

        private void m_ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Program.Main saves the settings once the window is closed.
            this.Close();
        }

        private void m_SettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SettingsDialog dlg = new SettingsDialog(m_Configuration))
            {
                // Nothing changes on Cancel. The configuration is saved only after OK.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog writes every setting into the configuration except the receiver.
                    if (dlg.NewReceiver != m_Configuration.CurrentReceiver)
                        ChangeReceiver(dlg.NewReceiver);
                    // Profiles and receiver flags may have changed in the dialog, so the profile
                    // menu and enabled states are rebuilt before saving.
                    InitReceiverProfileMenu();
                    InitControlsEnabledState();
                    m_Configuration.Save();
                }
            }
        }

        private void m_LanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog sets CurrentCulture, which raises LanguageSettingChanged.
            using (ChangeLanguageDialog dlg = new ChangeLanguageDialog(m_Configuration))
            {
                // Saves only on OK; the relabelling has already happened through the event.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    m_Configuration.Save();
            }
        }

        private void m_ReceiverProfileItem_Click(object sender, EventArgs e)
        {
            // The Tag was set to the item's profile in InitReceiverProfileMenu.
            ApplyReceiverProfile((ReceiverProfile)((ToolStripMenuItem)sender).Tag);
        }

        private void m_AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutForm form = new AboutForm())
            {
                form.ShowDialog(this);
            }
        }

        private void Configuration_LanguageSettingChanged(object sender, EventArgs e)
        {
            // Relabels the menu in the new language. MainControl relabels itself from its own
            // handler.
            InitLanguageTexts();
        }

        private void Configuration_ReceiverSelectedChanged(object sender, EventArgs e)
        {
            // Runs after each receiver change, since which commands exist depends on the receiver.
            InitControlsEnabledState();
        }

        #endregion Event handlers
    }
}
