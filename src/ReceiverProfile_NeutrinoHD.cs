/*
 * Holds the NeutrinoHD receiver's connection settings: FTP credentials, host, port and two remote
 * folders, plus options for rebooting over Telnet and uploading the SatXML file. Defaults come
 * from the constructor until FromSettings replaces them with values from a Configuration.
 * ToSettings stores the current values back under the matching NeutrinoHD_ members. The two folder
 * setters keep each path wrapped in slashes.
 */
using System;

namespace SatChannelListEditor
{
    class ReceiverProfile_NeutrinoHD : ReceiverProfile
    {
        /// <summary>
        /// Assigns the fields directly, so the setter normalization does not run here. Both default
        /// folders are already slash-wrapped, and the first default folder lies inside the second.
        /// </summary>
        public ReceiverProfile_NeutrinoHD()
        {
            m_NeutrinoHD_FtpUsername = "root";
            m_NeutrinoHD_FtpPassword = "kathrein";
            m_NeutrinoHD_FtpHostname = string.Empty;
            m_NeutrinoHD_FtpPort = 21;
            m_NeutrinoHD_FtpRemoteFolder = "/var/tuxbox/config/zapit/";
            m_NeutrinoHD_FtpRemoteFolderSatXML = "/var/tuxbox/config/";
            m_NeutrinoHD_RebootViaTelnet = true;
            m_NeutrinoHD_TelnetUsername = "root";
            m_NeutrinoHD_TelnetPassword = "kathrein";
            m_NeutrinoHD_TelnetPort = 23;
            m_NeutrinoHD_UploadSatXML = false;
        }

        /// <summary>
        /// Always reports Receiver.NeutrinoHD, independent of any field value.
        /// </summary>
        public override Receiver Receiver
        {
            get { return Receiver.NeutrinoHD; }
        }

        private string m_NeutrinoHD_FtpUsername;
        public string NeutrinoHD_FtpUsername
        {
            get { return m_NeutrinoHD_FtpUsername; }
            set { m_NeutrinoHD_FtpUsername = value; }
        } 

        private string m_NeutrinoHD_FtpPassword;
        public string NeutrinoHD_FtpPassword
        {
            get { return m_NeutrinoHD_FtpPassword; }
            set { m_NeutrinoHD_FtpPassword = value; }
        }  

        private string m_NeutrinoHD_FtpHostname;
        public string NeutrinoHD_FtpHostname
        {
            get { return m_NeutrinoHD_FtpHostname; }
            set { m_NeutrinoHD_FtpHostname = value; }
        }

        private int m_NeutrinoHD_FtpPort = 21;
        public int NeutrinoHD_FtpPort
        {
            get { return m_NeutrinoHD_FtpPort; }
            set { m_NeutrinoHD_FtpPort = value; }
        }

        private string m_NeutrinoHD_FtpRemoteFolder;
        public string NeutrinoHD_FtpRemoteFolder
        {
            get { return m_NeutrinoHD_FtpRemoteFolder; }
            // Adds a missing leading slash, then a missing trailing one: "var/tuxbox/config/zapit"
            // becomes "/var/tuxbox/config/zapit/". Empty input ends as "/". A null input is stored
            // and then throws at StartsWith, leaving the field null.
            set
            {
                m_NeutrinoHD_FtpRemoteFolder = value;
                if (!m_NeutrinoHD_FtpRemoteFolder.StartsWith("/"))
                {
                    m_NeutrinoHD_FtpRemoteFolder = "/" + m_NeutrinoHD_FtpRemoteFolder;
                }
                if (!m_NeutrinoHD_FtpRemoteFolder.EndsWith("/"))
                {
                    m_NeutrinoHD_FtpRemoteFolder += "/";
                }
            }
        }

        private string m_NeutrinoHD_FtpRemoteFolderSatXML;
        public string NeutrinoHD_FtpRemoteFolderSatXML
        {
            get { return m_NeutrinoHD_FtpRemoteFolderSatXML; }
            // Same normalization for the SatXML folder. A path with a leading but no trailing
            // slash, like "/var/tuxbox/config", only gains the trailing one.
            set
            {
                m_NeutrinoHD_FtpRemoteFolderSatXML = value;
                if (!m_NeutrinoHD_FtpRemoteFolderSatXML.StartsWith("/"))
                {
                    m_NeutrinoHD_FtpRemoteFolderSatXML = "/" + m_NeutrinoHD_FtpRemoteFolderSatXML;
                }
                if (!m_NeutrinoHD_FtpRemoteFolderSatXML.EndsWith("/"))
                {
                    m_NeutrinoHD_FtpRemoteFolderSatXML += "/";
                }
            }
        }

        private bool m_NeutrinoHD_RebootViaTelnet;
        public bool NeutrinoHD_RebootViaTelnet
        {
            get { return m_NeutrinoHD_RebootViaTelnet; }
            set { m_NeutrinoHD_RebootViaTelnet = value; }
        }

        private string m_NeutrinoHD_TelnetUsername;
        public string NeutrinoHD_TelnetUsername
        {
            get { return m_NeutrinoHD_TelnetUsername; }
            set { m_NeutrinoHD_TelnetUsername = value; }
        } 

        private string m_NeutrinoHD_TelnetPassword;
        public string NeutrinoHD_TelnetPassword
        {
            get { return m_NeutrinoHD_TelnetPassword; }
            set { m_NeutrinoHD_TelnetPassword = value; }
        }

        private int m_NeutrinoHD_TelnetPort = 23;
        public int NeutrinoHD_TelnetPort
        {
            get { return m_NeutrinoHD_TelnetPort; }
            set { m_NeutrinoHD_TelnetPort = value; }
        }

        /// <summary>
        /// The backing field name differs from the property name NeutrinoHD_UploadSatellitesXml,
        /// which is the name Configuration uses.
        /// </summary>
        private bool m_NeutrinoHD_UploadSatXML;
        public bool NeutrinoHD_UploadSatellitesXml
        {
            get { return m_NeutrinoHD_UploadSatXML; }
            set { m_NeutrinoHD_UploadSatXML = value; }
        }

        /// <summary>
        /// Assigns through the properties, so both folders loaded from configuration are
        /// normalized. The remaining values, ports included, are taken without any range or null
        /// check. If a folder setter throws, the values after it in this list are not loaded.
        /// </summary>
        public override void FromSettings(Configuration configuration)
        {
            NeutrinoHD_FtpUsername = configuration.NeutrinoHD_FtpUsername;
            NeutrinoHD_FtpPassword = configuration.NeutrinoHD_FtpPassword;
            NeutrinoHD_FtpHostname = configuration.NeutrinoHD_FtpHostname;
            NeutrinoHD_FtpPort = configuration.NeutrinoHD_FtpPort;
            NeutrinoHD_FtpRemoteFolder = configuration.NeutrinoHD_FtpRemoteFolder;
            NeutrinoHD_FtpRemoteFolderSatXML = configuration.NeutrinoHD_FtpRemoteFolderSatXML;
            NeutrinoHD_RebootViaTelnet = configuration.NeutrinoHD_RebootViaTelnet;
            NeutrinoHD_TelnetUsername = configuration.NeutrinoHD_TelnetUsername;
            NeutrinoHD_TelnetPassword = configuration.NeutrinoHD_TelnetPassword;
            NeutrinoHD_TelnetPort = configuration.NeutrinoHD_TelnetPort;
            NeutrinoHD_UploadSatellitesXml = configuration.NeutrinoHD_UploadSatellitesXml;
       }

        /// <summary>
        /// Saves the eleven values one-to-one under the NeutrinoHD_ members. The folders saved are
        /// the normalized ones, not necessarily the strings originally read.
        /// </summary>
        public override void ToSettings(Configuration configuration)
        {
            configuration.NeutrinoHD_FtpUsername = NeutrinoHD_FtpUsername;
            configuration.NeutrinoHD_FtpPassword = NeutrinoHD_FtpPassword;
            configuration.NeutrinoHD_FtpHostname = NeutrinoHD_FtpHostname;
            configuration.NeutrinoHD_FtpPort = NeutrinoHD_FtpPort;
            configuration.NeutrinoHD_FtpRemoteFolder = NeutrinoHD_FtpRemoteFolder;
            configuration.NeutrinoHD_FtpRemoteFolderSatXML = NeutrinoHD_FtpRemoteFolderSatXML;
            configuration.NeutrinoHD_RebootViaTelnet = NeutrinoHD_RebootViaTelnet;
            configuration.NeutrinoHD_TelnetUsername = NeutrinoHD_TelnetUsername;
            configuration.NeutrinoHD_TelnetPassword = NeutrinoHD_TelnetPassword;
            configuration.NeutrinoHD_TelnetPort = NeutrinoHD_TelnetPort;
            configuration.NeutrinoHD_UploadSatellitesXml = NeutrinoHD_UploadSatellitesXml;
        }
    }
}
