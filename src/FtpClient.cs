using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using FluentFTP;

namespace SatChannelListEditor
{
    /// <summary>
    /// A simple FTP client that opens its own connection for every call and keeps no state between
    /// calls. The hostname may be given as "host" or as an address like "ftp://host:port"; without a
    /// port, port 21 is used. An empty username logs in as "anonymous".
    /// </summary>
    class FtpClient
    {
        private string m_Hostname;
        private int m_Port;
        private string m_Username;
        private string m_Password;

        #region Constructor
        public FtpClient(string hostname, string username, string password)
        {
            Uri uri = new Uri(hostname.StartsWith("ftp://") ? hostname : "ftp://" + hostname);
            m_Hostname = uri.Host;
            m_Port = uri.Port;
            m_Username = username.Length == 0 ? "anonymous" : username;
            m_Password = password;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fetches one remote file. Throws if the file cannot be fetched, or if the local file exists
        /// and may not be overwritten.
        /// </summary>
        public bool Download(string sourceFilename, string localFilename, bool permitOverwrite)
        {
            if (!permitOverwrite && File.Exists(localFilename))
            {
                throw new ApplicationException("File " + localFilename + " already exists");
            }
            using (FluentFTP.FtpClient client = Open())
            {
                return client.DownloadFile(localFilename, sourceFilename, FtpLocalExists.Overwrite) == FtpStatus.Success;
            }
        }

        /// <summary>
        /// Stores one local file on the receiver, overwriting the remote file. Returns false when the
        /// transfer fails, e.g. when the local file is missing.
        /// </summary>
        public bool Upload(string localFilename, string targetFilename)
        {
            using (FluentFTP.FtpClient client = Open())
            {
                return client.UploadFile(localFilename, targetFilename, FtpRemoteExists.NoCheck) == FtpStatus.Success;
            }
        }

        /// <summary>
        /// Returns false instead of throwing when the file cannot be deleted.
        /// </summary>
        public bool FtpDelete(string filename)
        {
            try
            {
                using (FluentFTP.FtpClient client = Open())
                {
                    client.DeleteFile(filename);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool FtpFileExists(string filename)
        {
            using (FluentFTP.FtpClient client = Open())
            {
                return client.FileExists(filename);
            }
        }

        /// <summary>
        /// Returns the names in the remote folder; throws when the folder cannot be read.
        /// </summary>
        public List<string> ListDirectory(string directory)
        {
            using (FluentFTP.FtpClient client = Open())
            {
                return new List<string>(client.GetNameListing(directory));
            }
        }

        private FluentFTP.FtpClient Open()
        {
            FluentFTP.FtpClient client = new FluentFTP.FtpClient(m_Hostname, new NetworkCredential(m_Username, m_Password), m_Port);
            client.Config.EncryptionMode = FtpEncryptionMode.None;
            client.Connect();
            return client;
        }
        #endregion
    }
}
