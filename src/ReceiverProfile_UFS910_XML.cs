/*
 * Stores one IP address for the UFS_910_XML receiver kind. It starts as a fixed parsed address and
 * is copied to and from a Configuration.
 */
using System.Net;

namespace SatChannelListEditor
{
    class ReceiverProfile_UFS910_XML : ReceiverProfile
    {
        public ReceiverProfile_UFS910_XML()
        {
            // Parses a literal at construction. The address changes only when FromSettings runs or
            // the property is assigned.
            m_UFS910XML_IPAddress = System.Net.IPAddress.Parse("192.168.1.100");
        }

        public override Receiver Receiver
        {
            get { return Receiver.UFS_910_XML; }
        }

        private IPAddress m_UFS910XML_IPAddress;
        public IPAddress UFS910XML_IPAddress
        {
            get { return m_UFS910XML_IPAddress; }
            set { m_UFS910XML_IPAddress = value; }
        }

        public override void FromSettings(Configuration configuration)
        {
            UFS910XML_IPAddress = configuration.UFS910XML_IPAddress;

        }
        public override void ToSettings(Configuration configuration)
        {
            configuration.UFS910XML_IPAddress = UFS910XML_IPAddress;
        }
    }
}
