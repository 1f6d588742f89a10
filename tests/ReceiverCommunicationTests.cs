/*
 * Exercises each receiver's download and upload against a local Python process started once per
 * test class through an xunit class fixture. ReceiverStandIn picks two loopback ports, launches
 * receiver.py with an FTP root in a temp folder and a telnet log file, and waits for its "ready"
 * line; Dispose kills it and removes the root and log. Each test's constructor empties the
 * configuration's temp folder and truncates the log, but the remote root persists across tests.
 * Connect writes one receiver's settings into the test's Configuration and returns its download
 * and upload delegates in that order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace SatChannelListEditor.Tests
{
    /// <summary>
    /// Starts the receiver stand-in (stubs/receiver/receiver.py) on free ports of 127.0.0.1 with its FTP root
    /// in a temp folder, and stops it afterwards.
    /// </summary>
    public class ReceiverStandIn : IDisposable
    {
        /// <summary>
        /// Unique per fixture instance; the log path is derived from it, so both sit side by side
        /// in the temp folder.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "rcv_" + Guid.NewGuid().ToString("N"));
        public readonly string Log;
        public readonly int FtpPort = FreePort(), TelnetPort = FreePort();
        private readonly Process m_Process;

        public ReceiverStandIn()
        {
            Log = Root + ".telnet.log";
            string dir = Path.GetDirectoryName(typeof(ReceiverStandIn).Assembly.Location);
            // Walks up from the test assembly's folder until an ancestor holds the script, so any
            // build output depth works; past the filesystem root GetDirectoryName returns null and
            // Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "stubs/receiver/receiver.py")))
                dir = Path.GetDirectoryName(dir);
            // Arguments in order: script, FTP root, FTP port, telnet port and log path, with the
            // paths quoted so spaces survive.
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3",
                string.Format("\"{0}\" \"{1}\" {2} {3} --log \"{4}\" --quit-on-eof", Path.Combine(dir, "stubs/receiver/receiver.py"), Root, FtpPort, TelnetPort, Log));
            start.UseShellExecute = false;
            // Its stdin ends with this process, so the stand-in never outlives a crashed test run.
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            m_Process = Process.Start(start);
            // Stderr is drained asynchronously; stdout is read synchronously, and only for the
            // ready line.
            m_Process.BeginErrorReadLine();
            // Blocks until the script's first output line; any other line, or end of output, fails
            // the fixture before any test runs.
            Assert.Equal("ready", m_Process.StandardOutput.ReadLine());
        }

        /// <summary>
        /// Binding port 0 lets the OS choose an unused loopback port, which is read back and
        /// released for the script to bind.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // Waiting for exit before deleting means the process no longer holds the root or the
            // log.
            m_Process.Kill();
            m_Process.WaitForExit();
            Directory.Delete(Root, true);
            File.Delete(Log);
        }
    }

    /// <summary>
    /// Each receiver's download and upload against the stand-in, as the main form calls them: the files move
    /// between the receiver's folders and the temp folder, and the upload ends with the receiver's telnet
    /// commands when its reboot setting is on.
    /// </summary>
    public class ReceiverCommunicationTests : IClassFixture<ReceiverStandIn>
    {
        private readonly ReceiverStandIn m_Receiver;
        private readonly Configuration m_Configuration = new Configuration();

        public ReceiverCommunicationTests(ReceiverStandIn receiver)
        {
            m_Receiver = receiver;
            // Clearing the temp folder means a local file can only satisfy an assertion if this
            // test's download wrote it.
            DirectoryInfo tmp = new DirectoryInfo(m_Configuration.GetTmpFolder());
            foreach (FileInfo file in tmp.GetFiles()) file.Delete();
            foreach (DirectoryInfo folder in tmp.GetDirectories()) folder.Delete(true);
            // Truncating the log lets assertions compare the whole log with the commands of just
            // this test's upload.
            File.WriteAllText(m_Receiver.Log, "");
        }

        /// <summary>
        /// Points the receiver's settings at the stand-in and returns its download and upload.
        /// </summary>
        private Func<bool>[] Connect(string receiver, string password)
        {
            // Tests may change settings after Connect; they act on this same instance, which is
            // passed to the communication object.
            Configuration c = m_Configuration;
            switch (receiver)
            {
                case "UFS910_RAW":
                    c.UFS910RAW_FtpHostname = "127.0.0.1:" + m_Receiver.FtpPort;
                    c.UFS910RAW_FtpUsername = "root";
                    c.UFS910RAW_FtpPassword = password;
                    ReceiverCommunication_UFS910_RAW raw = new ReceiverCommunication_UFS910_RAW(null, c);
                    return new Func<bool>[] { raw.DownloadChannelList, raw.UploadChannelList };
                case "Enigma2":
                    c.Enigma2_FtpHostname = "127.0.0.1";
                    c.Enigma2_FtpPort = m_Receiver.FtpPort;
                    c.Enigma2_FtpPassword = password;
                    c.Enigma2_TelnetPort = m_Receiver.TelnetPort;
                    // Turned on so the theory's Enigma2 row moves satellites.xml in both
                    // directions.
                    c.Enigma2_UploadSatellitesXml = true;
                    ReceiverCommunication_Enigma2 e2 = new ReceiverCommunication_Enigma2(null, c);
                    return new Func<bool>[] { e2.DownloadChannelList, e2.UploadChannelList };
                case "UFS922":
                    c.UFS922_FtpHostname = "127.0.0.1";
                    c.UFS922_FtpPort = m_Receiver.FtpPort;
                    c.UFS922_FtpPassword = password;
                    ReceiverCommunication_UFS922 ufs922 = new ReceiverCommunication_UFS922(null, c);
                    return new Func<bool>[] { ufs922.DownloadChannelList, ufs922.UploadChannelList };
                case "Titan":
                    c.Titan_FtpHostname = "127.0.0.1";
                    c.Titan_FtpPort = m_Receiver.FtpPort;
                    c.Titan_FtpPassword = password;
                    c.Titan_TelnetPort = m_Receiver.TelnetPort;
                    ReceiverCommunication_Titan titan = new ReceiverCommunication_Titan(null, c);
                    return new Func<bool>[] { titan.DownloadChannelList, titan.UploadChannelList };
                // Any name not matched above, "NeutrinoHD" included, configures NeutrinoHD.
                default:
                    c.NeutrinoHD_FtpHostname = "127.0.0.1";
                    c.NeutrinoHD_FtpPort = m_Receiver.FtpPort;
                    c.NeutrinoHD_FtpPassword = password;
                    c.NeutrinoHD_TelnetPort = m_Receiver.TelnetPort;
                    ReceiverCommunication_NeutrinoHD neutrino = new ReceiverCommunication_NeutrinoHD(null, c);
                    return new Func<bool>[] { neutrino.DownloadChannelList, neutrino.UploadChannelList };
            }
        }

        /// <summary>
        /// Appended rather than combined because receiver paths start with "/" and Path.Combine
        /// would drop the root: Root "/tmp/rcv_ab" plus "/etc/enigma2/lamedb" gives
        /// "/tmp/rcv_ab/etc/enigma2/lamedb".
        /// </summary>
        private string Remote(string path) { return m_Receiver.Root + path; }
        /// <summary>
        /// Flattens to the file name, so "/etc/enigma2/lamedb" maps to "lamedb" in the temp folder.
        /// </summary>
        private string Local(string path) { return Path.Combine(m_Configuration.GetTmpFolder(), Path.GetFileName(path)); }

        [Theory]
        [InlineData("UFS910_RAW", "/var/tuxbox/config/sat.dat /var/tuxbox/config/carrier.dat /var/tuxbox/config/service.dat /var/tuxbox/config/favorite.dat", "")]
        [InlineData("Enigma2", "/etc/enigma2/lamedb /etc/enigma2/bouquets.tv /etc/enigma2/userbouquet.fav.tv /etc/tuxbox/satellites.xml", "sync reboot")]
        [InlineData("UFS922", "/var/etc/" + ReceiverCommunication_UFS922.CHANNELLIST_FILENAME, "")]
        [InlineData("Titan", "/mnt/settings/channel /mnt/settings/transponder /mnt/settings/bouquets.cfg", "sync reboot")]
        [InlineData("NeutrinoHD", "/var/tuxbox/config/zapit/services.xml /var/tuxbox/config/zapit/bouquets.xml", "sync pzapit -c")]
        public void DownloadFetchesTheFilesAndUploadReplacesThemAndSendsTheTelnetCommands(string receiver, string files, string telnetCommands)
        {
            string[] paths = files.Split(' ');
            // Each file's content embeds its own path, so a file delivered under the wrong name
            // fails the equality check.
            foreach (string path in paths) File.WriteAllText(Remote(path), "remote " + path);
            Func<bool>[] transfer = Connect(receiver, "kathrein");

            Assert.True(transfer[0]());
            foreach (string path in paths) Assert.Equal("remote " + path, File.ReadAllText(Local(path)));

            // New local content proves the upload replaces the remote files rather than leaving
            // them as they were.
            foreach (string path in paths) File.WriteAllText(Local(path), "local " + path);
            Assert.True(transfer[1]());
            foreach (string path in paths) Assert.Equal("local " + path, File.ReadAllText(Remote(path)));
            // Log lines are joined with spaces, so "sync reboot" means "sync" then "reboot" in
            // that order; an empty log gives an empty array and "".
            Assert.Equal(telnetCommands, string.Join(" ", File.ReadAllLines(m_Receiver.Log)));
        }

        // A file that is missing on the receiver, or in the temp folder on upload, fails the transfer.
        [Fact]
        public void UFS910RawTransferOfAMissingFileFails()
        {
            // Only three of the four files are seeded; favorite.dat is deleted because it may
            // remain from an earlier test.
            string[] paths = "sat.dat carrier.dat service.dat".Split(' ').Select(name => "/var/tuxbox/config/" + name).ToArray();
            foreach (string path in paths) File.WriteAllText(Remote(path), "remote " + path);
            File.Delete(Remote("/var/tuxbox/config/favorite.dat"));
            Func<bool>[] transfer = Connect("UFS910_RAW", "kathrein");

            // Both directions fail: the download because favorite.dat is missing remotely, the
            // upload because it is missing locally.
            Assert.False(transfer[0]());
            Assert.False(transfer[1]());
            // The three files that do exist still arrive locally despite the failed download.
            foreach (string path in paths) Assert.Equal("remote " + path, File.ReadAllText(Local(path)));
        }

        [Theory]
        [InlineData("UFS910_RAW")]
        [InlineData("Enigma2")]
        [InlineData("UFS922")]
        [InlineData("Titan")]
        [InlineData("NeutrinoHD")]
        public void AWrongPasswordFailsTheTransfer(string receiver)
        {
            // Both directions must report failure with the wrong password.
            Func<bool>[] transfer = Connect(receiver, "wrong");
            Assert.False(transfer[0]());
            Assert.False(transfer[1]());
        }

        // In titan's standard folder an upload deletes the default files and puts none of them back.
        [Fact]
        public void TitanUploadToTheStandardFolderLeavesNoDefaultFiles()
        {
            Directory.CreateDirectory(Remote("/var/etc/titan"));
            foreach (string name in new[] { "channel", "bouquets.cfg", "channel.default", "bouquets.cfg.default" })
                File.WriteAllText(Remote("/var/etc/titan/" + name), "remote");
            Func<bool>[] transfer = Connect("Titan", "kathrein");
            // Set after Connect; the transfers read this instance.
            m_Configuration.Titan_FtpRemoteFolder = "/var/etc/titan/";

            Assert.True(transfer[0]());
            Assert.True(transfer[1]());
            // After the upload only the two list files remain, sorted by name for the comparison;
            // both ".default" files are gone.
            Assert.Equal(new[] { "bouquets.cfg", "channel" }, Directory.GetFiles(Remote("/var/etc/titan")).Select(Path.GetFileName).OrderBy(n => n));
            // The remote root is shared across tests, so this test removes its own folder.
            Directory.Delete(Remote("/var/etc/titan"), true);
        }

        [Fact]
        public void TitanPiconFolderInsideTheListFolderIsCreatedOnUploadAndNotTakenForItOnDownload()
        {
            File.WriteAllText(Remote("/mnt/settings/channel"), "remote");
            Func<bool>[] transfer = Connect("Titan", "kathrein");
            m_Configuration.Titan_PiconUploadDownload = true;
            m_Configuration.Titan_PiconRemoteFolder = "/mnt/settings/picons/";
            string picons = Path.Combine(m_Configuration.GetTmpFolder(), "titanpicons");

            // The download fails with only the channel file seeded, yet GetFiles needs the local
            // titanpicons folder to exist and finds it empty.
            Assert.False(transfer[0]());
            Assert.Empty(Directory.GetFiles(picons));

            File.WriteAllText(Local("channel"), "local");
            File.WriteAllText(Path.Combine(picons, "1_0_1.png"), "picon");
            // The remote picon folder does not exist yet; the upload must create it inside the
            // list folder.
            Assert.True(transfer[1]());
            Assert.Equal("local", File.ReadAllText(Remote("/mnt/settings/channel")));
            Assert.Equal("picon", File.ReadAllText(Remote("/mnt/settings/picons/1_0_1.png")));

            Directory.Delete(picons, true);
            // With the local picon folder deleted, a second download recreates it holding only the
            // uploaded picon.
            Assert.True(transfer[0]());
            Assert.Equal(new[] { "1_0_1.png" }, Directory.GetFiles(picons).Select(Path.GetFileName));
            Directory.Delete(Remote("/mnt/settings/picons"), true);
        }

        [Fact]
        public void Enigma2UploadLeavesSatellitesXmlAndSendsNoTelnetCommandWhenBothSettingsAreOff()
        {
            File.WriteAllText(Remote("/etc/tuxbox/satellites.xml"), "remote");
            File.WriteAllText(Remote("/etc/enigma2/userbouquet.old.tv"), "remote");
            File.WriteAllText(Local("satellites.xml"), "local");
            File.WriteAllText(Local("lamedb"), "local");
            Func<bool>[] transfer = Connect("Enigma2", "kathrein");
            // Overrides the setting Connect turned on.
            m_Configuration.Enigma2_UploadSatellitesXml = false;
            m_Configuration.Enigma2_RebootViaTelnet = false;

            Assert.True(transfer[1]());
            Assert.Equal("local", File.ReadAllText(Remote("/etc/enigma2/lamedb")));
            // A bouquet file absent from the temp folder is removed from the receiver by the
            // upload.
            Assert.False(File.Exists(Remote("/etc/enigma2/userbouquet.old.tv")));
            Assert.Equal("remote", File.ReadAllText(Remote("/etc/tuxbox/satellites.xml")));
            // An empty log shows that no telnet command was sent.
            Assert.Equal("", File.ReadAllText(m_Receiver.Log));
        }
    }
}
