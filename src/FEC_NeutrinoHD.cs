/*
 * Maps the NeutrinoHD transponder FEC enumeration to display text and sorts each value into the
 * DVB-S or DVB-S2 family. An instance wraps one value so it can sit in a list or combo box and
 * show its text through ToString. The static methods work on a bare enum value, which is how the
 * transponder list view calls them. The three switches must stay in step with FEC_NHD: a member
 * missing from a switch falls back to its enum name in ToString and counts as neither family.
 */
namespace SatChannelListEditor
{
    /// <summary>
    /// Holds one value that is fixed by the constructor and exposed read-only through FEC_Enum.
    /// </summary>
    public class FEC_NeutrinoHD
    {
        Transponder_NeutrinoHD.FEC_NHD m_FEC;

        public FEC_NeutrinoHD(Transponder_NeutrinoHD.FEC_NHD fec)
        {
            m_FEC = fec;
        }

        public Transponder_NeutrinoHD.FEC_NHD FEC_Enum
        {
            get
            {
                return m_FEC;
            }
        }

        /// <summary>
        /// Delegates to the static overload so an instance and a transponder row show the same text
        /// for the same value.
        /// </summary>
        public override string ToString()
        {
            return ToString(m_FEC);
        }

        /// <summary>
        /// Returns the code rate, with the modulation appended for DVB-S2 values. For example,
        /// FEC_3_4_DVBS2_8PSK gives "3/4 8PSK" while FEC_3_4 gives plain "3/4".
        /// </summary>
        public static string ToString(Transponder_NeutrinoHD.FEC_NHD fec)
        {
            switch (fec)
            {
                case Transponder_NeutrinoHD.FEC_NHD.FEC_1_2:
                    return "1/2";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_2_3:
                    return "2/3";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_4:
                    return "3/4";
                case Transponder_NeutrinoHD.FEC_NHD.FEC_5_6:
                    return "5/6";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_7_8:
                    return "7/8";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_8_9:
                    return "8/9";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_5:
                    return "3/5";
                case Transponder_NeutrinoHD.FEC_NHD.FEC_4_5:
                    return "4/5";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_auto:
                    return "Auto";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_1_2_DVBS2_QPSK:
                    return "1/2 QPSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_2_3_DVBS2_QPSK:
                    return "2/3 QPSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_4_DVBS2_QPSK:
                    return "3/4 QPSK";
                case Transponder_NeutrinoHD.FEC_NHD.FEC_5_6_DVBS2_QPSK:
                    return "5/6 QPSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_7_8_DVBS2_QPSK:
                    return "7/8 QPSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_8_9_DVBS2_QPSK:
                    return "8/9 QPSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_5_DVBS2_QPSK:
                    return "3/5 QPSK";
                case Transponder_NeutrinoHD.FEC_NHD.FEC_4_5_DVBS2_QPSK:
                    return "4/5 QPSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_9_10_DVBS2_QPSK:
                    return "9/10 QPSK";
                case Transponder_NeutrinoHD.FEC_NHD.FEC_1_2_DVBS2_8PSK:
                    return "1/2 8PSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_2_3_DVBS2_8PSK:
                    return "2/3 8PSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_4_DVBS2_8PSK:
                    return "3/4 8PSK";
                case Transponder_NeutrinoHD.FEC_NHD.FEC_5_6_DVBS2_8PSK:
                    return "5/6 8PSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_7_8_DVBS2_8PSK:
                    return "7/8 8PSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_8_9_DVBS2_8PSK:
                    return "8/9 8PSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_5_DVBS2_8PSK:
                    return "3/5 8PSK";
                case Transponder_NeutrinoHD.FEC_NHD.FEC_4_5_DVBS2_8PSK:
                    return "4/5 8PSK";

                case Transponder_NeutrinoHD.FEC_NHD.FEC_9_10_DVBS2_8PSK:
                    return "9/10 8PSK";
                // Both auto members yield the same "Auto" text, so the text alone cannot tell
                // DVB-S auto from DVB-S2 auto; IsDVBS2 can.
                case Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2:
                    return "Auto";

            }

            // Reached for values with no case, such as numbers cast to FEC_NHD outside 1 to 28.
            // Enum.ToString then returns the member name or, for an undefined value such as 0, the
            // digits "0".
            return fec.ToString();
        }

        /// <summary>
        /// True only for the nine DVB-S members, values 1 to 9 in FEC_NHD, FEC_auto included.
        /// </summary>
        public static bool IsDVBS1(Transponder_NeutrinoHD.FEC_NHD fec)
        {
            switch (fec)
            {
                case Transponder_NeutrinoHD.FEC_NHD.FEC_1_2:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_2_3:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_4:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_5_6:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_7_8:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_8_9:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_5:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_4_5:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_auto:
                    {
                        return true;
                    }
            }

            return false;
        }
        /// <summary>
        /// True only for the nineteen DVB-S2 members, values 10 to 28, covering QPSK and 8PSK alike
        /// plus FEC_auto_DVBS2. A value outside 1 to 28 fails both this and IsDVBS1; the NeutrinoHD
        /// transponder row still labels it DVB_S because it only asks this method.
        /// </summary>
        public static bool IsDVBS2(Transponder_NeutrinoHD.FEC_NHD fec)
        {
            switch (fec)
            {
                case Transponder_NeutrinoHD.FEC_NHD.FEC_1_2_DVBS2_QPSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_2_3_DVBS2_QPSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_4_DVBS2_QPSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_5_6_DVBS2_QPSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_7_8_DVBS2_QPSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_8_9_DVBS2_QPSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_5_DVBS2_QPSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_4_5_DVBS2_QPSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_9_10_DVBS2_QPSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_1_2_DVBS2_8PSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_2_3_DVBS2_8PSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_4_DVBS2_8PSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_5_6_DVBS2_8PSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_7_8_DVBS2_8PSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_8_9_DVBS2_8PSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_3_5_DVBS2_8PSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_4_5_DVBS2_8PSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_9_10_DVBS2_8PSK:
                case Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2:
                    {
                        return true;
                    }
            }

            return false;
        }
    }
}
