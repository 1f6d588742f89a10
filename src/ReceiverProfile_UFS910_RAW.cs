/*
 * Keeps an FTP username, password and hostname for the UFS_910_RAW receiver kind and copies them
 * one-to-one to and from a Configuration. No port or remote folder is stored in this profile.
 */
namespace SatChannelListEditor
{
    class ReceiverProfile_UFS910_RAW : ReceiverProfile
    {
        /// <summary>
        /// All three values start as empty strings, so a fresh profile has no credentials or host
        /// until FromSettings runs or the properties are set.
        /// </summary>
        public ReceiverProfile_UFS910_RAW()
        {
            m_UFS910RAW_FtpUsername = string.Empty;
            m_UFS910RAW_FtpPassword = string.Empty;
            m_UFS910RAW_FtpHostname = string.Empty;
        }

        public override Receiver Receiver
        {
            get { return Receiver.UFS_910_RAW; }
        }

        private string m_UFS910RAW_FtpUsername;
        public string UFS910RAW_FtpUsername
        {
            get { return m_UFS910RAW_FtpUsername; }
            set { m_UFS910RAW_FtpUsername = value; }
        }

        private string m_UFS910RAW_FtpPassword;
        public string UFS910RAW_FtpPassword
        {
            get { return m_UFS910RAW_FtpPassword; }
            set { m_UFS910RAW_FtpPassword = value; }
        }

        private string m_UFS910RAW_FtpHostname;
        public string UFS910RAW_FtpHostname
        {
            get { return m_UFS910RAW_FtpHostname; }
            set { m_UFS910RAW_FtpHostname = value; }
        }

        /// <summary>
        /// Plain copies with no normalization or checks. Whatever configuration holds, including
        /// null or an empty string, is stored as is.
        /// </summary>
        public override void FromSettings(Configuration configuration)
        {
            UFS910RAW_FtpUsername = configuration.UFS910RAW_FtpUsername;
            UFS910RAW_FtpPassword = configuration.UFS910RAW_FtpPassword;
            UFS910RAW_FtpHostname = configuration.UFS910RAW_FtpHostname;
        }
        /// <summary>
        /// Writes the three values back under the UFS910RAW_ members of configuration.
        /// </summary>
        public override void ToSettings(Configuration configuration)
        {
            configuration.UFS910RAW_FtpUsername = UFS910RAW_FtpUsername;
            configuration.UFS910RAW_FtpPassword = UFS910RAW_FtpPassword;
            configuration.UFS910RAW_FtpHostname = UFS910RAW_FtpHostname;
        }
    }
}
