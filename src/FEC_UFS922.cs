/*
 * Wraps a UFS922 FEC setting and renders it two ways: a short label for display, and a longer
 * label with a DVBS2 prefix for XML output, each through its own switch. Static helpers classify a
 * value as DVB-S or DVB-S2 by membership alone. UNDEFINED and Auto count as DVB-S, and the
 * fourteen QPSK and 8PSK members count as DVB-S2, so the two sets are disjoint and together cover
 * every named member.
 */
namespace SatChannelListEditor
{
    public class FEC_UFS922
    {
        /// <summary>
        /// Members after UNDEFINED number upward from 1 in declaration order, so Auto is 1,
        /// DVBS2_QPSK_1_2 is 2 and DVBS2_8PSK_9_10 is 15; reordering them changes the integer
        /// behind each name.
        /// </summary>
        public enum FECEnum
        {
          UNDEFINED = 0,
          Auto,
          DVBS2_QPSK_1_2,
          DVBS2_QPSK_2_3,
          DVBS2_QPSK_3_4,
          DVBS2_QPSK_3_5,
          DVBS2_QPSK_4_5,
          DVBS2_QPSK_5_6,
          DVBS2_QPSK_8_9,
          DVBS2_QPSK_9_10,
          DVBS2_8PSK_2_3,
          DVBS2_8PSK_3_4,
          DVBS2_8PSK_3_5,
          DVBS2_8PSK_5_6,
          DVBS2_8PSK_8_9,
          DVBS2_8PSK_9_10
        }

        private FECEnum m_FEC;

        public FEC_UFS922(FECEnum fec)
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
        /// Drops the DVBS2 prefix that ToStringForXML adds, so QPSK 3/4 here corresponds to DVBS2
        /// QPSK 3/4 there; the two switches list the same members and need to stay in step.
        /// </summary>
        public override string ToString()
        {
            switch (m_FEC)
            {
                case FECEnum.UNDEFINED: return "Undefined";
                case FECEnum.Auto: return "Auto";
                case FECEnum.DVBS2_QPSK_1_2: return "QPSK 1/2";
                case FECEnum.DVBS2_QPSK_2_3: return "QPSK 2/3";
                case FECEnum.DVBS2_QPSK_3_4: return "QPSK 3/4";
                case FECEnum.DVBS2_QPSK_3_5: return "QPSK 3/5";
                case FECEnum.DVBS2_QPSK_4_5: return "QPSK 4/5";
                case FECEnum.DVBS2_QPSK_5_6: return "QPSK 5/6";
                case FECEnum.DVBS2_QPSK_8_9: return "QPSK 8/9";
                case FECEnum.DVBS2_QPSK_9_10: return "QPSK 9/10";
                case FECEnum.DVBS2_8PSK_2_3: return "8PSK 2/3";
                case FECEnum.DVBS2_8PSK_3_4: return "8PSK 3/4";
                case FECEnum.DVBS2_8PSK_3_5: return "8PSK 3/5";
                case FECEnum.DVBS2_8PSK_5_6: return "8PSK 5/6";
                case FECEnum.DVBS2_8PSK_8_9: return "8PSK 8/9";
                case FECEnum.DVBS2_8PSK_9_10: return "8PSK 9/10";
                // A value outside the named members, such as (FECEnum)20, comes back as its
                // number, "20".
                default: return m_FEC.ToString();
            }
        }

        /// <summary>
        /// Uses the same member order as the instance ToString, but UNDEFINED keeps its uppercase
        /// name and each DVB-S2 rate carries a DVBS2 prefix; being static, it needs no wrapper
        /// instance.
        /// </summary>
        public static string ToStringForXML(FECEnum fec)
        {
            switch (fec)
            {
                case FECEnum.UNDEFINED: return "UNDEFINED";
                case FECEnum.Auto: return "Auto";
                case FECEnum.DVBS2_QPSK_1_2: return "DVBS2 QPSK 1/2";
                case FECEnum.DVBS2_QPSK_2_3: return "DVBS2 QPSK 2/3";
                case FECEnum.DVBS2_QPSK_3_4: return "DVBS2 QPSK 3/4";
                case FECEnum.DVBS2_QPSK_3_5: return "DVBS2 QPSK 3/5";
                case FECEnum.DVBS2_QPSK_4_5: return "DVBS2 QPSK 4/5";
                case FECEnum.DVBS2_QPSK_5_6: return "DVBS2 QPSK 5/6";
                case FECEnum.DVBS2_QPSK_8_9: return "DVBS2 QPSK 8/9";
                case FECEnum.DVBS2_QPSK_9_10: return "DVBS2 QPSK 9/10";
                case FECEnum.DVBS2_8PSK_2_3: return "DVBS2 8PSK 2/3";
                case FECEnum.DVBS2_8PSK_3_4: return "DVBS2 8PSK 3/4";
                case FECEnum.DVBS2_8PSK_3_5: return "DVBS2 8PSK 3/5";
                case FECEnum.DVBS2_8PSK_5_6: return "DVBS2 8PSK 5/6";
                case FECEnum.DVBS2_8PSK_8_9: return "DVBS2 8PSK 8/9";
                case FECEnum.DVBS2_8PSK_9_10: return "DVBS2 8PSK 9/10";
                default: return fec.ToString();
            }
        }

        /// <summary>
        /// Returns true only for UNDEFINED and Auto; any other value, including one outside the
        /// enum, gives false.
        /// </summary>
        public static bool IsDVBS1(FECEnum fec)
        {
            switch (fec)
            {
                case FECEnum.UNDEFINED: return true;
                case FECEnum.Auto: return true;
                default: return false;
            }
        }

        /// <summary>
        /// True for the fourteen DVBS2_ members; UNDEFINED, Auto and out-of-range values give
        /// false, so a value outside the enum is neither DVB-S nor DVB-S2.
        /// </summary>
        public static bool IsDVBS2(FECEnum fec)
        {
            switch (fec)
            {
                case FECEnum.DVBS2_QPSK_1_2: return true;
                case FECEnum.DVBS2_QPSK_2_3: return true;
                case FECEnum.DVBS2_QPSK_3_4: return true;
                case FECEnum.DVBS2_QPSK_3_5: return true;
                case FECEnum.DVBS2_QPSK_4_5: return true;
                case FECEnum.DVBS2_QPSK_5_6: return true;
                case FECEnum.DVBS2_QPSK_8_9: return true;
                case FECEnum.DVBS2_QPSK_9_10: return true;
                case FECEnum.DVBS2_8PSK_2_3: return true;
                case FECEnum.DVBS2_8PSK_3_4: return true;
                case FECEnum.DVBS2_8PSK_3_5: return true;
                case FECEnum.DVBS2_8PSK_5_6: return true;
                case FECEnum.DVBS2_8PSK_8_9: return true;
                case FECEnum.DVBS2_8PSK_9_10: return true;
                default: return false;
            }
        }
    }
}
