/*
 * Enumerates the receiver kinds, with fixed numeric values 0 through 7.
 */
namespace SatChannelListEditor
{
    public enum Receiver
    {
        UFS_821 = 0,
        UFS_910_RAW = 1,
        UFS_910_XML = 2,
        Enigma2_V3 = 3,
        UFS_922 = 4,
        Enigma2_V4 = 5,
        Titan = 6,
        NeutrinoHD = 7
    }
}
