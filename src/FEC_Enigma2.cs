/*
 * Wraps a single FEC_E2 code rate and turns it into display text such as "3/4" or "Auto". The
 * static ToString holds the mapping, so a caller with a bare enum value can use it without
 * building an object. The instance override just delegates to it.
 */
namespace SatChannelListEditor
{
    public class FEC_Enigma2  
    {
        #region Member variables

        /// <summary>
        /// The wrapped value, fixed at construction because FEC_Enum has no setter.
        /// </summary>
        private Transponder_Enigma2.FEC_E2 m_FEC;

        #endregion


        #region Constructors

        public FEC_Enigma2(Transponder_Enigma2.FEC_E2 fec)
        {
            m_FEC = fec;
        }

        #endregion


        #region Properties

        public Transponder_Enigma2.FEC_E2 FEC_Enum
        {
            get
            {
                return m_FEC;
            }
        }

        #endregion


        #region Methods

        public override string ToString()
        {
            return ToString(m_FEC);
        }

        /// <summary>
        /// Maps each named FEC_E2 member to its text. Any other numeric value falls to the default,
        /// where Enum.ToString yields its digits; for example, (FEC_E2)12 gives "12".
        /// </summary>
        public static string ToString(Transponder_Enigma2.FEC_E2 fec)
        {
            switch (fec)
            {
                case Transponder_Enigma2.FEC_E2.FEC_Auto:
                    return "Auto";
                case Transponder_Enigma2.FEC_E2.FEC_1_2:
                    return "1/2";
                case Transponder_Enigma2.FEC_E2.FEC_2_3:
                    return "2/3";
                case Transponder_Enigma2.FEC_E2.FEC_3_4:
                    return "3/4";
                case Transponder_Enigma2.FEC_E2.FEC_5_6:
                    return "5/6";
                case Transponder_Enigma2.FEC_E2.FEC_7_8:
                    return "7/8";
                case Transponder_Enigma2.FEC_E2.FEC_8_9:
                    return "8/9";
                case Transponder_Enigma2.FEC_E2.FEC_3_5:
                    return "3/5";
                case Transponder_Enigma2.FEC_E2.FEC_4_5:
                    return "4/5";
                case Transponder_Enigma2.FEC_E2.FEC_9_10:
                    return "9/10";
                case Transponder_Enigma2.FEC_E2.FEC_None:
                    return "None";
                default:
                    return fec.ToString();
            }
        }

        #endregion
    }
}
