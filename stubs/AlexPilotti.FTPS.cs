// Stand-in for the outside FTP/FTPS client library AlexPilotti.FTPS (namespaces AlexPilotti.FTPS.Client and
// AlexPilotti.FTPS.Common): only the members the program calls, in clear text only, handing the work to FluentFTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using FluentFTP;
using FluentFTP.Exceptions;

namespace AlexPilotti.FTPS.Common
{
    /// <summary>
    /// One entry of a folder listing. "." and ".." are never listed.
    /// </summary>
    public class DirectoryListItem
    {
        public string Name { get; internal set; }
        public bool IsDirectory { get; internal set; }
        public bool IsSymLink { get; internal set; }
    }
}

namespace AlexPilotti.FTPS.Client
{
    using AlexPilotti.FTPS.Common;

    public enum ESSLSupportMode
    {
        ClearText = 0
    }

    /// <summary>
    /// One FTP connection. Every failing command throws; Dispose sends QUIT and closes the connection.
    /// </summary>
    public sealed class FTPSClient : IDisposable
    {
        private FluentFTP.FtpClient m_Client;

        /// <summary>
        /// Logs in; the timeout is in milliseconds. The certificate and strength arguments are not used, as
        /// no TLS is negotiated in clear-text mode.
        /// </summary>
        public void Connect(string hostname, int port, NetworkCredential credential, ESSLSupportMode sslSupportMode,
            RemoteCertificateValidationCallback userValidateServerCertificate, X509Certificate x509ClientCert,
            int sslMinKeyExchangeAlgStrength, int sslMinCipherAlgStrength, int sslMinHashAlgStrength, int? timeout)
        {
            m_Client = new FluentFTP.FtpClient(hostname, credential, port);
            m_Client.Config.EncryptionMode = FtpEncryptionMode.None;
            if (timeout.HasValue)
            {
                m_Client.Config.ConnectTimeout = timeout.Value;
                m_Client.Config.ReadTimeout = timeout.Value;
                m_Client.Config.DataConnectionConnectTimeout = timeout.Value;
                m_Client.Config.DataConnectionReadTimeout = timeout.Value;
            }
            m_Client.Connect();
        }

        public void SetCurrentDirectory(string remoteDirName)
        {
            m_Client.SetWorkingDirectory(remoteDirName);
        }

        public string GetCurrentDirectory()
        {
            return m_Client.GetWorkingDirectory();
        }

        /// <summary>
        /// Lists the current remote folder.
        /// </summary>
        public IList<DirectoryListItem> GetDirectoryList()
        {
            List<DirectoryListItem> result = new List<DirectoryListItem>();
            foreach (FtpListItem item in m_Client.GetListing())
            {
                DirectoryListItem entry = new DirectoryListItem();
                entry.Name = item.Name;
                entry.IsDirectory = item.Type == FtpObjectType.Directory;
                entry.IsSymLink = item.Type == FtpObjectType.Link;
                result.Add(entry);
            }
            return result;
        }

        /// <summary>
        /// Fetches a file of the current remote folder, overwriting the local file.
        /// </summary>
        public void GetFile(string remoteFileName, string localFileName)
        {
            FtpStatus status = m_Client.DownloadFile(localFileName, remoteFileName, FtpLocalExists.Overwrite);
            if (status != FtpStatus.Success)
            {
                throw new IOException("Download of " + remoteFileName + " failed");
            }
        }

        /// <summary>
        /// Stores a local file under the given name, overwriting the remote file.
        /// </summary>
        public void PutFile(string localFileName, string remoteFileName)
        {
            FtpStatus status = m_Client.UploadFile(localFileName, remoteFileName, FtpRemoteExists.NoCheck);
            if (status != FtpStatus.Success)
            {
                throw new IOException("Upload of " + localFileName + " failed");
            }
        }

        public void DeleteFile(string remoteFileName)
        {
            m_Client.DeleteFile(remoteFileName);
        }

        /// <summary>
        /// Creates one folder (no parents); throws if the server refuses.
        /// </summary>
        public void MakeDir(string remoteDirName)
        {
            FtpReply reply = m_Client.Execute("MKD " + remoteDirName);
            if (!reply.Success)
            {
                throw new FtpCommandException(reply);
            }
        }

        /// <summary>
        /// Fetches every file (not the folders) of the current remote folder into the local folder.
        /// </summary>
        public void GetFiles(string localDirectoryName)
        {
            Directory.CreateDirectory(localDirectoryName);
            foreach (FtpListItem item in m_Client.GetListing())
            {
                if (item.Type != FtpObjectType.Directory)
                {
                    GetFile(item.Name, Path.Combine(localDirectoryName, item.Name));
                }
            }
        }

        /// <summary>
        /// Stores every file directly in the local folder (not its subfolders) in the current remote folder.
        /// </summary>
        public void PutFiles(string localDirectoryName)
        {
            foreach (string localFile in Directory.GetFiles(localDirectoryName))
            {
                PutFile(localFile, Path.GetFileName(localFile));
            }
        }

        public void Dispose()
        {
            if (m_Client != null)
            {
                try
                {
                    m_Client.Disconnect();
                }
                catch (Exception)
                {
                }
                m_Client.Dispose();
                m_Client = null;
            }
        }
    }
}
