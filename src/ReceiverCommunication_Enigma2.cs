using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using AlexPilotti.FTPS.Client;
using AlexPilotti.FTPS.Common;

namespace SatChannelListEditor
{
    /// <summary>
    /// Moves an Enigma2 channel list between the local temp folder and the receiver over FTP: lamedb,
    /// bouquets.tv, bouquets.radio, the userbouquet files and blacklist in the remote folder, and
    /// satellites.xml in its own remote folder. After an upload the receiver can be rebooted over
    /// telnet. Every step reports its progress through PostMessage.
    /// </summary>
    class ReceiverCommunication_Enigma2
    {
        private Configuration m_Configuration;
        private IWin32Window m_ParentWindow;

        #region Constructor
        public ReceiverCommunication_Enigma2(IWin32Window parent, Configuration config)
        {
            m_ParentWindow = parent;
            m_Configuration = config;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows one message that lists every missing setting. Returns false before any network access.
        /// </summary>
        public bool ValidateFtpSettings()
        {
            // FTP settings must not be empty
            if (m_Configuration.Enigma2_FtpHostname.Length == 0 ||
                !Directory.Exists(m_Configuration.GetTmpFolder()) ||
                m_Configuration.Enigma2_FtpRemoteFolder.Length == 0 ||
                m_Configuration.Enigma2_FtpRemoteFolderSatXML.Length == 0)
            {
                string strErrorMessage = Properties.Resources.ErrorConfigureFtp;
                if (m_Configuration.Enigma2_FtpHostname.Length == 0)
                {
                    strErrorMessage += Environment.NewLine + "FtpHostname";
                }
                if (!Directory.Exists(m_Configuration.GetTmpFolder()))
                {
                    strErrorMessage += Environment.NewLine + "FtpLocalFolder";
                }
                if (m_Configuration.Enigma2_FtpRemoteFolder.Length == 0)
                {
                    strErrorMessage += Environment.NewLine + "FtpRemoteFolder";
                }
                if (m_Configuration.Enigma2_FtpRemoteFolderSatXML.Length == 0)
                {
                    strErrorMessage += Environment.NewLine + "FtpRemoteFolderSatXML";
                }
                MessageBox.Show(m_ParentWindow, strErrorMessage, Properties.Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the local copies with the receiver's files, satellites.xml included. Returns false
        /// on bad settings, on a failed directory change or on any exception; the exception text is
        /// posted, not thrown.
        /// </summary>
        public bool DownloadChannelList()
        {
            if (!ValidateFtpSettings())
            {
                return false;
            }

            bool bResult = true;

            try
            {
                // Delete the current files
                DirectoryInfo localDir = new DirectoryInfo(m_Configuration.GetTmpFolder());
                foreach (FileInfo fileInfo in localDir.GetFiles())
                {
                    string strFileName = fileInfo.Name.ToLower();
                    if (IsChannelListFile(strFileName) || strFileName == ChannelListFileIO_Enigma2.SATELLITESXML_FILENAME)
                    {
                        m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpDeleteFile, fileInfo.FullName), true);
                        fileInfo.Delete();
                    }
                }

                using (FTPSClient client = new FTPSClient())
                {
                    m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpConnecting, m_Configuration.Enigma2_FtpHostname), true);
                    client.Connect(m_Configuration.Enigma2_FtpHostname, m_Configuration.Enigma2_FtpPort, new NetworkCredential(m_Configuration.Enigma2_FtpUsername, m_Configuration.Enigma2_FtpPassword),
                            ESSLSupportMode.ClearText, null, null, 0, 0, 0, 30000);

                    // lamedb, bouquets and blacklist
                    if (!ChangeDirectory(client, m_Configuration.Enigma2_FtpRemoteFolder))
                    {
                        return false;
                    }
                    foreach (DirectoryListItem remoteFile in client.GetDirectoryList())
                    {
                        if (!remoteFile.IsDirectory && IsChannelListFile(remoteFile.Name))
                        {
                            DownloadFile(client, m_Configuration.Enigma2_FtpRemoteFolder, remoteFile.Name);
                        }
                    }

                    // satellites.xml
                    if (!ChangeDirectory(client, m_Configuration.Enigma2_FtpRemoteFolderSatXML))
                    {
                        return false;
                    }
                    foreach (DirectoryListItem remoteFile in client.GetDirectoryList())
                    {
                        if (!remoteFile.IsDirectory && remoteFile.Name == ChannelListFileIO_Enigma2.SATELLITESXML_FILENAME)
                        {
                            DownloadFile(client, m_Configuration.Enigma2_FtpRemoteFolderSatXML, remoteFile.Name);
                        }
                    }
                }

                m_Configuration.PostMessage(Properties.Resources.MessageFtpDownloadComplete, true);
            }
            catch (Exception ex)
            {
                bResult = false;
                m_Configuration.PostMessage(ex.Message, true);
            }

            return bResult;
        }

        /// <summary>
        /// Deletes the receiver's list files, uploads the local ones and, when that setting is on,
        /// satellites.xml; then reboots the receiver over telnet when that setting is on. Telnet
        /// errors never change the result.
        /// </summary>
        public bool UploadChannelList()
        {
            if (!ValidateFtpSettings())
            {
                return false;
            }

            bool bResult = true;

            try
            {
                using (FTPSClient client = new FTPSClient())
                {
                    m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpConnecting, m_Configuration.Enigma2_FtpHostname), true);
                    client.Connect(m_Configuration.Enigma2_FtpHostname, m_Configuration.Enigma2_FtpPort, new NetworkCredential(m_Configuration.Enigma2_FtpUsername, m_Configuration.Enigma2_FtpPassword),
                            ESSLSupportMode.ClearText, null, null, 0, 0, 0, 30000);

                    if (!ChangeDirectory(client, m_Configuration.Enigma2_FtpRemoteFolder))
                    {
                        return false;
                    }

                    // Old userbouquet files are removed too, so none is left that the new
                    // bouquets.tv/bouquets.radio no longer name.
                    foreach (DirectoryListItem remoteFile in client.GetDirectoryList())
                    {
                        if (!remoteFile.IsDirectory && IsChannelListFile(remoteFile.Name))
                        {
                            m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpDeleteFile, Path.Combine(m_Configuration.Enigma2_FtpRemoteFolder, remoteFile.Name)), true);
                            client.DeleteFile(remoteFile.Name);
                        }
                    }

                    FileInfo[] localFiles = new DirectoryInfo(m_Configuration.GetTmpFolder()).GetFiles();
                    foreach (FileInfo fileInfo in localFiles)
                    {
                        if (IsChannelListFile(fileInfo.Name))
                        {
                            UploadFile(client, m_Configuration.Enigma2_FtpRemoteFolder, fileInfo);
                        }
                    }

                    if (m_Configuration.Enigma2_UploadSatellitesXml)
                    {
                        foreach (FileInfo fileInfo in localFiles)
                        {
                            if (fileInfo.Name == ChannelListFileIO_Enigma2.SATELLITESXML_FILENAME)
                            {
                                if (!ChangeDirectory(client, m_Configuration.Enigma2_FtpRemoteFolderSatXML))
                                {
                                    return false;
                                }
                                UploadFile(client, m_Configuration.Enigma2_FtpRemoteFolderSatXML, fileInfo);
                            }
                        }
                    }
                }

                m_Configuration.PostMessage(Properties.Resources.MessageFtpUploadComplete, true);

                // Runs after the using block has closed the FTP session.
                RebootEnigma2();
            }
            catch (Exception ex)
            {
                bResult = false;
                m_Configuration.PostMessage(ex.Message, true);
            }

            return bResult;
        }

        /// <summary>
        /// The files of the list folder, compared case-sensitively: lamedb, bouquets.tv,
        /// bouquets.radio, blacklist and every userbouquet.* file.
        /// </summary>
        private static bool IsChannelListFile(string strFileName)
        {
            return strFileName == ChannelListFileIO_Enigma2.LAMEDB_FILENAME
                || strFileName == ChannelListFileIO_Enigma2.BOUQUETS_TV_FILENAME
                || strFileName == ChannelListFileIO_Enigma2.BOUQUETS_RADIO_FILENAME
                || strFileName == ChannelListFileIO_Enigma2.BLACKLIST_FILENAME
                || strFileName.StartsWith(ChannelListFileIO_Enigma2.USERBOUQUET_PREFIX);
        }

        /// <summary>
        /// Changes to the folder; a folder that cannot be entered throws. Posts a message and returns
        /// false when the server reports a folder that the configured one does not start with.
        /// </summary>
        private bool ChangeDirectory(FTPSClient client, string strFolder)
        {
            client.SetCurrentDirectory(strFolder);
            string strRemoteDir = client.GetCurrentDirectory().Replace("//", "/");
            if (!strFolder.StartsWith(strRemoteDir))
            {
                m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, strFolder), true);
                return false;
            }
            return true;
        }

        private void DownloadFile(FTPSClient client, string strRemoteFolder, string strFileName)
        {
            string strLocalPath = Path.Combine(m_Configuration.GetTmpFolder(), strFileName);
            m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpDownload, Path.Combine(strRemoteFolder, strFileName), strLocalPath), true);
            client.GetFile(strFileName, strLocalPath);
        }

        private void UploadFile(FTPSClient client, string strRemoteFolder, FileInfo fileInfo)
        {
            m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpUpload, fileInfo.FullName, Path.Combine(strRemoteFolder, fileInfo.Name)), true);
            client.PutFile(fileInfo.FullName, fileInfo.Name);
        }

        /// <summary>
        /// Does nothing unless telnet reboot is enabled. Logs in, syncs and reboots; every failure is
        /// posted, never thrown.
        /// </summary>
        private void RebootEnigma2()
        {
            if (!m_Configuration.Enigma2_RebootViaTelnet)
            {
                return;
            }

            try
            {
                TelnetConnection tc = new TelnetConnection(m_Configuration.Enigma2_FtpHostname, m_Configuration.Enigma2_TelnetPort, 10);
                if (!tc.Connect())
                {
                    m_Configuration.PostMessage("Failed to connect via telnet", true);
                    return;
                }

                // A receiver that asks for no login or no password still reaches the shell prompt.
                try
                {
                    tc.WaitAndSend("login: ", m_Configuration.Enigma2_TelnetUsername);
                }
                catch (Exception)
                {
                }
                try
                {
                    tc.WaitAndSend("password: ", m_Configuration.Enigma2_TelnetPassword);
                }
                catch (Exception)
                {
                }

                tc.WaitFor("# ");

                m_Configuration.PostMessage("sync", true);
                tc.SendAndWait("sync", "# ");

                // Wait a little before rebooting
                Thread.Sleep(1000);

                try
                {
                    m_Configuration.PostMessage("reboot", true);
                    // The connection drops during the reboot before a prompt arrives.
                    tc.SendAndWait("reboot", "# ");
                }
                catch (Exception)
                {
                }

                tc.Disconnect();
            }
            catch (Exception ex)
            {
                m_Configuration.PostMessage("Error while trying to reboot via telnet. Message: " + ex.Message, true);
            }
        }
        #endregion
    }
}
