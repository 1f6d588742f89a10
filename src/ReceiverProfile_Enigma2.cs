/*
 * Holds the connection settings for an Enigma2 receiver: FTP login, host and port, two remote
 * folders, and options for rebooting over Telnet and uploading the SatXML file. The constructor
 * fills in defaults, FromSettings overwrites them from a Configuration, and ToSettings writes them
 * back. A caller therefore loads with FromSettings, edits the properties, then saves with
 * ToSettings. Both remote folder properties normalize their value so it begins and ends with a
 * slash.
 */
using System;

namespace SatChannelListEditor
{
    class ReceiverProfile_Enigma2 : ReceiverProfile
    {
        /// <summary>
        /// Sets defaults straight into the fields, so the folder setters' normalization does not
        /// run here. Both default folders already begin and end with a slash. The hostname starts
        /// empty.
        /// </summary>
        public ReceiverProfile_Enigma2()
        {
            m_Enigma2_FtpUsername = "root";
            m_Enigma2_FtpPassword = "kathrein";
            m_Enigma2_FtpHostname = string.Empty;
            // The ports default to 21 and 23, the standard FTP and Telnet ports, matching the
            // field initializers below.
            m_Enigma2_FtpPort = 21;
            m_Enigma2_FtpRemoteFolder = "/etc/enigma2/";
            m_Enigma2_FtpRemoteFolderSatXML = "/etc/tuxbox/";
            m_Enigma2_RebootViaTelnet = true;
            m_Enigma2_TelnetUsername = "root";
            m_Enigma2_TelnetPassword = "kathrein";
            m_Enigma2_TelnetPort = 23;
            m_Enigma2_UploadSatXML = false;
        }

        /// <summary>
        /// Fixed for this subclass: it always reports Enigma2_V4, whatever the fields hold.
        /// </summary>
        public override Receiver Receiver
        {
            get { return Receiver.Enigma2_V4; }
        }

        private string m_Enigma2_FtpUsername;
        public string Enigma2_FtpUsername
        {
            get { return m_Enigma2_FtpUsername; }
            set { m_Enigma2_FtpUsername = value; }
        }  

        private string m_Enigma2_FtpPassword;
        public string Enigma2_FtpPassword
        {
            get { return m_Enigma2_FtpPassword; }
            set { m_Enigma2_FtpPassword = value; }
        }

        private string m_Enigma2_FtpHostname;
        public string Enigma2_FtpHostname
        {
            get { return m_Enigma2_FtpHostname; }
            set { m_Enigma2_FtpHostname = value; }
        }

        private int m_Enigma2_FtpPort = 21;
        public int Enigma2_FtpPort
        {
            get { return m_Enigma2_FtpPort; }
            set { m_Enigma2_FtpPort = value; }
        }

        private string m_Enigma2_FtpRemoteFolder;
        public string Enigma2_FtpRemoteFolder
        {
            get { return m_Enigma2_FtpRemoteFolder; }
            // Stores the value, then adds a missing leading slash and a missing trailing slash.
            // "etc/enigma2" becomes "/etc/enigma2/". An empty string becomes "/", because the
            // first step adds the slash that the second check then finds. A null value is stored
            // first and then throws at StartsWith, leaving the field null.
            set
            {
                m_Enigma2_FtpRemoteFolder = value;
                if (!m_Enigma2_FtpRemoteFolder.StartsWith("/"))
                {
                    m_Enigma2_FtpRemoteFolder = "/" + m_Enigma2_FtpRemoteFolder;
                }
                if (!m_Enigma2_FtpRemoteFolder.EndsWith("/"))
                {
                    m_Enigma2_FtpRemoteFolder += "/";
                }
            }
        }

        private string m_Enigma2_FtpRemoteFolderSatXML;
        public string Enigma2_FtpRemoteFolderSatXML
        {
            get { return m_Enigma2_FtpRemoteFolderSatXML; }
            // Same two-step normalization, applied to the SatXML folder. A value already in form,
            // such as "/etc/tuxbox/", is kept unchanged.
            set
            {
                m_Enigma2_FtpRemoteFolderSatXML = value;
                if (!m_Enigma2_FtpRemoteFolderSatXML.StartsWith("/"))
                {
                    m_Enigma2_FtpRemoteFolderSatXML = "/" + m_Enigma2_FtpRemoteFolderSatXML;
                }
                if (!m_Enigma2_FtpRemoteFolderSatXML.EndsWith("/"))
                {
                    m_Enigma2_FtpRemoteFolderSatXML += "/";
                }
            }
        }

        private bool m_Enigma2_RebootViaTelnet;
        public bool Enigma2_RebootViaTelnet
        {
            get { return m_Enigma2_RebootViaTelnet; }
            set { m_Enigma2_RebootViaTelnet = value; }
        }  

        private string m_Enigma2_TelnetUsername;
        public string Enigma2_TelnetUsername
        {
            get { return m_Enigma2_TelnetUsername; }
            set { m_Enigma2_TelnetUsername = value; }
        } 

        private string m_Enigma2_TelnetPassword;
        public string Enigma2_TelnetPassword
        {
            get { return m_Enigma2_TelnetPassword; }
            set { m_Enigma2_TelnetPassword = value; }
        }

        private int m_Enigma2_TelnetPort = 23;
        public int Enigma2_TelnetPort
        {
            get { return m_Enigma2_TelnetPort; }
            set { m_Enigma2_TelnetPort = value; }
        }

        /// <summary>
        /// The backing field has a shorter name than its property Enigma2_UploadSatellitesXml.
        /// Configuration uses the property's name.
        /// </summary>
        private bool m_Enigma2_UploadSatXML;
        public bool Enigma2_UploadSatellitesXml
        {
            get { return m_Enigma2_UploadSatXML; }
            set { m_Enigma2_UploadSatXML = value; }
        }

        /// <summary>
        /// Copies every Enigma2 value from configuration through the properties rather than the
        /// fields, so both folders are slash-normalized on load. If a folder in configuration is
        /// null, its setter throws, and every property assigned after it keeps its previous value.
        /// </summary>
        public override void FromSettings(Configuration configuration)
        {
            Enigma2_FtpUsername = configuration.Enigma2_FtpUsername;
            Enigma2_FtpPassword = configuration.Enigma2_FtpPassword;
            Enigma2_FtpHostname = configuration.Enigma2_FtpHostname;
            Enigma2_FtpPort = configuration.Enigma2_FtpPort;
            Enigma2_FtpRemoteFolder = configuration.Enigma2_FtpRemoteFolder;
            Enigma2_FtpRemoteFolderSatXML = configuration.Enigma2_FtpRemoteFolderSatXML;
            Enigma2_RebootViaTelnet = configuration.Enigma2_RebootViaTelnet;
            Enigma2_TelnetUsername = configuration.Enigma2_TelnetUsername;
            Enigma2_TelnetPassword = configuration.Enigma2_TelnetPassword;
            Enigma2_TelnetPort = configuration.Enigma2_TelnetPort;
            Enigma2_UploadSatellitesXml = configuration.Enigma2_UploadSatellitesXml;
        }

        /// <summary>
        /// Writes all eleven values back under the same Configuration member names. The folders
        /// written are the normalized forms, so a stored "etc/enigma2" comes back as
        /// "/etc/enigma2/" after a load and save.
        /// </summary>
        public override void ToSettings(Configuration configuration)
        {
            configuration.Enigma2_FtpUsername = Enigma2_FtpUsername;
            configuration.Enigma2_FtpPassword = Enigma2_FtpPassword;
            configuration.Enigma2_FtpHostname = Enigma2_FtpHostname;
            configuration.Enigma2_FtpPort = Enigma2_FtpPort;
            configuration.Enigma2_FtpRemoteFolder = Enigma2_FtpRemoteFolder;
            configuration.Enigma2_FtpRemoteFolderSatXML = Enigma2_FtpRemoteFolderSatXML;
            configuration.Enigma2_RebootViaTelnet = Enigma2_RebootViaTelnet;
            configuration.Enigma2_TelnetUsername = Enigma2_TelnetUsername;
            configuration.Enigma2_TelnetPassword = Enigma2_TelnetPassword;
            configuration.Enigma2_TelnetPort = Enigma2_TelnetPort;
            configuration.Enigma2_UploadSatellitesXml = Enigma2_UploadSatellitesXml;
        }
    }
}
