/*
 * Keeps the FTP login, hostname and port for the UFS_922 receiver kind. The constructor supplies
 * defaults, and FromSettings and ToSettings copy all four values unchanged. There is no remote
 * folder setting, so no slash normalization takes place.
 */
namespace SatChannelListEditor
{
    class ReceiverProfile_UFS922 : ReceiverProfile
    {
        /// <summary>
        /// The username defaults to root and the port to 21, while the hostname starts empty. The
        /// password default differs from the one used by the Enigma2, NeutrinoHD and Titan
        /// profiles.
        /// </summary>
        public ReceiverProfile_UFS922()
        {
            m_UFS922_FtpUsername = "root";
            m_UFS922_FtpPassword = "0000";
            m_UFS922_FtpHostname = string.Empty;
            m_UFS922_FtpPort = 21;
        }

        public override Receiver Receiver
        {
            get { return Receiver.UFS_922; }
        }

        private string m_UFS922_FtpUsername;
        public string UFS922_FtpUsername
        {
            get { return m_UFS922_FtpUsername; }
            set { m_UFS922_FtpUsername = value; }
        }

        private string m_UFS922_FtpPassword;
        public string UFS922_FtpPassword
        {
            get { return m_UFS922_FtpPassword; }
            set { m_UFS922_FtpPassword = value; }
        }

        private string m_UFS922_FtpHostname;
        public string UFS922_FtpHostname
        {
            get { return m_UFS922_FtpHostname; }
            set { m_UFS922_FtpHostname = value; }
        }

        private int m_UFS922_FtpPort = 21;
        public int UFS922_FtpPort
        {
            get { return m_UFS922_FtpPort; }
            set { m_UFS922_FtpPort = value; }
        }

        /// <summary>
        /// Loading overwrites every default. Any int is accepted as the port, including 0 or
        /// negative values, since no range check is made.
        /// </summary>
        public override void FromSettings(Configuration configuration)
        {
            UFS922_FtpUsername = configuration.UFS922_FtpUsername;
            UFS922_FtpPassword = configuration.UFS922_FtpPassword;
            UFS922_FtpHostname = configuration.UFS922_FtpHostname;
            UFS922_FtpPort = configuration.UFS922_FtpPort;
        }
        public override void ToSettings(Configuration configuration)
        {
            configuration.UFS922_FtpUsername = UFS922_FtpUsername;
            configuration.UFS922_FtpPassword = UFS922_FtpPassword;
            configuration.UFS922_FtpHostname = UFS922_FtpHostname;
            configuration.UFS922_FtpPort = UFS922_FtpPort;
        }
    }
}
