/*
 * Wraps one FECEnum code rate and renders it in two ways: a user-facing label from ToString and a
 * token from ToStringForXML. The members carry fixed numbers 66 to 84, plus 87 for undefined.
 * IsDVBS1 and IsDVBS2 sort a value into the first-generation or second-generation set. The wrapped
 * value is set once by the constructor and only read afterwards.
 */
namespace SatChannelListEditor
{
    public class FEC_UFS910
    {
        /// <summary>
        /// The numbers are explicit, and 85 and 86 have no member. Such values reach only the
        /// default branches below: ToString of (FECEnum)85 gives "85", and both IsDVBS checks
        /// return false.
        /// </summary>
        public enum FECEnum
        {
            DVBS_1_2 = 66,
            DVBS_2_3 = 67,
            DVBS_3_4 = 68,
            DVBS_5_6 = 69,
            DVBS_7_8 = 70,
            DVBS2_QPSK_1_2 = 71,
            DVBS2_QPSK_2_3 = 72,
            DVBS2_QPSK_3_4 = 73,
            DVBS2_QPSK_3_5 = 74,
            DVBS2_QPSK_4_5 = 75,
            DVBS2_QPSK_5_6 = 76,
            DVBS2_QPSK_8_9 = 77,
            DVBS2_QPSK_9_10 = 78,
            DVBS2_8PSK_2_3 = 79,
            DVBS2_8PSK_3_4 = 80,
            DVBS2_8PSK_3_5 = 81,
            DVBS2_8PSK_5_6 = 82,
            DVBS2_8PSK_8_9 = 83,
            DVBS2_8PSK_9_10 = 84,
            FEC_UNDEFINED = 87
        }

        /// <summary>
        /// Set only by the constructor; FEC_Enum exposes it read-only.
        /// </summary>
        private FECEnum m_FEC;

        public FEC_UFS910(FECEnum fec)
        {
            m_FEC = fec;
        }

        public FECEnum FEC_Enum
        {
            get
            {
                return m_FEC;
            }
        }

        /// <summary>
        /// Second-generation rates get a modulation prefix, as in "QPSK 3/4", and FEC_UNDEFINED
        /// shows as "Auto". The first-generation DVBS_ members have no case, so they fall to the
        /// default and show their enum name, for example "DVBS_3_4".
        /// </summary>
        public override string ToString()
        {
            switch (m_FEC)
            {
                case FECEnum.FEC_UNDEFINED:
                    return "Auto";
                case FECEnum.DVBS2_QPSK_1_2:
                    return "QPSK 1/2";
                case FECEnum.DVBS2_QPSK_2_3:
                    return "QPSK 2/3";
                case FECEnum.DVBS2_QPSK_3_4:
                    return "QPSK 3/4";
                case FECEnum.DVBS2_QPSK_3_5:
                    return "QPSK 3/5";
                case FECEnum.DVBS2_QPSK_4_5:
                    return "QPSK 4/5";
                case FECEnum.DVBS2_QPSK_5_6:
                    return "QPSK 5/6";
                case FECEnum.DVBS2_QPSK_8_9:
                    return "QPSK 8/9";
                case FECEnum.DVBS2_QPSK_9_10:
                    return "QPSK 9/10";
                case FECEnum.DVBS2_8PSK_2_3:
                    return "8PSK 2/3";
                case FECEnum.DVBS2_8PSK_3_4:
                    return "8PSK 3/4";
                case FECEnum.DVBS2_8PSK_3_5:
                    return "8PSK 3/5";
                case FECEnum.DVBS2_8PSK_5_6:
                    return "8PSK 5/6";
                case FECEnum.DVBS2_8PSK_8_9:
                    return "8PSK 8/9";
                case FECEnum.DVBS2_8PSK_9_10:
                    return "8PSK 9/10";
                default:
                    return m_FEC.ToString();
            }
        }

        /// <summary>
        /// Every named member maps to its own name, with two exceptions. FEC_UNDEFINED is written
        /// "UNDEFINED", and the 8PSK rates drop the DVBS2_ prefix: DVBS2_8PSK_3_4 gives "8PSK_3_4",
        /// while DVBS2_QPSK_3_4 keeps the prefix.
        /// </summary>
        public static string ToStringForXML(FECEnum fec)
        {
            switch (fec)
            {
                case FECEnum.FEC_UNDEFINED:
                    return "UNDEFINED";
                case FECEnum.DVBS_1_2:
                    return "DVBS_1_2";
                case FECEnum.DVBS_2_3:
                    return "DVBS_2_3";
                case FECEnum.DVBS_3_4:
                    return "DVBS_3_4";
                case FECEnum.DVBS_5_6:
                    return "DVBS_5_6";
                case FECEnum.DVBS_7_8:
                    return "DVBS_7_8";
                case FECEnum.DVBS2_QPSK_1_2:
                    return "DVBS2_QPSK_1_2";
                case FECEnum.DVBS2_QPSK_2_3:
                    return "DVBS2_QPSK_2_3";
                case FECEnum.DVBS2_QPSK_3_4:
                    return "DVBS2_QPSK_3_4";
                case FECEnum.DVBS2_QPSK_3_5:
                    return "DVBS2_QPSK_3_5";
                case FECEnum.DVBS2_QPSK_4_5:
                    return "DVBS2_QPSK_4_5";
                case FECEnum.DVBS2_QPSK_5_6:
                    return "DVBS2_QPSK_5_6";
                case FECEnum.DVBS2_QPSK_8_9:
                    return "DVBS2_QPSK_8_9";
                case FECEnum.DVBS2_QPSK_9_10:
                    return "DVBS2_QPSK_9_10";
                case FECEnum.DVBS2_8PSK_2_3:
                    return "8PSK_2_3";
                case FECEnum.DVBS2_8PSK_3_4:
                    return "8PSK_3_4";
                case FECEnum.DVBS2_8PSK_3_5:
                    return "8PSK_3_5";
                case FECEnum.DVBS2_8PSK_5_6:
                    return "8PSK_5_6";
                case FECEnum.DVBS2_8PSK_8_9:
                    return "8PSK_8_9";
                case FECEnum.DVBS2_8PSK_9_10:
                    return "8PSK_9_10";
                default:
                    return fec.ToString();
            }
        }

        /// <summary>
        /// True for the five DVBS_ rates and also for FEC_UNDEFINED, so an undefined rate counts as
        /// first generation. Every other value, named or not, returns false.
        /// </summary>
        public static bool IsDVBS1(FECEnum fec)
        {
            switch (fec)
            {
                case FECEnum.FEC_UNDEFINED:
                case FECEnum.DVBS_1_2:
                case FECEnum.DVBS_2_3:
                case FECEnum.DVBS_3_4:
                case FECEnum.DVBS_5_6:
                case FECEnum.DVBS_7_8:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True exactly for the fourteen DVBS2_ members. The two checks never both return true, and
        /// FEC_UNDEFINED falls only on the IsDVBS1 side.
        /// </summary>
        public static bool IsDVBS2(FECEnum fec)
        {
            switch (fec)
            {
                case FECEnum.DVBS2_QPSK_1_2:
                case FECEnum.DVBS2_QPSK_2_3:
                case FECEnum.DVBS2_QPSK_3_4:
                case FECEnum.DVBS2_QPSK_3_5:
                case FECEnum.DVBS2_QPSK_4_5:
                case FECEnum.DVBS2_QPSK_5_6:
                case FECEnum.DVBS2_QPSK_8_9:
                case FECEnum.DVBS2_QPSK_9_10:
                case FECEnum.DVBS2_8PSK_2_3:
                case FECEnum.DVBS2_8PSK_3_4:
                case FECEnum.DVBS2_8PSK_3_5:
                case FECEnum.DVBS2_8PSK_5_6:
                case FECEnum.DVBS2_8PSK_8_9:
                case FECEnum.DVBS2_8PSK_9_10:
                    return true;
                default:
                    return false;
            }
        }
    }
}
