/*
 * Enumerates whether a channel is television or radio, numbered 0 and 1.
 */
namespace SatChannelListEditor
{
    public enum ChannelType
    {
        TV = 0,
        Radio = 1
    }
}
