/*
 * UI-level tests that drive MainForm and its MainControl through public methods and, where only an
 * event handler exists, through reflection. Each test gets its own temporary folder holding an
 * Enigma2 lamedb seed and a new form built on its own Configuration. OpenAs opens the seed and
 * converts it along a chain of receivers before saving, reopening, printing or transferring. Modal
 * dialogs are driven by WhenShown, which must be set up before the call that shows them. Transfers
 * go to the ReceiverStandIn fixture through the host and port settings written by PointAtStandIn.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SatChannelListEditor.Tests
{
    /// <summary>
    /// IClassFixture shares one ReceiverStandIn among all tests of the class, so its Root and Log
    /// carry over between tests unless a test resets them.
    /// </summary>
    public class MainFormTests : IClassFixture<ReceiverStandIn>, IDisposable
    {
        // One satellite at 19.2E, one transponder, one TV and one radio service.
        const string Lamedb = "eDVB services /4/\ntransponders\n00c00000:0001:0001\n\ts 11494000:22000000:1:2:192:2:0\n/\nend\n"
            + "services\n0001:00c00000:0001:0001:1:0\nDas Erste\np:ARD\n0002:00c00000:0001:0001:2:0\nRadio One\np:ARD\nend\n";

        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "MainFormTests_" + Guid.NewGuid().ToString("N"));
        readonly Configuration m_Config = new Configuration();
        readonly MainForm m_Form;
        readonly ReceiverStandIn m_Receiver;

        public MainFormTests(ReceiverStandIn receiver)
        {
            m_Receiver = receiver;
            Directory.CreateDirectory(Path.Combine(m_Dir, "seed"));
            File.WriteAllText(Path.Combine(m_Dir, "seed", "lamedb"), Lamedb);
            // The constructor registers the form and its MainControl in m_Config, which the first
            // test checks.
            m_Form = new MainForm(m_Config);
        }

        public void Dispose()
        {
            // The form is disposed before the folder is removed.
            m_Form.Dispose();
            Directory.Delete(m_Dir, true);
        }

        ListView TV { get { return m_Config.MainControl.ListViewTV; } }
        ListView Radio { get { return m_Config.MainControl.ListViewRadio; } }

        /// <summary>
        /// The receiver is set first so that the seed folder is opened as that receiver's list; the
        /// seed is lamedb, so only an Enigma2 receiver fits.
        /// </summary>
        void OpenSeed(Receiver enigma2)
        {
            m_Config.CurrentReceiver = enigma2;
            Assert.True(m_Form.OpenChannelList(Path.Combine(m_Dir, "seed")));
        }

        // Opens the Enigma2 seed as the first receiver and converts it along the others.
        Receiver OpenAs(string chain)
        {
            // Names are separated by single spaces, and Enum.Parse throws on an unknown name.
            // "Enigma2_V4 UFS_910_RAW UFS_821" opens the seed as V4, then converts to raw and then
            // to UFS821.
            Receiver[] receivers = chain.Split(' ').Select(s => (Receiver)Enum.Parse(typeof(Receiver), s)).ToArray();
            OpenSeed(receivers[0]);
            foreach (Receiver receiver in receivers.Skip(1))
                m_Form.ChangeReceiver(receiver);
            // A failed conversion would leave a different receiver current, so this catches it
            // before the test goes on.
            Assert.Equal(receivers.Last(), m_Config.CurrentReceiver);
            return receivers.Last();
        }

        [Fact]
        public void StartWiresConfigurationAndBuildsColumns()
        {
            Assert.Same(m_Form, m_Config.MainForm);
            Assert.Same(m_Config, m_Config.MainControl.Configuration);
            Assert.NotEqual(0, TV.Columns.Count);

            m_Form.CreateNewChannelList();
            Assert.NotNull(m_Config.ChannelList);
        }

        // The seed is opened as Enigma2, converted along the chain, saved with the last receiver's
        // writer and opened again with its reader.
        [Theory]
        [InlineData("Enigma2_V4")]
        [InlineData("Enigma2_V3")]
        [InlineData("Enigma2_V4 UFS_910_RAW")]
        [InlineData("Enigma2_V4 UFS_910_XML")]
        [InlineData("Enigma2_V4 UFS_910_RAW UFS_821")]
        [InlineData("Enigma2_V4 UFS_922")]
        [InlineData("Enigma2_V4 Titan")]
        [InlineData("Enigma2_V4 NeutrinoHD")]
        [InlineData("Enigma2_V3 Enigma2_V4")]
        [InlineData("Enigma2_V4 UFS_910_XML Enigma2_V3")]
        [InlineData("Enigma2_V4 UFS_910_XML UFS_922")]
        [InlineData("Enigma2_V4 UFS_922 UFS_821")]
        [InlineData("Enigma2_V4 UFS_922 UFS_910_RAW")]
        [InlineData("Enigma2_V4 UFS_922 Enigma2_V4")]
        [InlineData("Enigma2_V4 Titan Enigma2_V4")]
        public void SaveAndOpenForEachReceiver(string chain)
        {
            Receiver last = OpenAs(chain);

            string path = Path.Combine(m_Dir, "saved");
            Directory.CreateDirectory(path);
            // Receivers whose lists are single files are saved to a file named "list" inside the
            // folder; the others save to the folder itself.
            if (!MainForm.UsesFolder(last))
                path = Path.Combine(path, "list");
            m_Form.SaveChannelList(path);
            // The list is kept so the reopen can be shown to produce a new object rather than
            // keeping the old one.
            ChannelList saved = m_Config.ChannelList;

            Assert.True(m_Form.OpenChannelList(path));
            Assert.NotSame(saved, m_Config.ChannelList);
            // Single throws unless exactly one TV channel survived the chain, and its name must
            // still match the seed.
            Assert.Equal("Das Erste", m_Config.ChannelList.TVChannels.Single().Name);
            Assert.Equal(1, TV.Items.Count);
            Assert.Equal(1, Radio.Items.Count);
        }

        [Fact]
        public void ReceiverChangeConvertsOrClosesTheList()
        {
            OpenSeed(Receiver.Enigma2_V4);

            m_Form.ChangeReceiver(Receiver.Titan);
            Assert.IsType<Channel_Titan>(m_Config.ChannelList.TVChannels.Single());
            // The list view is rebuilt from the converted list, with each item tagged with its
            // channel object.
            Assert.Same(m_Config.ChannelList.TVChannels[0], TV.Items[0].Tag);

            // There is no converter from Titan to UFS821.
            m_Form.ChangeReceiver(Receiver.UFS_821);
            // A chain without a converter closes the list and empties the views rather than
            // keeping the old list.
            Assert.Null(m_Config.ChannelList);
            Assert.Equal(0, TV.Items.Count);
        }

        [Fact]
        public void ImportAddsMissingSatelliteAndTransponderOnce()
        {
            m_Config.CurrentReceiver = Receiver.Enigma2_V4;
            m_Form.CreateNewChannelList();
            string seed = Path.Combine(m_Dir, "seed");

            // Each call reads the seed anew, so the second import brings different objects with
            // equal values. The satellite and transponder must be matched by value to avoid
            // duplicates.
            m_Form.AddChannels(ChannelListFileIO_Enigma2.ReadChannelList(seed, m_Config).TVChannels);
            m_Form.AddChannels(ChannelListFileIO_Enigma2.ReadChannelList(seed, m_Config).TVChannels);

            ChannelList list = m_Config.ChannelList;
            Assert.Single(list.Satellites);
            Assert.Single(list.Transponders);
            Assert.Same(list.Transponders[0], list.TVChannels[1].ParentTransponder);
            // The second channel is numbered after the first, which is index 1.
            Assert.Equal(2, list.TVChannels[1].Index);
            Assert.Equal(2, TV.Items.Count);
        }

        // Import reads a list of the current receiver, here UFS910 raw, and lists its channels.
        [Fact]
        public void ImportDialogListsTheChannelsOfAUFS910RawList()
        {
            OpenAs("Enigma2_V4 UFS_910_RAW");
            // Saving to m_Dir puts the raw files beside the seed subfolder, which is where the
            // import dialog reads from below.
            m_Form.SaveChannelList(m_Dir);

            Assert.True(((ToolStripMenuItem)m_Form.MainMenuStrip.Items[0]).DropDownItems["m_ImportToolStripMenuItem"].Enabled);
            using (AddChannelFromChannelListDialog dlg = new AddChannelFromChannelListDialog(m_Config, m_Dir))
                Assert.Single(dlg.Controls.Find("m_ListView", true).Cast<ListView>().Single().Items);
        }

        // A new channel takes its frequency and IDs from the transponder chosen in the editor. For a
        // satellite without transponders, such as one just added, OK keeps every receiver's editor open.
        [Theory]
        [InlineData("Enigma2_V4 UFS_910_RAW UFS_821")]
        [InlineData("Enigma2_V4 UFS_910_XML")]
        [InlineData("Enigma2_V4")]
        [InlineData("Enigma2_V4 UFS_922")]
        [InlineData("Enigma2_V4 Titan")]
        [InlineData("Enigma2_V4 NeutrinoHD")]
        public void NewChannelOnASatelliteWithoutTranspondersIsRefused(string chain)
        {
            OpenAs(chain);
            // A shallow copy of the first satellite has its fields but is no transponder's parent,
            // so choosing it in the editor leaves no transponder to take frequency and IDs from.
            Satellite empty = (Satellite)typeof(object).GetMethod("MemberwiseClone", Private).Invoke(m_Config.ChannelList.Satellites[0], null);
            m_Config.ChannelList.Satellites.Add(empty);
            Exception error = null;
            bool stayedOpen = false;
            // This is registered before the click, because the click opens the editor modally and
            // does not return until it closes; the timer tick runs inside the modal loop.
            WhenShown<Form>(editor =>
            {
                ((ComboBox)editor.Controls.Find("m_SatelliteComboBox", true)[0]).SelectedItem = empty;
                editor.Controls.Find("m_ChannelNameTextBox", true).Cast<TextBox>().Single().Text = "New";
                foreach (TextBox box in editor.Controls.Find("m_SIDTextBox", true).Concat(editor.Controls.Find("m_VPIDTextBox", true))
                    .Concat(editor.Controls.Find("m_APIDTextBox", true)).Concat(editor.Controls.Find("m_PPIDTextBox", true)))
                    box.Text = "100";
                // The exception is stored rather than thrown, so it can be asserted after the
                // dialog has closed.
                try { ((Button)editor.Controls.Find("m_OKButton", true)[0]).PerformClick(); }
                catch (Exception e) { error = e; }
                // Visible is read before Close: still true means OK did not accept the new
                // channel.
                stayedOpen = editor.Visible;
                editor.Close();
            });
            Click(m_Config.MainControl, "m_NewChannelToolStripMenuItem_Click");

            Assert.Null(error);
            Assert.True(stayedOpen);
            // The refused channel must not have been added, so the seed's one TV channel remains.
            Assert.Single(m_Config.ChannelList.TVChannels);
        }

        [Fact]
        public void ProfileSwitchAppliesSettingsAndReceiver()
        {
            OpenSeed(Receiver.Enigma2_V3);
            ReceiverProfile_Enigma2 enigma2 = new ReceiverProfile_Enigma2();
            enigma2.Enigma2_FtpHostname = "127.0.0.1";
            ReceiverProfile_Titan titan = new ReceiverProfile_Titan();
            titan.Titan_FtpHostname = "127.0.0.1";

            // The Enigma2 profile (which reports V4) keeps a V3 receiver and its list.
            m_Form.ApplyReceiverProfile(enigma2);
            Assert.Equal(Receiver.Enigma2_V3, m_Config.CurrentReceiver);
            Assert.Equal("127.0.0.1", m_Config.Enigma2_FtpHostname);
            Assert.NotNull(m_Config.ChannelList);

            m_Form.ApplyReceiverProfile(titan);
            Assert.Same(titan, m_Config.CurrentReceiverProfile);
            Assert.Equal(Receiver.Titan, m_Config.CurrentReceiver);
            Assert.Equal("127.0.0.1", m_Config.Titan_FtpHostname);
            Assert.IsType<Channel_Titan>(m_Config.ChannelList.TVChannels.Single());
        }

        // Mono's PrintDocument.Print needs an installed printer, so the document's own page
        // handlers are called as a print preview would call them.
        static int CountPages(PrintDocument doc, Bitmap page = null)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // OnBeginPrint runs once before the page loop, as when printing, so the document can
            // set up its state.
            typeof(PrintDocument).GetMethod("OnBeginPrint", flags).Invoke(doc, new object[] { new PrintEventArgs() });
            int pages = 0;
            // A caller's page bitmap receives the drawing so it can be inspected; otherwise a
            // scratch bitmap is used. The page is 850×1100 and the margins are 650×900 at (100,
            // 100).
            using (Bitmap bitmap = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page ?? bitmap))
            {
                PrintPageEventArgs e;
                do
                {
                    e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    typeof(PrintDocument).GetMethod("OnPrintPage", flags).Invoke(doc, new object[] { e });
                    // Pages are counted until the handler clears HasMorePages, so one page ends
                    // the loop after a single call.
                    pages++;
                } while (e.HasMorePages);
            }
            return pages;
        }

        [Fact]
        public void PrintPreviewPrintsTheShownChannelList()
        {
            OpenSeed(Receiver.Enigma2_V4);
            // Tab 1 is the radio list, so the document must print the radio item rather than a TV
            // one.
            m_Config.MainControl.SelectTabPage(1);

            TextPrintDocument doc = m_Form.PreparePrintDocument();

            Assert.Same(Radio.Items[0], doc.ObjectsToPrint.Single());
            Assert.Equal(1, CountPages(doc));

            // Mono's preview leaves its controller on the document; the next command starts afresh.
            doc.PrintController = new PreviewPrintController();
            Assert.IsType<StandardPrintController>(m_Form.PreparePrintDocument().PrintController);
        }

        // Fills the document with copies of the shown channel up to the given number of pages, counted in the
        // lines that CountPages' margins hold.
        TextPrintDocument PrintDocumentOfPages(int pages, out int lines, out float lineHeight)
        {
            OpenSeed(Receiver.Enigma2_V4);
            TextPrintDocument doc = m_Form.PreparePrintDocument();
            using (Bitmap bitmap = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(m_Config.PrintFont, m_Config.PrintFontSize))
                lineHeight = font.GetHeight(g);
            // This is the number of whole lines that fit the 900-unit margin height. With a line
            // height of 15.5, for example, 58 lines fit.
            lines = (int)(900 / lineHeight);
            // The first object is duplicated until the pages are exactly full. Two columns of 58
            // lines on one page gives 116 objects.
            while (doc.ObjectsToPrint.Count < pages * lines * m_Config.PrintColumns)
                doc.ObjectsToPrint.Add(doc.ObjectsToPrint[0]);
            return doc;
        }

        [Fact]
        public void PageFooterOfAnExactlyFilledPageReadsOneOfOne()
        {
            int lines;
            float lineHeight;
            TextPrintDocument doc = PrintDocumentOfPages(1, out lines, out lineHeight);
            using (Bitmap page = new Bitmap(850, 1100), expected = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(expected))
            using (Font font = new Font(m_Config.PrintFont, m_Config.PrintFontSize))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                Assert.Equal(1, CountPages(doc, page));
                // The reference footer is drawn centered on the margin's middle (x 425), two lines
                // below the last text line, with the same font as the document.
                g.DrawString("1 / 1", font, Brushes.Black, 100 + 650 / 2f, 100 + (lines + 2) * lineHeight, center);
                // Only the area from the line after the text down to the page bottom is compared,
                // so the text itself does not matter, but a wrong footer such as "1 / 2" would.
                int top = 100 + (int)((lines + 1) * lineHeight);
                Assert.True(Enumerable.Range(top, 1100 - top).All(y => Enumerable.Range(0, 850).All(x => page.GetPixel(x, y) == expected.GetPixel(x, y))));
            }
        }

        // The print dialog leaves the last range's page numbers in the settings when "All" is chosen.
        [Fact]
        public void PageNumbersCountOnlyForAChosenPageRange()
        {
            int lines;
            float lineHeight;
            TextPrintDocument doc = PrintDocumentOfPages(2, out lines, out lineHeight);
            doc.PrinterSettings.PrintRange = PrintRange.SomePages;
            // A range of 2 to 2 prints only the second of the two full pages.
            doc.PrinterSettings.FromPage = doc.PrinterSettings.ToPage = 2;
            Assert.Equal(1, CountPages(doc));

            doc.PrinterSettings.PrintRange = PrintRange.AllPages;
            // With "All" chosen, the leftover FromPage and ToPage must be ignored and both pages
            // printed.
            Assert.Equal(2, CountPages(doc));
        }

        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // Runs a private handler of the form or control as its menu item or button does.
        static void Click(object target, string handler)
        {
            // The handler is invoked with a null sender and empty arguments.
            target.GetType().GetMethod(handler, Private).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        // Runs the action on the dialog of type T once a handler has shown it modally.
        internal static void WhenShown<T>(Action<T> action) where T : Form
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread through the message
            // loop, including the loop that ShowDialog runs.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // If the dialog is not yet open, the timer keeps polling every 50 ms.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                // The timer stops before the action, so the action runs only once even if it opens
                // another dialog.
                timer.Stop();
                action(dialog);
            };
            timer.Start();
        }

        [Fact]
        public void MoveToClosedWithoutOKMovesNothing()
        {
            OpenSeed(Receiver.Enigma2_V4);
            // The list view keeps a selection only once the window is shown.
            m_Form.Show();
            TV.Items[0].Selected = true;

            WhenShown<MoveToDialog>(dialog => dialog.Close());
            Click(m_Config.MainControl, "m_MoveToToolStripMenuItem_Click");

            // Closing without OK must leave the channel at its original index 1.
            Assert.Equal(1, m_Config.ChannelList.TVChannels.Single().Index);
        }

        [Fact]
        public void ServiceTypeDefaultsAreTakenOnOKOnly()
        {
            m_Config.Enigma2_TVServiceTypes.Clear();
            m_Config.Enigma2_TVServiceTypes.AddRange(new[] { 1, 17, 25 });
            m_Config.NeutrinoHD_TVServiceTypes.Clear();
            m_Config.NeutrinoHD_TVServiceTypes.AddRange(new[] { 1, 22 });
            // Cancel runs first and OK second, each on a fresh dialog, pressing both default
            // buttons before closing.
            foreach (string button in new[] { "m_CancelButton", "m_OKButton" })
            {
                WhenShown<SettingsDialog>(dialog =>
                {
                    Click(dialog, "m_Enigma2_ServiceTypesDefaultButton_Click");
                    Click(dialog, "m_NeutrinoHD_ServiceTypesDefaultButton_Click");
                    ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
                });
                using (SettingsDialog settings = new SettingsDialog(m_Config))
                    settings.ShowDialog();
                if (button == "m_CancelButton")
                    Assert.Equal(new[] { 1, 17, 25, 1, 22 }, m_Config.Enigma2_TVServiceTypes.Concat(m_Config.NeutrinoHD_TVServiceTypes));
            }
            // After OK, both lists hold the default set 1, 4, 17, 22, 25, replacing the values set
            // above.
            Assert.Equal(new[] { 1, 4, 17, 22, 25, 1, 4, 17, 22, 25 }, m_Config.Enigma2_TVServiceTypes.Concat(m_Config.NeutrinoHD_TVServiceTypes));
        }

        [Fact]
        public void OneChannelPerTransponderTakesTheTypeOfTheFavouriteWhicheverTabIsShown()
        {
            OpenAs("Enigma2_V4 Titan");
            string path = Path.Combine(m_Dir, "titan");
            Directory.CreateDirectory(path);
            m_Form.SaveChannelList(path);
            // The list is reopened from Titan's saved files, so the tree is built from what the
            // Titan reader produces.
            Assert.True(m_Form.OpenChannelList(path));
            m_Config.MainControl.SelectTabPage(0);
            TreeView tree = (TreeView)m_Config.MainControl.Controls.Find("m_TreeView", true)[0];
            // The favourite nodes sit two levels below the tree's roots; the radio favourite with
            // EPGScan set must be unique and start empty.
            TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>())
                .Single(n => n.Tag is Favorite && ((Favorite)n.Tag).EPGScan && ((Favorite)n.Tag).Type == ChannelType.Radio);
            Assert.Empty(node.Nodes);

            // The handler acts on a private selected node, so it is set directly instead of by
            // clicking the tree.
            typeof(MainControl).GetField("m_SelectedNode", Private).SetValue(m_Config.MainControl, node);
            Click(m_Config.MainControl, "m_TreeViewAddOneChannelPerTransponderToolStripMenuItem_Click");

            // Tab 0 is showing TV channels, yet the added node must get image index 3, tying its
            // type to the radio favourite rather than to the shown tab.
            Assert.Equal(3, node.Nodes[0].ImageIndex);
        }

        [Fact]
        public void GermanRelabelsTheMenuAndEnglishBringsItBack()
        {
            try
            {
                m_Config.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                m_Config.OnLanguageSettingChanged(EventArgs.Empty);
                Assert.Equal("&Datei", m_Form.MainMenuStrip.Items[0].Text);
            }
            finally
            {
                // English is restored in finally, so a failed German assertion still leaves the
                // form in English.
                m_Config.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                m_Config.OnLanguageSettingChanged(EventArgs.Empty);
            }
            Assert.Equal("&File", m_Form.MainMenuStrip.Items[0].Text);
        }

        [Fact]
        public void ExportPiconsIsEnabledOnlyForTitan()
        {
            ToolStripItem export = ((TreeView)m_Config.MainControl.Controls.Find("m_TreeView", true)[0]).ContextMenuStrip.Items["m_TreeViewExportPiconsToolStripMenuItem"];
            // Each setting of CurrentReceiver updates the item without any explicit refresh call.
            m_Config.CurrentReceiver = Receiver.Enigma2_V4;
            Assert.False(export.Enabled);
            m_Config.CurrentReceiver = Receiver.Titan;
            Assert.True(export.Enabled);
            m_Config.CurrentReceiver = Receiver.Enigma2_V4;
            Assert.False(export.Enabled);
        }

        [Fact]
        public void DownloadIsEnabledOnlyWhereATransferExists()
        {
            // A receiver without a transfer must have Download disabled, while Titan has it
            // enabled.
            ToolStripItem download = ((ToolStripMenuItem)m_Form.MainMenuStrip.Items[0]).DropDownItems["m_DownloadToolStripMenuItem"];
            m_Config.CurrentReceiver = Receiver.UFS_821;
            Assert.False(download.Enabled);
            m_Config.CurrentReceiver = Receiver.Titan;
            Assert.True(download.Enabled);
        }

        [Theory]
        [InlineData("Enigma2_V4 UFS_910_RAW")]
        [InlineData("Enigma2_V4")]
        [InlineData("Enigma2_V4 UFS_922")]
        [InlineData("Enigma2_V4 Titan")]
        [InlineData("Enigma2_V4 NeutrinoHD")]
        public void UploadAndDownloadForEachReceiver(string chain)
        {
            OpenAs(chain);
            PointAtStandIn();

            Assert.True(m_Form.UploadChannelList());
            foreach (string file in Directory.GetFiles(m_Config.GetTmpFolder()))
                File.Delete(file);
            Assert.True(m_Form.DownloadChannelList());

            Assert.Equal("Das Erste", m_Config.ChannelList.TVChannels.Single().Name);
            Assert.Equal(1, Radio.Items.Count);
        }

        [Fact]
        public void TitanTransferRefusesAFolderThatIsNotReached()
        {
            OpenAs("Enigma2_V4 Titan");
            PointAtStandIn();
            // The log is emptied so that any entry written by the refused transfers would show up
            // in the check below.
            File.WriteAllText(m_Receiver.Log, "");
            m_Config.Titan_FtpRemoteFolder = "/mnt/setings/";

            Assert.False(m_Form.UploadChannelList());
            Assert.False(m_Form.DownloadChannelList());
            Assert.Empty(Directory.GetFiles(m_Receiver.Root));
            Assert.Equal("", File.ReadAllText(m_Receiver.Log));
            string failed = string.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, "/mnt/setings/");
            // The failure message is shown as an item of the current list view, in its second
            // column.
            Assert.Contains(m_Config.MainControl.GetCurrentListView().Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == failed);

            Directory.CreateDirectory(m_Receiver.Root + "/var/etc/titan");
            m_Config.Titan_FtpRemoteFolder = "/var/etc/titan";
            Assert.True(m_Form.UploadChannelList());
            Assert.True(File.Exists(m_Receiver.Root + "/var/etc/titan/channel"));
        }

        void PointAtStandIn()
        {
            // The UFS910 raw host is given as host and port in one string, while the other
            // receivers have separate port settings.
            m_Config.UFS910RAW_FtpHostname = "127.0.0.1:" + m_Receiver.FtpPort;
            m_Config.UFS910RAW_FtpUsername = "root";
            m_Config.UFS910RAW_FtpPassword = m_Config.UFS922_FtpPassword = "kathrein";
            m_Config.Enigma2_FtpHostname = m_Config.UFS922_FtpHostname = m_Config.Titan_FtpHostname = m_Config.NeutrinoHD_FtpHostname = "127.0.0.1";
            m_Config.Enigma2_FtpPort = m_Config.UFS922_FtpPort = m_Config.Titan_FtpPort = m_Config.NeutrinoHD_FtpPort = m_Receiver.FtpPort;
            // Telnet ports are set only for Enigma2, Titan and NeutrinoHD.
            m_Config.Enigma2_TelnetPort = m_Config.Titan_TelnetPort = m_Config.NeutrinoHD_TelnetPort = m_Receiver.TelnetPort;
        }
    }
}
