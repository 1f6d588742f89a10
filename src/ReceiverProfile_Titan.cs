/*
 * Holds the Titan receiver's settings: FTP credentials, host, port, one remote settings folder,
 * Telnet reboot options, and a picon folder with an upload/download toggle. The constructor sets
 * defaults, FromSettings replaces them from a Configuration, and ToSettings writes them back under
 * Titan_ members. Unlike the Enigma2 and NeutrinoHD profiles, there is no SatXML folder or upload
 * flag; the picon folder is the second slash-normalized path.
 */
using System;

namespace SatChannelListEditor
{
    class ReceiverProfile_Titan : ReceiverProfile
    {
        /// <summary>
        /// Fields are set directly, skipping the folder setters; both default folders are already
        /// slash-wrapped. Telnet reboot starts enabled and the picon toggle starts disabled.
        /// </summary>
        public ReceiverProfile_Titan()
        {
            m_Titan_FtpUsername = "root";
            m_Titan_FtpPassword = "kathrein";
            m_Titan_FtpHostname = string.Empty;
            m_Titan_FtpPort = 21;
            m_Titan_FtpRemoteFolder = "/mnt/settings/";
            m_Titan_RebootViaTelnet = true;
            m_Titan_TelnetUsername = "root";
            m_Titan_TelnetPassword = "kathrein";
            m_Titan_TelnetPort = 23;
            m_Titan_PiconRemoteFolder = "/mnt/swapextensions/titanpicons/";
            m_Titan_PiconUploadDownload = false;
        }

        public override Receiver Receiver
        {
            // Always reports Receiver.Titan, regardless of field values.
            get { return Receiver.Titan; }
        }

        private string m_Titan_FtpUsername;
        public string Titan_FtpUsername
        {
            get { return m_Titan_FtpUsername; }
            set { m_Titan_FtpUsername = value; }
        }

        private string m_Titan_FtpPassword;
        public string Titan_FtpPassword
        {
            get { return m_Titan_FtpPassword; }
            set { m_Titan_FtpPassword = value; }
        }

        private string m_Titan_FtpHostname;
        public string Titan_FtpHostname
        {
            get { return m_Titan_FtpHostname; }
            set { m_Titan_FtpHostname = value; }
        }

        private int m_Titan_FtpPort = 21;
        public int Titan_FtpPort
        {
            get { return m_Titan_FtpPort; }
            set { m_Titan_FtpPort = value; }
        }

        private string m_Titan_FtpRemoteFolder;
        public string Titan_FtpRemoteFolder
        {
            get { return m_Titan_FtpRemoteFolder; }
            // Wraps the path in slashes: "mnt/settings" gives "/mnt/settings/", and "" gives "/".
            // A null value is stored first and then throws at StartsWith.
            set
            {
                m_Titan_FtpRemoteFolder = value;
                if (!m_Titan_FtpRemoteFolder.StartsWith("/"))
                {
                    m_Titan_FtpRemoteFolder = "/" + m_Titan_FtpRemoteFolder;
                }
                if (!m_Titan_FtpRemoteFolder.EndsWith("/"))
                {
                    m_Titan_FtpRemoteFolder += "/";
                }
            }
        }

        private bool m_Titan_RebootViaTelnet;
        public bool Titan_RebootViaTelnet
        {
            get { return m_Titan_RebootViaTelnet; }
            set { m_Titan_RebootViaTelnet = value; }
        }

        private string m_Titan_TelnetUsername;
        public string Titan_TelnetUsername
        {
            get { return m_Titan_TelnetUsername; }
            set { m_Titan_TelnetUsername = value; }
        }

        private string m_Titan_TelnetPassword;
        public string Titan_TelnetPassword
        {
            get { return m_Titan_TelnetPassword; }
            set { m_Titan_TelnetPassword = value; }
        }

        private int m_Titan_TelnetPort = 23;
        public int Titan_TelnetPort
        {
            get { return m_Titan_TelnetPort; }
            set { m_Titan_TelnetPort = value; }
        }

        private string m_Titan_PiconRemoteFolder;
        public string Titan_PiconRemoteFolder
        {
            get { return m_Titan_PiconRemoteFolder; }
            // Normalizes like Titan_FtpRemoteFolder, so "/mnt/swapextensions/titanpicons" gains
            // only the trailing slash.
            set
            {
                m_Titan_PiconRemoteFolder = value;
                if (!m_Titan_PiconRemoteFolder.StartsWith("/"))
                {
                    m_Titan_PiconRemoteFolder = "/" + m_Titan_PiconRemoteFolder;
                }
                if (!m_Titan_PiconRemoteFolder.EndsWith("/"))
                {
                    m_Titan_PiconRemoteFolder += "/";
                }
            }
        }

        private bool m_Titan_PiconUploadDownload;
        public bool Titan_PiconUploadDownload
        {
            get { return m_Titan_PiconUploadDownload; }
            set { m_Titan_PiconUploadDownload = value; }
        } 

        /// <summary>
        /// Copies through the setters, so both folders are normalized on load.
        /// Titan_PiconRemoteFolder is assigned second to last, so a null picon folder throws after
        /// every other value except the toggle is already loaded.
        /// </summary>
        public override void FromSettings(Configuration configuration)
        {
            Titan_FtpUsername = configuration.Titan_FtpUsername;
            Titan_FtpPassword = configuration.Titan_FtpPassword;
            Titan_FtpHostname = configuration.Titan_FtpHostname;
            Titan_FtpPort = configuration.Titan_FtpPort;
            Titan_FtpRemoteFolder = configuration.Titan_FtpRemoteFolder;
            Titan_RebootViaTelnet = configuration.Titan_RebootViaTelnet;
            Titan_TelnetUsername = configuration.Titan_TelnetUsername;
            Titan_TelnetPassword = configuration.Titan_TelnetPassword;
            Titan_TelnetPort = configuration.Titan_TelnetPort;
            Titan_PiconRemoteFolder = configuration.Titan_PiconRemoteFolder;
            Titan_PiconUploadDownload = configuration.Titan_PiconUploadDownload;
        }

        /// <summary>
        /// Saves the same eleven values, with both folders in their normalized form.
        /// </summary>
        public override void ToSettings(Configuration configuration)
        {
            configuration.Titan_FtpUsername = Titan_FtpUsername;
            configuration.Titan_FtpPassword = Titan_FtpPassword;
            configuration.Titan_FtpHostname = Titan_FtpHostname;
            configuration.Titan_FtpPort = Titan_FtpPort;
            configuration.Titan_FtpRemoteFolder = Titan_FtpRemoteFolder;
            configuration.Titan_RebootViaTelnet = Titan_RebootViaTelnet;
            configuration.Titan_TelnetUsername = Titan_TelnetUsername;
            configuration.Titan_TelnetPassword = Titan_TelnetPassword;
            configuration.Titan_TelnetPort = Titan_TelnetPort;
            configuration.Titan_PiconRemoteFolder = Titan_PiconRemoteFolder;
            configuration.Titan_PiconUploadDownload = Titan_PiconUploadDownload;
        }
    }
}
