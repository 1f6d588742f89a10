/*
 * Moves a receiver's channel list between a local temp folder and the receiver over plain FTP, and
 * after an upload can reboot the receiver over telnet. A download first clears matching list files
 * from the temp folder and recreates an empty picon subfolder, then fetches the list files and, if
 * enabled, the picons. An upload deletes the matching remote files, sends the local ones, replaces
 * the remote picons and then calls RebootTitan. Both start with ValidateFtpSettings and report
 * progress and errors through Configuration.PostMessage, returning false instead of throwing. The
 * only shared state is the Configuration reference, which is read again on each call.
 */
using System;
using System.Collections.Generic;
using Shared;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using AlexPilotti.FTPS.Client;
using System.Threading;

namespace SatChannelListEditor
{
    /// <summary>
    /// Holds only the owner window and the settings; each transfer method opens and disposes its
    /// own FTP client, so no connection state survives between calls.
    /// </summary>
    class ReceiverCommunication_Titan
    {
        /// <summary>
        /// Settings are read where they are used rather than copied, so a change made between calls
        /// applies to the next transfer.
        /// </summary>
        private Configuration m_Configuration;
        /// <summary>
        /// Owner window for the modal error dialog that ValidateFtpSettings shows.
        /// </summary>
        private IWin32Window m_ParentWindow;

        public ReceiverCommunication_Titan(IWin32Window parent, Configuration config)
        {
            m_ParentWindow = parent;
            m_Configuration = config;
        }

        /// <summary>
        /// Returns true only when host name and remote folder are non-empty and the temp folder
        /// exists on disk. On failure it blocks on a modal dialog before returning false.
        /// </summary>
        public bool ValidateFtpSettings()
        {
            // Login information is incomplete
            if (m_Configuration.Titan_FtpHostname.Length == 0 ||
                !System.IO.Directory.Exists(m_Configuration.GetTmpFolder()) ||
                m_Configuration.Titan_FtpRemoteFolder.Length == 0)
            {
                string strMessage = Properties.Resources.ErrorConfigureFtp;
                // Each condition is tested again on its own so that every missing setting is
                // named, one per line; an empty host plus a missing temp folder adds two lines to
                // the message.
                if (m_Configuration.Titan_FtpHostname.Length == 0) { strMessage += Environment.NewLine + "FtpHostname"; }
                if (!System.IO.Directory.Exists(m_Configuration.GetTmpFolder())) { strMessage += Environment.NewLine + "FtpLocalFolder"; }
                if (m_Configuration.Titan_FtpRemoteFolder.Length == 0) { strMessage += Environment.NewLine + "FtpRemoteFolder"; }

                // OPEN User Dialog
                MessageBox.Show(m_ParentWindow, strMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        public bool DownloadChannelList()
        {
            // A failed check returns before any local file is deleted.
            if (!ValidateFtpSettings()) { return false; }

            bool bSuccess = true;
            try
            {
                // CLEANUP TEMP FOLDER
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(m_Configuration.GetTmpFolder());
                // Names are lowercased here, so "Channel" is removed too, while the remote filter
                // below compares case-sensitively. The "bouquets." prefix also catches files such
                // as bouquets.cfg.default.
                System.IO.FileInfo[] allFiles = dir.GetFiles();
                foreach (System.IO.FileInfo file in allFiles)
                {
                    string strLowerCaseFile = file.Name.ToLower();
                    // Same name set as the remote filter, so list files from an earlier run that
                    // are no longer on the receiver don't stay mixed in with the fresh ones.
                    if (strLowerCaseFile == "epgchannel" ||
                        strLowerCaseFile == "satellites" ||
                        strLowerCaseFile == "transponder" ||
                        strLowerCaseFile == "channel" ||
                        strLowerCaseFile == "provider" ||
                        strLowerCaseFile == "bouquets.cfg" ||
                        strLowerCaseFile.StartsWith("bouquets."))
                    {
                        m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpDeleteFile, file.FullName), true);
                        file.Delete();
                    }
                }

                // The picon folder is removed with its contents and recreated empty, even when
                // picon transfer is off, so after a download it holds only the picons just
                // fetched. UploadChannelList later depends on this folder existing.
                string strFtpLocalPiconFolder = System.IO.Path.Combine(m_Configuration.GetTmpFolder(), "titanpicons");
                if (System.IO.Directory.Exists(strFtpLocalPiconFolder))
                {
                    System.IO.Directory.Delete(strFtpLocalPiconFolder,true);
                }
                if (!System.IO.Directory.Exists(strFtpLocalPiconFolder))
                {
                    System.IO.Directory.CreateDirectory(strFtpLocalPiconFolder);
                }


                // DOWNLOAD FILES
                using (FTPSClient ftpClient = new FTPSClient())
                {
                    // ******************************************************
                    // CONNECT TO FTP SERVER (CLEAR TEXT WITH TIMEOUT)
                    // ******************************************************
                    m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpConnecting, m_Configuration.Titan_FtpHostname), true);
                    // Clear-text mode means no TLS; the null and zero arguments are left unset and
                    // the last argument carries the timeout named in the heading.
                    ftpClient.Connect(
                            m_Configuration.Titan_FtpHostname, m_Configuration.Titan_FtpPort,
                            new NetworkCredential(m_Configuration.Titan_FtpUsername, m_Configuration.Titan_FtpPassword),
                            ESSLSupportMode.ClearText,
                            null,
                            null,
                            0,
                            0,
                            0,
                            30000);

                    // Errors are swallowed here; the comparison with GetCurrentDirectory below
                    // decides whether the folder was reached (a trailing slash does not count).
                    try { ftpClient.SetCurrentDirectory(m_Configuration.Titan_FtpRemoteFolder); }
                    catch {}
                    string strCurrentFtpFolder = ftpClient.GetCurrentDirectory();
                    // Doubled slashes from the server are collapsed before the comparison, so
                    // "//var/etc/titan" compares as "/var/etc/titan".
                    strCurrentFtpFolder = strCurrentFtpFolder.Replace("//", "/");
                    if (strCurrentFtpFolder.TrimEnd('/') != m_Configuration.Titan_FtpRemoteFolder.TrimEnd('/'))
                    {
                        m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, m_Configuration.Titan_FtpRemoteFolder), true);
                        // Returning here leaves the using block, so the client is disposed; no
                        // completion message is posted and the caller gets false.
                        return false;
                    }


                    // GET FILE LIST
                    IList<AlexPilotti.FTPS.Common.DirectoryListItem> list = ftpClient.GetDirectoryList();
                    // Only plain files are considered, matched exactly and case-sensitively, so
                    // "Channel" on the server is skipped; every "bouquets.*" file, including
                    // bouquets.cfg.default, is fetched.
                    foreach (AlexPilotti.FTPS.Common.DirectoryListItem item in list)
                    {
                        if (!item.IsDirectory)
                        {
                            string strRemoteFile = item.Name;
                            if (strRemoteFile == "epgchannel" ||
                                strRemoteFile == "satellites" ||
                                strRemoteFile == "transponder" ||
                                strRemoteFile == "channel" ||
                                strRemoteFile == "provider" ||
                                strRemoteFile == "bouquets.cfg" ||
                                strRemoteFile.StartsWith("bouquets."))
                            {
                                // The combined remote path only feeds the progress message; the
                                // fetch itself passes the bare name, relative to the current
                                // remote folder checked above.
                                string strFtpSourceFile = System.IO.Path.Combine(m_Configuration.Titan_FtpRemoteFolder, item.Name);
                                string strFtpDestinationFile = System.IO.Path.Combine(m_Configuration.GetTmpFolder(), item.Name);
                                m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpDownload, strFtpSourceFile, strFtpDestinationFile), true);
                                ftpClient.GetFile(item.Name, strFtpDestinationFile);
                            }
                        }
                    }

                    // Picons come from a separate remote folder, so the client changes directory
                    // again; as above, the folder reached must be the one configured.
                    if (m_Configuration.Titan_PiconUploadDownload)
                    {
                        try { ftpClient.SetCurrentDirectory(m_Configuration.Titan_PiconRemoteFolder); }
                        catch { }
                        strCurrentFtpFolder = ftpClient.GetCurrentDirectory();
                        strCurrentFtpFolder = strCurrentFtpFolder.Replace("//", "/");
                        if (strCurrentFtpFolder.TrimEnd('/') != m_Configuration.Titan_PiconRemoteFolder.TrimEnd('/'))
                        {
                            m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, m_Configuration.Titan_PiconRemoteFolder), true);
                            // The list files fetched before this point stay in the temp folder
                            // even though the method reports false.
                            return false;
                        }

                        m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpDownload, m_Configuration.Titan_PiconRemoteFolder, strFtpLocalPiconFolder), true);
                        // Copies the files of the current remote folder, which was just verified
                        // to be the picon folder, into the fresh local picon folder.
                        ftpClient.GetFiles(strFtpLocalPiconFolder);
                    }
                } // END : using FTPSClient

                // SUCCESS
                m_Configuration.PostMessage(Properties.Resources.MessageFtpDownloadComplete, true);
            }
            catch (Exception exp)
            {
                // Any failure along the way lands here, such as a connection timeout or a locked
                // local file; files already deleted or downloaded are not restored.
                bSuccess = false;
                m_Configuration.PostMessage(exp.Message, true);
            }

            return bSuccess;
        }

        public bool UploadChannelList()
        {
            // A failed check returns before connecting, so nothing on the receiver is touched.
            if (!ValidateFtpSettings()) { return false; }

            bool bSuccess = true;
            try
            {
                // UPLOAD FILES
                using (FTPSClient ftpClient = new FTPSClient())
                {
                    // ******************************************************
                    // CONNECT TO FTP SERVER (CLEAR TEXT WITH TIMEOUT)
                    // ******************************************************
                    m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpConnecting, m_Configuration.Titan_FtpHostname), true);
                    ftpClient.Connect(
                        m_Configuration.Titan_FtpHostname, m_Configuration.Titan_FtpPort,
                        new NetworkCredential(m_Configuration.Titan_FtpUsername, m_Configuration.Titan_FtpPassword),
                        ESSLSupportMode.ClearText,
                        null,
                        null,
                        0,
                        0,
                        0,
                        30000);

                    // Same enter-and-verify step as in DownloadChannelList; a mismatch aborts
                    // before any remote file is deleted.
                    try { ftpClient.SetCurrentDirectory(m_Configuration.Titan_FtpRemoteFolder); }
                    catch {}
                    string strCurrentFtpFolder = ftpClient.GetCurrentDirectory();
                    strCurrentFtpFolder = strCurrentFtpFolder.Replace("//", "/");
                    if (strCurrentFtpFolder.TrimEnd('/') != m_Configuration.Titan_FtpRemoteFolder.TrimEnd('/'))
                    {
                        m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, m_Configuration.Titan_FtpRemoteFolder), true);
                        return false;
                    }

                    // DELETE CHANNELLIST FROM REMOTE FOLDER IN CASE THEY EXIST (PRESERVE DEFAULT BACKUP FILES)
                    IList<AlexPilotti.FTPS.Common.DirectoryListItem> list = ftpClient.GetDirectoryList();
                    foreach (AlexPilotti.FTPS.Common.DirectoryListItem item in list)
                    {
                        if (!item.IsDirectory)
                        {
                            string strRemoteFile = item.Name;
                            if (strRemoteFile == "epgchannel" ||
                                strRemoteFile == "satellites" ||
                                strRemoteFile == "transponder" ||
                                strRemoteFile == "channel" ||
                                strRemoteFile == "provider" ||
                                strRemoteFile == "bouquets.cfg" ||
                                (strRemoteFile.StartsWith("bouquets.") && strRemoteFile != "bouquets.cfg.default"))
                            {
                                // Path built only for the message, from the normalized folder the
                                // server reported.
                                string strFtpSourceFile = System.IO.Path.Combine(strCurrentFtpFolder, item.Name);
                                m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpDeleteFile, strFtpSourceFile), true);
                                ftpClient.DeleteFile(item.Name);
                            }
                        }
                    }

                    // FOR SOME REASON THE IMAGE CAN NOT LOAD CHANNEL LIST IF *.DEFAULT FILES ARE PRESENT ON FIRST BOOT.
                    // NOT SURE WHY... BUT DELETING THEM FIXES IT...
                    if (m_Configuration.Titan_FtpRemoteFolder == "/var/etc/titan/" || m_Configuration.Titan_FtpRemoteFolder == "/var/etc/titan")
                    {
                        list = ftpClient.GetDirectoryList();
                        foreach (AlexPilotti.FTPS.Common.DirectoryListItem item in list)
                        {
                            if (!item.IsDirectory)
                            {
                                string strRemoteFile = item.Name;
                                if (strRemoteFile == "epgchannel.default" ||
                                    strRemoteFile == "satellites.default" ||
                                    strRemoteFile == "transponder.default" ||
                                    strRemoteFile == "channel.default" ||
                                    strRemoteFile == "provider.default" ||
                                    strRemoteFile == "bouquets.cfg.default")
                                {
                                    string strFtpSourceFile = System.IO.Path.Combine(strCurrentFtpFolder, item.Name);
                                    m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpDeleteFile, strFtpSourceFile), true);
                                    ftpClient.DeleteFile(item.Name);
                                }
                            }
                        }
                    }


                    // UPLOAD FILES
                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(m_Configuration.GetTmpFolder());
                    // The upload set is whatever matching files sit in the temp folder now, not
                    // only what the last download fetched, and names are matched case-sensitively,
                    // so "Channel" here is not sent.
                    System.IO.FileInfo[] allFiles = dir.GetFiles();
                    foreach (System.IO.FileInfo file in allFiles)
                    {
                        string strFile = file.Name;
                        string strSource = file.FullName;
                        string strDestination = System.IO.Path.Combine(m_Configuration.Titan_FtpRemoteFolder, strFile);
                        if (strFile == "epgchannel" ||
                            strFile == "satellites" ||
                            strFile == "transponder" ||
                            strFile == "channel" ||
                            strFile == "provider" ||
                            strFile == "bouquets.cfg" ||
                            (strFile.StartsWith("bouquets.") && strFile != "bouquets.cfg.default"))
                        {
                            m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpUpload, strSource, strDestination), true);
                            // PutFile gets the bare name, so the file lands in the current remote
                            // folder; strDestination only feeds the message.
                            ftpClient.PutFile(strSource, strFile);
                        }
                    }


                    // UPLOAD PICONS

                    string strFtpLocalPiconFolder = System.IO.Path.Combine(m_Configuration.GetTmpFolder(), "titanpicons");
                    // Needs both the setting and the local picon folder; that folder is created by
                    // DownloadChannelList, so without an earlier download into this temp folder
                    // the picon step is skipped without a message.
                    if (m_Configuration.Titan_PiconUploadDownload && System.IO.Directory.Exists(strFtpLocalPiconFolder))
                    {
                        m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpUpload, strFtpLocalPiconFolder, m_Configuration.Titan_PiconRemoteFolder), true);

                        try { ftpClient.SetCurrentDirectory(m_Configuration.Titan_PiconRemoteFolder); }
                        catch { }
                        strCurrentFtpFolder = ftpClient.GetCurrentDirectory();
                        strCurrentFtpFolder = strCurrentFtpFolder.Replace("//", "/");
                        if (strCurrentFtpFolder.TrimEnd('/') != m_Configuration.Titan_PiconRemoteFolder.TrimEnd('/'))
                        {
                            // When the picon folder can't be entered, CreateFolderTree builds it
                            // from the root and, on success, leaves the client inside it, so the
                            // deletion and upload below act on the right folder.
                            bool success = CreateFolderTree(ftpClient);
                            if (!success)
                            {
                                m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, m_Configuration.Titan_PiconRemoteFolder), true);
                                return false;
                            }
                        }

                        // DELETE EXISTING PICONS ON THE REMOTE FOLDER TO AVOID OLD PICONS REMAINING AFTER A SERVICE RENUMBER
                        try
                        {
                            // Every listed entry is passed to DeleteFile, directories included;
                            // the first failure ends the deletion silently and the upload still
                            // goes ahead.
                            list = ftpClient.GetDirectoryList();
                            foreach (AlexPilotti.FTPS.Common.DirectoryListItem item in list)
                            {
                                string strFile = item.Name;
                                ftpClient.DeleteFile(strFile);
                            }
                        }
                        catch { }
                        // UPLOAD PICONS IN SINGLE CALL TO AVOID EXCEPTION ON FIRST RUN (REASON UNKNOWN)
                        ftpClient.PutFiles(strFtpLocalPiconFolder);
                    }
                } // END : using FTPSClient


                // SUCCESS
                m_Configuration.PostMessage(Properties.Resources.MessageFtpUploadComplete, true);
                // Runs after the using block, so the FTP connection is already closed; RebootTitan
                // catches its own errors, so a failed reboot leaves the result true.
                RebootTitan();
            }
            catch (Exception exp)
            {
                bSuccess = false;
                m_Configuration.PostMessage(exp.Message, true);              
            }

            return bSuccess;
        }




        // ***********************************************************************

        void RebootTitan()
        {
            // Does nothing when the telnet reboot setting is off. The telnet host is the FTP host
            // name.
            if (m_Configuration==null || !m_Configuration.Titan_RebootViaTelnet) { return; }

            try
            {
                var tc = new TelnetConnection(m_Configuration.Titan_FtpHostname, m_Configuration.Titan_TelnetPort, 10);
                // With logging off, every EnableLogging branch below is skipped; when on, each
                // step's transcript is posted line by line and cleared, so no line is posted
                // twice.
                tc.EnableLogging = false;
                if (!tc.Connect())
                {
                    m_Configuration.PostMessage("Failed to connect via telnet", true);
                    return;
                }

                // ENTER USERNAME
                try
                {
                    // A failed wait for the login prompt is swallowed and the password step still
                    // runs; whether the session got in is decided by the wait for "# " below.
                    tc.WaitAndSend("login: ", m_Configuration.Titan_TelnetUsername);
                    if (tc.EnableLogging)
                    {
                        string log = tc.GetLogMessages();
                        tc.ClearLogMessages();
                        PostTelnetLogs(log);
                    }
                }
                catch (Exception)
                {
                    if (tc.EnableLogging)
                    {
                        string log = tc.GetLogMessages();
                        tc.ClearLogMessages();
                        PostTelnetLogs(log);
                    }
                }


                // ENTER PASSWORD
                try
                {
                    // As with the user name, a failure here is swallowed and left for the prompt
                    // wait to catch.
                    tc.WaitAndSend("password: ", m_Configuration.Titan_TelnetPassword);
                    if (tc.EnableLogging)
                    {
                        string log = tc.GetLogMessages();
                        tc.ClearLogMessages();
                        PostTelnetLogs(log);
                    }
                }
                catch (Exception)
                {
                    if (tc.EnableLogging)
                    {
                        string log = tc.GetLogMessages();
                        tc.ClearLogMessages();
                        PostTelnetLogs(log);
                    }
                }


                // Waits for the "# " shell prompt; if this throws, the outer catch posts the error
                // and neither sync nor reboot is sent.
                tc.WaitFor("# ");


                // PERFORM SYNC
                m_Configuration.PostMessage("sync", true);
                // sync flushes buffered writes to storage so the files just uploaded are not lost
                // by the reboot that follows.
                tc.SendAndWait("sync", "# ");


                // WAIT A SECOND BEFORE DOING A REBOOT (EARLIER VERSIONS WERE SHUTDOWN) WITHOUT THIS DELAY THE IMAGE DID NOT HAVE TIME TO YIELD A RETURN PROMPT
                Thread.Sleep(1000);

                
                // PERFORM REBOOT USING SEND AND CATCH BECAUSE THE CONNECTION WILL CLOSE BEFORE THE # PROMPT IS RETURNED
                try
                {
                    m_Configuration.PostMessage("reboot", true);
                    tc.SendAndWait("reboot", "# ");
                }
                catch (Exception)
                {
                }


                // DISCONNECT TELNET SESSION
                tc.Disconnect();
                if (tc.EnableLogging)
                {
                    string log = tc.GetLogMessages();
                    tc.ClearLogMessages();
                    PostTelnetLogs(log);
                }
            }
            catch(Exception exp)
            {
                // Reboot errors are only posted; the caller's result is not changed.
                m_Configuration.PostMessage("Error while trying to reboot via telnet. Message: " + exp.Message, true);          
            }
        }

        // ***********************************************************************

        void PostTelnetLogs(string strLogs)
        {
            // KEEP INPUT / OUTPUT OF SOME SUPER DELICATE OPERATIONS EASIER TO READ. 
            strLogs = strLogs.Replace("\r\n", "\r");
            // "\r\n" pairs were turned into single "\r" first, then lone "\n" follows, so every
            // line ending becomes "\r"; splitting with empty entries removed turns "a\r\n\r\nb\n"
            // into the two messages "a" and "b".
            strLogs = strLogs.Replace('\n', '\r');
            List<string> lines = new List<string>();
            lines.AddRange(strLogs.Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (var line in lines)
            {
                m_Configuration.PostMessage(line, true);
            }
        }

        // ***********************************************************************

        bool CreateFolderTree(AlexPilotti.FTPS.Client.FTPSClient client)
        {
            // START AT THE REMOTE TREE ROOT
            client.SetCurrentDirectory("/"); 

            string strPiconFolderPath = m_Configuration.Titan_PiconRemoteFolder;
            // Removing empty entries means leading, trailing or doubled slashes in the setting add
            // no empty segments; an empty setting gives no segments and returns true at the root.
            string[] folder = strPiconFolderPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            string strTrailingDirectoryPath = string.Empty;
            foreach (string item in folder)
            {
                // TRY TO CHANGE DIRECTORY
                try 
                {
                    // The expected path is extended before the change attempt, so it already names
                    // the target when the attempt fails.
                    strTrailingDirectoryPath = strTrailingDirectoryPath + "/" + item;
                    client.SetCurrentDirectory(item);
                }
                catch {}

                // HAVE WE REACHED THE DESIRED DIRECTORY?
                string strCurrentFtpFolder = client.GetCurrentDirectory();
                strCurrentFtpFolder = strCurrentFtpFolder.Replace("//", "/");
                // A failed change leaves the client in the parent, whose path does not start with
                // the longer expected path, and that triggers the create step.
                if (!strCurrentFtpFolder.StartsWith(strTrailingDirectoryPath))
                {
                    m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpCreateDirectory, item), true);
                    // Creates the segment relative to the current folder, which is the parent
                    // reached so far.
                    client.MakeDir(item);
                    
                    // TRY TO CHANGE DIRECTORY
                    try { client.SetCurrentDirectory(item); }
                    catch { }

                    // HAVE WE REACHED THE DESIRED DIRECTORY?
                    strCurrentFtpFolder = client.GetCurrentDirectory();
                    strCurrentFtpFolder = strCurrentFtpFolder.Replace("//", "/");
                    // The folder reached must now be the path built so far.
                    if (strCurrentFtpFolder.TrimEnd('/') != strTrailingDirectoryPath)
                    {
                        m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, strTrailingDirectoryPath), true);
                        // The client stays in the parent; UploadChannelList posts its own message
                        // for the full picon folder and returns false.
                        return false;
                    }
                }
            }

            // Also reached when every segment already existed and was entered without creating
            // anything.
            return true;
        }
        // ***********************************************************************

    }
}
