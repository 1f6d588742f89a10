/*
 * Moves three channel list files (services.xml, ubouquets.xml, bouquets.xml) between a local
 * temporary folder and a receiver over plain FTP, then can send shell commands to it over telnet.
 * Both transfer methods first call ValidateFtpSettings, which shows an error box and stops the
 * transfer when a setting is missing. Download clears the local copies before fetching them.
 * Upload deletes the remote copies, puts the local ones and, once every put has succeeded, calls
 * RebootNeutrinoHD. Progress and errors go out through the configuration's PostMessage, and
 * failures end as a false result rather than a thrown exception.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using AlexPilotti.FTPS.Client;
using AlexPilotti.FTPS.Common;

namespace SatChannelListEditor
{
    /// <summary>
    /// Keeps no connection between calls; the configuration supplies every host, port, credential
    /// and folder setting, and the parent window only owns the error box.
    /// </summary>
    class ReceiverCommunication_NeutrinoHD
    {
        private Configuration m_Configuration;
        private IWin32Window m_ParentWindow;

        #region Constructor
        public ReceiverCommunication_NeutrinoHD(IWin32Window parent, Configuration config)
        {
            m_ParentWindow = parent;
            m_Configuration = config;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Checks all three settings together so that one message box names every missing item,
        /// each on its own line after the resource text. For example, an empty hostname plus a
        /// missing local folder adds FtpHostname and FtpLocalFolder. Returns true only when none
        /// are missing.
        /// </summary>
        public bool ValidateFtpSettings()
        {
            // FTP settings must not be empty
            if (m_Configuration.NeutrinoHD_FtpHostname.Length == 0 ||
                !Directory.Exists(m_Configuration.GetTmpFolder()) ||
                m_Configuration.NeutrinoHD_FtpRemoteFolder.Length == 0)
            {
                string strErrorMessage = Properties.Resources.ErrorConfigureFtp;
                if (m_Configuration.NeutrinoHD_FtpHostname.Length == 0)
                {
                    strErrorMessage += Environment.NewLine + "FtpHostname";
                }
                if (!Directory.Exists(m_Configuration.GetTmpFolder()))
                {
                    strErrorMessage += Environment.NewLine + "FtpLocalFolder";
                }
                if (m_Configuration.NeutrinoHD_FtpRemoteFolder.Length == 0)
                {
                    strErrorMessage += Environment.NewLine + "FtpRemoteFolder";
                }
                MessageBox.Show(m_ParentWindow, strErrorMessage, Properties.Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false on invalid settings, on a remote folder mismatch, or when any exception is
        /// raised.
        /// </summary>
        public bool DownloadChannelList()
        {
            // Validate the FTP settings
            if (!ValidateFtpSettings())
            {
                return false;
            }

            bool bResult = true;

            // Delete the current files
            try
            {
	            // If the download later fails, the local folder is left without these files rather
	            // than holding the previous ones.
	            DirectoryInfo localDir = new DirectoryInfo(m_Configuration.GetTmpFolder());
	            FileInfo[] localFiles = localDir.GetFiles();
	            foreach (FileInfo fileInfo in localFiles)
	            {
	                // Local names are lowered before comparing, so SERVICES.XML is also deleted,
	                // while the remote listing below must match in lower case exactly.
	                string strFileName = fileInfo.Name.ToLower();
	                if (strFileName == "services.xml" || strFileName == "ubouquets.xml" || strFileName == "bouquets.xml")
	                {
	                    m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpDeleteFile, fileInfo.FullName), true);
	
	                    fileInfo.Delete();
	                }
	            }

                // The using block disposes the client on every exit, including the early return
                // after the folder check.
                using (FTPSClient client = new FTPSClient())
                {
                    // Connect to FTP
                    m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpConnecting, m_Configuration.NeutrinoHD_FtpHostname), true);
                    // ClearText asks for no TLS, so the credentials travel unencrypted.
                    client.Connect(m_Configuration.NeutrinoHD_FtpHostname, m_Configuration.NeutrinoHD_FtpPort, new NetworkCredential(m_Configuration.NeutrinoHD_FtpUsername, m_Configuration.NeutrinoHD_FtpPassword),
							ESSLSupportMode.ClearText, null, null, 0, 0, 0, 30000);

                    // Go to the remote favorites directory
                    client.SetCurrentDirectory(m_Configuration.NeutrinoHD_FtpRemoteFolder);

                    // check the current directory
                    string strRemoteDir = client.GetCurrentDirectory();
					// A doubled slash in the server's reply is collapsed first. The check then
					// passes when the configured folder starts with the reported one; for example,
					// configured "/etc/config/" and reported "/etc/config" pass.
					strRemoteDir = strRemoteDir.Replace("//", "/");
					if (!m_Configuration.NeutrinoHD_FtpRemoteFolder.StartsWith(strRemoteDir))
					{
						m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, m_Configuration.NeutrinoHD_FtpRemoteFolder), true);

						// Returns before the completion message, and the outer catch is not
						// involved.
						return false;
                    }

                    // Download the channel list XML files
                    IList<DirectoryListItem> remoteFiles = client.GetDirectoryList();
                    foreach (DirectoryListItem remoteFile in remoteFiles)
                    {
                        // Directories and symbolic links are skipped even when their names match.
                        if (!remoteFile.IsDirectory && !remoteFile.IsSymLink)
                        {
                            string strFileName = remoteFile.Name;
                            if (strFileName == "services.xml" || strFileName ==  "ubouquets.xml" || strFileName ==  "bouquets.xml")
                            {
                                // This path is built only for the message; GetFile uses the bare
                                // name relative to the current remote directory.
                                string strRemotePath = Path.Combine(m_Configuration.NeutrinoHD_FtpRemoteFolder, strFileName);
                                string strLocalPath = Path.Combine(m_Configuration.GetTmpFolder(), strFileName);
                                m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpDownload, strRemotePath, strLocalPath), true);

                                client.GetFile(strFileName, strLocalPath);
                            }
                        }
                    }
                }

                // Reached only when nothing threw, and posted even when none of the three files
                // existed remotely.
                m_Configuration.PostMessage(Properties.Resources.MessageFtpDownloadComplete, true);
            }
            catch (Exception ex)
            {
                // Files already downloaded before the failure stay in the local folder.
                bResult = false;
                m_Configuration.PostMessage(ex.Message, true);
            }

            return bResult;
        }

        /// <summary>
        /// Uses the same validation and remote folder check as the download, but removes the remote
        /// copies before putting the local ones. If a put then fails, those remote files are
        /// already gone.
        /// </summary>
        public bool UploadChannelList()
        {
            // Validate the FTP settings
            if (!ValidateFtpSettings())
            {
                return false;
            }

            bool bResult = true;

            // Upload the channel list
            try
            {
                using (FTPSClient client = new FTPSClient())
                {
                    // Connect to FTP
                    m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpConnecting, m_Configuration.NeutrinoHD_FtpHostname), true);
                    client.Connect(m_Configuration.NeutrinoHD_FtpHostname, m_Configuration.NeutrinoHD_FtpPort, new NetworkCredential(m_Configuration.NeutrinoHD_FtpUsername, m_Configuration.NeutrinoHD_FtpPassword),
							ESSLSupportMode.ClearText, null, null, 0, 0, 0, 30000);

                    // Go to the remote favorites directory
                    client.SetCurrentDirectory(m_Configuration.NeutrinoHD_FtpRemoteFolder);

                    // check the current directory
                    string strRemoteDir = client.GetCurrentDirectory();
					strRemoteDir = strRemoteDir.Replace("//", "/");
					if (!m_Configuration.NeutrinoHD_FtpRemoteFolder.StartsWith(strRemoteDir))
					{
						m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, m_Configuration.NeutrinoHD_FtpRemoteFolder), true);

						return false;
                    }

                    IList<DirectoryListItem> remoteFiles = client.GetDirectoryList();
                    foreach (DirectoryListItem remoteFile in remoteFiles)
                    {
                        if (!remoteFile.IsDirectory && !remoteFile.IsSymLink)
                        {
                            string strFileName = remoteFile.Name;
                            if (strFileName == "services.xml" || strFileName == "ubouquets.xml" || strFileName == "bouquets.xml")
                            {
                                // The message shows the path under the directory the server
                                // reported, not under the configured folder.
                                string strRemotePath = Path.Combine(strRemoteDir, strFileName);
                                m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpDeleteFile, strRemotePath), true);

                                // Deleted by bare name relative to the current remote directory.
                                client.DeleteFile(strFileName);
                            }
                        }
                    }

                    // Upload the channel list XML files
                    DirectoryInfo localDir = new DirectoryInfo(m_Configuration.GetTmpFolder());
                    FileInfo[] localFiles = localDir.GetFiles();
                    foreach (FileInfo fileInfo in localFiles)
                    {
                        // Unlike the download's local cleanup, the name is compared as is, so
                        // SERVICES.XML is not uploaded.
                        string strFileName = fileInfo.Name;
                        string strLocalPath = fileInfo.FullName;
                        string strRemotePath = Path.Combine(m_Configuration.NeutrinoHD_FtpRemoteFolder, strFileName);
                        if (strFileName == "services.xml" || strFileName ==  "ubouquets.xml" || strFileName ==  "bouquets.xml")
                        {
                            m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpUpload, strLocalPath, strRemotePath), true);

                            // Uploaded by bare name into the current remote directory.
                            client.PutFile(strLocalPath, strFileName);
                        }
                    }
                }

                m_Configuration.PostMessage(Properties.Resources.MessageFtpUploadComplete, true);

                // Reached only when every FTP step succeeded. Errors from the reboot are caught
                // inside it and never change the result.
                RebootNeutrinoHD();
            }
            catch (Exception ex)
            {
                bResult = false;
                m_Configuration.PostMessage(ex.Message, true);
            }

            return bResult;
        }

        /// <summary>
        /// Returns at once unless telnet reboot is enabled. It connects to the FTP hostname on the
        /// telnet port and answers the login and password prompts. It then waits for the "# " shell
        /// prompt, sends sync, waits one second and sends pzapit -c before disconnecting. A failure
        /// outside the inner try blocks is posted as a single message.
        /// </summary>
        private void RebootNeutrinoHD()
        {
            if (m_Configuration == null || !m_Configuration.NeutrinoHD_RebootViaTelnet)
            {
                return;
            }

            try
            {
                TelnetConnection tc = new TelnetConnection(m_Configuration.NeutrinoHD_FtpHostname, m_Configuration.NeutrinoHD_TelnetPort, 10);
                // With logging off, every EnableLogging branch below is skipped; they read the
                // property back, so turning it on here enables them all.
                tc.EnableLogging = false;

                if (!tc.Connect())
                {
                    m_Configuration.PostMessage("Failed to connect via telnet", true);
                    
                    return;
                }

                try
                {
                    // If the login prompt never comes, the exception is swallowed and the password
                    // step still runs.
                    tc.WaitAndSend("login: ", m_Configuration.NeutrinoHD_TelnetUsername);
                    if (tc.EnableLogging)
                    {
                        string strLogs = tc.GetLogMessages();
                        tc.ClearLogMessages();
                        PostTelnetLogs(strLogs);
                    }
                }
                catch (Exception)
                {
                    if (tc.EnableLogging)
                    {
                        string strLogs = tc.GetLogMessages();
                        tc.ClearLogMessages();
                        PostTelnetLogs(strLogs);
                    }
                };

                try
                {
                    tc.WaitAndSend("password: ", m_Configuration.NeutrinoHD_TelnetPassword);
                    if (tc.EnableLogging)
                    {
                        string strLogs = tc.GetLogMessages();
                        tc.ClearLogMessages();
                        PostTelnetLogs(strLogs);
                    }
                }
                catch (Exception)
                {
                    if (tc.EnableLogging)
                    {
                        string strLogs = tc.GetLogMessages();
                        tc.ClearLogMessages();
                        PostTelnetLogs(strLogs);
                    }
                };

                // A failure to see the shell prompt falls to the outer catch and skips sync and
                // the remaining commands.
                tc.WaitFor("# ");

                m_Configuration.PostMessage("sync", true);
                // sync flushes pending file writes on the receiver before the next command.
                tc.SendAndWait("sync", "# ");

                // Wait a little before rebooting
                Thread.Sleep(1000);

                try
                {
                    m_Configuration.PostMessage("pzapit -c", true);
                    tc.SendAndWait("pzapit -c", "# ");
                }
                catch (Exception)
                {
                    // There might be no shutdown parameter (e.g. pzapit needs to be updated)
                    // Don't handle it as an error
                }

                // Reached even when pzapit fails, because that error is swallowed above.
                tc.Disconnect();

                if (tc.EnableLogging)
                {
                    string strLogs = tc.GetLogMessages();
                    tc.ClearLogMessages();
                    PostTelnetLogs(strLogs);
                }
            }
            catch (Exception ex)
            {
                m_Configuration.PostMessage("Error while trying to reboot via telnet. Message: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Normalises CRLF, then lone LF, to CR, splits on CR and drops empty pieces, so each
        /// non-blank line is posted separately. For example, "a\r\n\r\nb\n" becomes "a\r\rb\r" and
        /// posts "a" and "b".
        /// </summary>
        private void PostTelnetLogs(string strLogs)
        {
            strLogs = strLogs.Replace("\r\n", "\r");
            strLogs = strLogs.Replace('\n', '\r');

            List<string> lstLogs = new List<string>();
            lstLogs.AddRange(strLogs.Split(new char[]{'\r'}, StringSplitOptions.RemoveEmptyEntries ));
            foreach (string strMessage in lstLogs)
            {
                m_Configuration.PostMessage(strMessage, true);
            }
        }
        #endregion
    }
}
