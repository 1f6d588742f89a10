/*
 * Turns a Titan satellite or cable FEC enum value into a short rate label for display. It works
 * either through an instance that wraps one fixed value or through the static mapper, and the
 * instance's ToString forwards to that mapper.
 */
namespace SatChannelListEditor
{
    public class FEC_Titan
    {
        private Transponder_Titan.FEC_Ti_Sat_And_Cable m_FEC;

        public FEC_Titan(Transponder_Titan.FEC_Ti_Sat_And_Cable fec)
        {
            m_FEC = fec;
        }

        public Transponder_Titan.FEC_Ti_Sat_And_Cable FEC_Enum
        {
            get
            {
                return m_FEC;
            }
        }

        public override string ToString()
        {
            // Delegates to the static overload so both paths give the same text.
            return FEC_Titan.ToString(m_FEC);
        }

        public static string ToString(Transponder_Titan.FEC_Ti_Sat_And_Cable fec)
        {
            switch (fec)
            {
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto: return "Auto";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_1_2: return "1/2";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_2_3: return "2/3";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_4: return "3/4";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_5_6: return "5/6";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_7_8: return "7/8";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_8_9: return "8/9";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_5: return "3/5";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_4_5: return "4/5";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_9_10: return "9/10";
                case Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_None: return "None";
                // A value outside the named members, such as a raw 10 cast in, falls back to the
                // enum's own ToString, which yields the number as text.
                default: return fec.ToString();
            }
        }
    }
}
