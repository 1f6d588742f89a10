/*
 * Abstract base for a receiver profile. Each subclass reports a fixed Receiver kind and copies its
 * own fields to and from a Configuration, while the base holds only the display name that ToString
 * returns.
 */
using System;

namespace SatChannelListEditor
{
    public abstract class ReceiverProfile
    {
        private string m_strProfileName = String.Empty;
        public string ProfileName
        {
            get { return m_strProfileName; }
            set { m_strProfileName = value; }
        }

        public abstract Receiver Receiver
        {
            get;
        }

        public abstract void FromSettings(Configuration configuration);
        public abstract void ToSettings(Configuration configuration);

        public override string ToString()
        {
 	         return ProfileName;
        }
    }
}
