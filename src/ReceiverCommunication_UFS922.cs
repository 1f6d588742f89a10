using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using AlexPilotti.FTPS.Client;
using AlexPilotti.FTPS.Common;

namespace SatChannelListEditor
{
    /// <summary>
    /// Moves the UFS922 channel list, one XML file (see ChannelListFileIO_UFS922), between the local
    /// temp folder and the receiver's fixed remote folder over FTP. Every step reports its progress
    /// through PostMessage.
    /// </summary>
    class ReceiverCommunication_UFS922
    {
        /// <summary>
        /// The name of the channel list file, on the receiver and in the temp folder.
        /// </summary>
        public const string CHANNELLIST_FILENAME = "servicelist.xml";

        private Configuration m_Configuration;
        private IWin32Window m_ParentWindow;

        #region Constructor
        public ReceiverCommunication_UFS922(IWin32Window parent, Configuration config)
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
            if (m_Configuration.UFS922_FtpHostname.Length == 0 ||
                !Directory.Exists(m_Configuration.GetTmpFolder()))
            {
                string strErrorMessage = Properties.Resources.ErrorConfigureFtp;
                if (m_Configuration.UFS922_FtpHostname.Length == 0)
                {
                    strErrorMessage += Environment.NewLine + "FtpHostname";
                }
                if (!Directory.Exists(m_Configuration.GetTmpFolder()))
                {
                    strErrorMessage += Environment.NewLine + "FtpLocalFolder";
                }
                MessageBox.Show(m_ParentWindow, strErrorMessage, Properties.Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the local copy with the receiver's file. Returns false on bad settings, on a failed
        /// directory change or on any exception; the exception text is posted, not thrown.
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
                string strLocalPath = Path.Combine(m_Configuration.GetTmpFolder(), CHANNELLIST_FILENAME);
                if (File.Exists(strLocalPath))
                {
                    m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpDeleteFile, strLocalPath), true);
                    File.Delete(strLocalPath);
                }

                using (FTPSClient client = new FTPSClient())
                {
                    Connect(client);
                    if (!ChangeDirectory(client))
                    {
                        return false;
                    }

                    foreach (DirectoryListItem remoteFile in client.GetDirectoryList())
                    {
                        if (!remoteFile.IsDirectory && remoteFile.Name == CHANNELLIST_FILENAME)
                        {
                            m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpDownload, m_Configuration.UFS922_FtpRemoteFolder + CHANNELLIST_FILENAME, strLocalPath), true);
                            client.GetFile(CHANNELLIST_FILENAME, strLocalPath);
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
        /// Replaces the receiver's file with the local one. A missing local file is a failure.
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
                    Connect(client);
                    if (!ChangeDirectory(client))
                    {
                        return false;
                    }

                    string strLocalPath = Path.Combine(m_Configuration.GetTmpFolder(), CHANNELLIST_FILENAME);
                    m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpUpload, strLocalPath, m_Configuration.UFS922_FtpRemoteFolder + CHANNELLIST_FILENAME), true);
                    client.PutFile(strLocalPath, CHANNELLIST_FILENAME);
                }

                m_Configuration.PostMessage(Properties.Resources.MessageFtpUploadComplete, true);
            }
            catch (Exception ex)
            {
                bResult = false;
                m_Configuration.PostMessage(ex.Message, true);
            }

            return bResult;
        }

        private void Connect(FTPSClient client)
        {
            m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpConnecting, m_Configuration.UFS922_FtpHostname), true);
            client.Connect(m_Configuration.UFS922_FtpHostname, m_Configuration.UFS922_FtpPort, new NetworkCredential(m_Configuration.UFS922_FtpUsername, m_Configuration.UFS922_FtpPassword),
                    ESSLSupportMode.ClearText, null, null, 0, 0, 0, 30000);
        }

        /// <summary>
        /// Changes to the remote folder; a folder that cannot be entered throws. Posts a message and
        /// returns false when the server reports a folder that the configured one does not start with.
        /// </summary>
        private bool ChangeDirectory(FTPSClient client)
        {
            client.SetCurrentDirectory(m_Configuration.UFS922_FtpRemoteFolder);
            string strRemoteDir = client.GetCurrentDirectory().Replace("//", "/");
            if (!m_Configuration.UFS922_FtpRemoteFolder.StartsWith(strRemoteDir))
            {
                m_Configuration.PostMessage(String.Format(Properties.Resources.MessageFtpChangeDirectoryFailed, m_Configuration.UFS922_FtpRemoteFolder), true);
                return false;
            }
            return true;
        }
        #endregion
    }
}
