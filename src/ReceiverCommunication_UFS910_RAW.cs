/*
 * Moves four channel-list files between a local temp folder and a receiver over FTP. Both transfer
 * methods first call ValidateFtpSettings, which shows one error dialog naming each missing setting
 * and stops the transfer. A download clears any existing local copies of the four files, then
 * fetches each one from the remote folder. An upload deletes any of the four already present
 * remotely, then sends the local copies. Progress and errors go through the configuration's
 * PostMessage, and each transfer returns false if any file fails or an exception is thrown.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.IO;

namespace SatChannelListEditor
{
    class ReceiverCommunication_UFS910_RAW
    {
        /// <summary>
        /// Supplies the FTP host, credentials, remote folder, temp folder and the PostMessage log
        /// sink used by every transfer.
        /// </summary>
        Configuration m_Configuration;
        /// <summary>
        /// Owner window for the error dialog shown by ValidateFtpSettings.
        /// </summary>
        IWin32Window m_ParentWindow;

        public ReceiverCommunication_UFS910_RAW(IWin32Window parent, Configuration config)
        {
            m_ParentWindow = parent;
            m_Configuration = config;
        }

        /// <summary>
        /// Returns true only when the host name and remote folder are non-empty and the temp folder
        /// exists on disk. Username and password are not checked, so empty credentials pass.
        /// </summary>
        public bool ValidateFtpSettings()
        {
            if (m_Configuration.UFS910RAW_FtpHostname.Length == 0
                || !Directory.Exists(m_Configuration.GetTmpFolder())
                || m_Configuration.UFS910RAW_FtpRemoteFolder.Length == 0)
            {
                // The message lists each failed setting on its own line. For example, an empty
                // host and a missing temp folder append "FtpHostname" and then "FtpLocalFolder" to
                // the base text.
                string msg = Properties.Resources.ErrorConfigureFtp;
                if (m_Configuration.UFS910RAW_FtpHostname.Length == 0)
                {
                    msg = msg + Environment.NewLine + "FtpHostname";
                }
                if (!Directory.Exists(m_Configuration.GetTmpFolder()))
                {
                    msg = msg + Environment.NewLine + "FtpLocalFolder";
                }
                if (m_Configuration.UFS910RAW_FtpRemoteFolder.Length == 0)
                {
                    msg = msg + Environment.NewLine + "FtpRemoteFolder";
                }
                MessageBox.Show(m_ParentWindow, msg, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false at once on bad settings, without touching any local or remote file.
        /// </summary>
        public bool DownloadChannelList()
        {
            if (!ValidateFtpSettings())
            {
                return false;
            }
            // Starts true and is only ever cleared. So if one of the four files fails, the method
            // returns false, but the other files are still attempted.
            bool success = true;
            try
            {
                // UploadChannelList uses the same four names in the same order, so both lists must
                // stay in step.
                List<string> files = new List<string>();
                files.Add("sat.dat");
                files.Add("carrier.dat");
                files.Add("service.dat");
                files.Add("favorite.dat");

                //
                //  step 1: delete existing files on local harddisk
                //

                foreach (string filename in files)
                {
                    // Existing copies are deleted first, so any of these files in the temp folder
                    // after step 2 can only have come from that download.
                    string filepath = Path.Combine(m_Configuration.GetTmpFolder(), filename);
                    if (File.Exists(filepath))
                    {
                        m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpDeleteFile, filepath), true);
                        File.Delete(filepath);
                    }
                }

                //
                //  step 2: downloading files from receiver
                //

                m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpConnecting, m_Configuration.UFS910RAW_FtpHostname), true);
                // One client instance serves all four downloads.
                FtpClient ftp = new FtpClient(m_Configuration.UFS910RAW_FtpHostname, m_Configuration.UFS910RAW_FtpUsername, m_Configuration.UFS910RAW_FtpPassword);
                foreach (string filename in files)
                {
                    // Remote and local paths share the file name, so each file lands in the temp
                    // folder under its receiver name.
                    string source = Path.Combine(m_Configuration.UFS910RAW_FtpRemoteFolder, filename);
                    string target = Path.Combine(m_Configuration.GetTmpFolder(), filename);
                    m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpDownload, source, target), true);
                    bool ftpOperationSuccess = ftp.Download(source, target, true);
                    // A failed download is reported and sets success to false, so the method
                    // returns false.
                    if (ftpOperationSuccess)
                    {
                        m_Configuration.PostMessage(Properties.Resources.MessageFtpOperationCompleted, true);
                    }
                    else
                    {
                        success = false;
                        m_Configuration.PostMessage(Properties.Resources.MessageFtpOperationFailed, true);
                    }
                }
                m_Configuration.PostMessage(Properties.Resources.MessageFtpDownloadComplete, true);
            }
            catch (Exception ex)
            {
                // Any exception, for example from File.Delete on a locked file, ends the whole
                // transfer. Files not yet processed are skipped, and the exception text is the
                // only report.
                success = false;
                m_Configuration.PostMessage(ex.Message, true);
            }

            return success;

        }

        /// <summary>
        /// Sends the four files from the temp folder to the receiver's remote folder, replacing any
        /// existing copies there.
        /// </summary>
        public bool UploadChannelList()
        {
            if (!ValidateFtpSettings())
            {
                return false;
            }
            bool success = true;
            try
            {
                List<string> files = new List<string>();
                files.Add("sat.dat");
                files.Add("carrier.dat");
                files.Add("service.dat");
                files.Add("favorite.dat");

                //
                //  step 1: delete existing files on receiver
                //

                m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpConnecting, m_Configuration.UFS910RAW_FtpHostname), true);
                FtpClient ftp = new FtpClient(m_Configuration.UFS910RAW_FtpHostname, m_Configuration.UFS910RAW_FtpUsername, m_Configuration.UFS910RAW_FtpPassword);
                ftp.ListDirectory(m_Configuration.UFS910RAW_FtpRemoteFolder);
                foreach (string filename in files)
                {
                    string targetPath = Path.Combine(m_Configuration.UFS910RAW_FtpRemoteFolder, filename);
                    // Only files already present remotely are deleted. Absent ones are skipped
                    // without a message.
                    if (ftp.FtpFileExists(targetPath))
                    {
                        m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpDeleteFile, targetPath), true);
                        // A failed delete is posted but does not clear success, and the upload
                        // step still runs for that file.
                        bool ftpOperationSuccess = ftp.FtpDelete(targetPath);
                        if (ftpOperationSuccess)
                        {
                            m_Configuration.PostMessage(Properties.Resources.MessageFtpOperationCompleted, true);
                        }
                        else
                        {
                            m_Configuration.PostMessage(Properties.Resources.MessageFtpOperationFailed, true);
                        }
                    }
                }

                //
                //  step 2 upload files to receiver
                //

                foreach (string filename in files)
                {
                    // Reads the same local paths that DownloadChannelList writes, so an upload
                    // sends whatever is in the temp folder under those names.
                    string localpath = Path.Combine(m_Configuration.GetTmpFolder(), filename);
                    string targetPath = Path.Combine(m_Configuration.UFS910RAW_FtpRemoteFolder, filename);
                    m_Configuration.PostMessage(string.Format(Properties.Resources.MessageFtpUpload, localpath, targetPath), true);
                    // Upload results are reported. A missing local file or failed transfer
                    // here makes the method return false.
                    bool ftpOperationSuccess = ftp.Upload(localpath, targetPath);
                    if (ftpOperationSuccess)
                    {
                        m_Configuration.PostMessage(Properties.Resources.MessageFtpOperationCompleted, true);
                    }
                    else
                    {
                        success = false;
                        m_Configuration.PostMessage(Properties.Resources.MessageFtpOperationFailed, true);
                    }
                }
                m_Configuration.PostMessage(Properties.Resources.MessageFtpUploadComplete, true);
            }
            catch (Exception ex)
            {
                // As with download, an exception stops the remaining deletes and uploads and makes
                // the method return false.
                success = false;
                m_Configuration.PostMessage(ex.Message, true);
            }
            return success;
        }
    }
}
