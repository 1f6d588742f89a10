/*
 * Profile for the UFS_821 receiver kind. It has no settings beyond the base name, so loading and
 * saving copy nothing.
 */
namespace SatChannelListEditor
{
    class ReceiverProfile_UFS821 : ReceiverProfile
    {
        public override Receiver Receiver
	    {
		    get { return Receiver.UFS_821; }
	    }

        public override void FromSettings(Configuration configuration)
        {
        }

        public override void ToSettings(Configuration configuration)
        {
        }
    }
}
