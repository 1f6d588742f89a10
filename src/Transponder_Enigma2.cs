/*
 * Models one Enigma2 transponder. To the shared base fields it adds a namespace string, an
 * enumerated polarization, a code rate and an inversion, plus further fields for system,
 * modulation, roll-off, pilot and flags. The constructor fills the first group and leaves the
 * further fields at -1 until their setters are called, and the display methods show the Undefined
 * markers as blanks. ToListViewItem builds a nine-column row tagged with the transponder, and
 * UpdateTransponderListViewItem rewrites the same columns in place, so both must keep the same
 * column order.
 */
using System;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class Transponder_Enigma2 : Transponder
    {
        #region Enumerations

        /// <summary>
        /// Auto is 0 and None is 15, and 10 to 14 have no member.
        /// </summary>
        public enum FEC_E2
        {
            FEC_Auto = 0,
            FEC_1_2 = 1,
            FEC_2_3 = 2,
            FEC_3_4 = 3,
            FEC_5_6 = 4,
            FEC_7_8 = 5,
            FEC_8_9 = 6,
            FEC_3_5 = 7,
            FEC_4_5 = 8,
            FEC_9_10 = 9,
            FEC_None = 15
        }

        public enum FEC_E2_DVBC
        {
            FEC_Auto = 0,
            FEC_1_2  = 1,
            FEC_2_3 = 2,
            FEC_3_4 = 3,
            FEC_5_6 = 4,
            FEC_7_8 = 5,
            FEC_8_9 = 6,
            FEC_None = 15
        }

        /// <summary>
        /// Numbered differently from FEC_E2: here 0 is 1/2 and 5 is Auto, so the same integer means
        /// different rates across these enums. For example, 2 is 2/3 in FEC_E2 but 3/4 here, so
        /// convert between them by name, not by casting.
        /// </summary>
        public enum FEC_E2_DVBT
        {
            FEC_1_2 = 0,
            FEC_2_3 = 1,
            FEC_3_4 = 2,
            FEC_5_6 = 3,
            FEC_7_8 = 4,
            FEC_Auto = 5
        }

        public enum Inversion_E2
        {
            Off = 0,
            On = 1,
            Unknown = 2
        }

        public enum Modulation_E2_DVBC
        {
            Modulation_Auto = 0,
            Modulation_QAM16 = 1,
            Modulation_QAM32 = 2,
            Modulation_QAM64 = 3,
            Modulation_QAM128 = 4,
            Modulation_QAM256 = 5
        }

        /// <summary>
        /// Undefined (-1) marks a modulation that was never set; the list rows show it as a blank
        /// cell.
        /// </summary>
        public enum Modulation_E2
        {
            Undefined = -1,
            Auto = 0,
            QPSK = 1,
            M8PSK = 2,
            QAM_16 = 3
        }

        /// <summary>
        /// Auto is 3 here, but 0 in Modulation_E2 and Modulation_E2_DVBC.
        /// </summary>
        public enum Modulation_E2_DVBT
        {
            Modulation_QPSK = 0,
            Modulation_QAM16 = 1,
            Modulation_QAM64 = 2,
            Modulation_Auto = 3
        }

        public enum RollOff_E2
        {
            Undefined = -1,
            alpha_0_35 = 0,
            alpha_0_25 = 1,
            alpha_0_20 = 2
        }

        public enum System_E2
        {
            Undefined = -1,
            DVB_S = 0,
            DVB_S2 = 1
        }

        public enum Pilot_E2
        {
            Off = 0,
            On = 1,
            Unknown = 2
        }

        public enum Polarization_E2
        {
            Horizontal = 0,
            Vertical = 1,
            CircularLeft = 2,
            CircularRight = 3
        }

        #endregion


        #region Member variables

        /// <summary>
        /// Kept as given; nothing in this class parses or checks it.
        /// </summary>
        private string                  m_strNamespace;
        private FEC_E2                  m_FEC;
        /// <summary>
        /// Held apart from the character polarization passed to the base constructor. Setting
        /// Polarization does not change Pol, and Pol is what the list rows show.
        /// </summary>
        private Polarization_E2         m_Polarization;
        private Inversion_E2            m_Inversion;

        /// <summary>
        /// Starts at -1 to mean not set, as do the four fields below it; only their setters change
        /// them.
        /// </summary>
        private int                     m_iFlags;
        private System_E2               m_System;
        private Modulation_E2           m_Modulation;
        private RollOff_E2              m_RollOff;
        private Pilot_E2                m_Pilot;

        #endregion


        #region Constructors

        /// <summary>
        /// cPolarization and the other shared values go to the base constructor, while
        /// ePolarization, eFEC and eInv are stored here without checks.
        /// </summary>
        public Transponder_Enigma2(
            string strNamespace, int iSatelliteIndex, int iFrequency, int iSR, 
            int iTID, int iONID, char cPolarization, Polarization_E2 ePolarization, 
            FEC_E2 eFEC, Inversion_E2 eInv)
            : base(iSatelliteIndex, iFrequency, iSR, iTID, iONID, cPolarization)
        {
            m_strNamespace = strNamespace;
            m_Polarization = ePolarization;
            m_FEC = eFEC;
            m_Inversion = eInv;

            m_iFlags = -1;
            m_System = System_E2.Undefined;
            m_Modulation = Modulation_E2.Undefined;
            m_RollOff = RollOff_E2.Undefined;
            // Pilot_E2 has no -1 member, so this cast yields an unnamed value, and
            // Pilot.ToString() then gives "-1".
            m_Pilot = (Pilot_E2)(-1);
        }

        #endregion


        #region Properties

        public string Namespace
        {
            get
            {
                return m_strNamespace;
            }
            set
            {
                m_strNamespace = value;
            }
        }

        public FEC_E2 FEC
        {
            get
            {
                return m_FEC;
            }
            set
            {
                m_FEC = value;
            }
        }

        public Polarization_E2 Polarization
        {
            get
            {
                return m_Polarization;
            }
            set
            {
                m_Polarization = value;
            }
        }

        public Inversion_E2 Inversion
        {
            get
            {
                return m_Inversion;
            }
            set
            {
                m_Inversion = value;
            }
        }

        public System_E2 System
        {
            get
            {
                return m_System;
            }
            set
            {
                m_System = value;
            }
        }

        public Modulation_E2 Modulation
        {
            get
            {
                return m_Modulation;
            }
            set
            {
                m_Modulation = value;
            }
        }

        public RollOff_E2 RollOff
        {
            get
            {
                return m_RollOff;
            }
            set
            {
                m_RollOff = value;
            }
        }

        public Pilot_E2 Pilot
        {
            get
            {
                return m_Pilot;
            }
            set
            {
                m_Pilot = value;
            }
        }

        public int Flags
        {
            get
            {
                return m_iFlags;
            }
            set
            {
                m_iFlags = value;
            }
        }
        #endregion


        #region Methods

        /// <summary>
        /// Builds "&lt;modulation&gt; &lt;rate&gt;". The modulation word and a space are added only
        /// for Auto, QPSK, M8PSK or QAM_16, so Undefined gives just the rate. For example, QPSK
        /// with FEC_3_4 gives "QPSK 3/4", and Undefined with FEC_Auto gives "Auto". An FEC value
        /// without a case adds nothing, leaving "QPSK " or an empty string.
        /// </summary>
        public string ModulationAndFECToString()
        {
            string str = string.Empty;

            switch (Modulation)
            {
                case Modulation_E2.Auto:
                    str = "Auto";
                    break;
                case Modulation_E2.QPSK:
                    str = "QPSK";
                    break;
                case Modulation_E2.M8PSK:
                    str = "M8PSK";
                    break;
                // Written "QAM16" here, while the list rows use the enum name "QAM_16".
                case Modulation_E2.QAM_16:
                    str = "QAM16";
                    break;
            }

            if (str != string.Empty)
            {
                str += " ";
            }

            switch (FEC)
            {
                case FEC_E2.FEC_Auto:
                    str += "Auto";
                    break;
                case FEC_E2.FEC_1_2:
                    str += "1/2";
                    break;
                case FEC_E2.FEC_2_3:
                    str += "2/3";
                    break;
                case FEC_E2.FEC_3_4:
                    str += "3/4";
                    break;
                case FEC_E2.FEC_5_6:
                    str += "5/6";
                    break;
                case FEC_E2.FEC_7_8:
                    str += "7/8";
                    break;
                case FEC_E2.FEC_8_9:
                    str += "8/9";
                    break;
                case FEC_E2.FEC_3_5:
                    str += "3/5";
                    break;
                case FEC_E2.FEC_4_5:
                    str += "4/5";
                    break;
                case FEC_E2.FEC_9_10:
                    str += "9/10";
                    break;
                case FEC_E2.FEC_None:
                    str += "None";
                    break;
            }

            return str;
        }

        /// <summary>
        /// The columns are satellite name, Pol, Frequency, SR, ONID, TID, FEC text, modulation and
        /// system. The satellite name is blank when there is no parent, and an Undefined modulation
        /// or system shows as an empty cell rather than "Undefined". Tag holds this transponder, so
        /// a row leads back to its object.
        /// </summary>
        public override ListViewItem ToListViewItem()
        {
            string strSatName = string.Empty;
            if (ParentSatellite != null)
            {
                strSatName = ParentSatellite.Name;
            }

            string strModulation = string.Empty;
            if (Modulation != Modulation_E2.Undefined)
            {
                strModulation = Modulation.ToString();
            }

            string strSystem = string.Empty;
            if (System != System_E2.Undefined)
            {
                strSystem = System.ToString();
            }

            ListViewItem item = new ListViewItem(new string[] {
                strSatName, 
                Pol.ToString(),
                Frequency.ToString(),
                SR.ToString(),
                ONID.ToString(),
                TID.ToString(),
                FEC_Enigma2.ToString(FEC),
                strModulation,
                strSystem
            });
            item.Tag = this;

            return item;
        }

        /// <summary>
        /// Rewrites the nine cells built by ToListViewItem in the same order, computing the blanks
        /// the same way. The item needs at least nine subitems, or the indexer throws
        /// ArgumentOutOfRangeException, and Tag is left unchanged.
        /// </summary>
        public override void UpdateTransponderListViewItem(ListViewItem listViewItem)
        {
            string strSatName = string.Empty;
            if (ParentSatellite != null)
            {
                strSatName = ParentSatellite.Name;
            }

            string strModulation = string.Empty;
            if (Modulation != Modulation_E2.Undefined)
            {
                strModulation = Modulation.ToString();
            }

            string strSystem = string.Empty;
            if (System != System_E2.Undefined)
            {
                strSystem = System.ToString();
            }

            listViewItem.SubItems[0].Text = strSatName;
            listViewItem.SubItems[1].Text = Pol.ToString();
            listViewItem.SubItems[2].Text = Frequency.ToString();
            listViewItem.SubItems[3].Text = SR.ToString();
            listViewItem.SubItems[4].Text = ONID.ToString();
            listViewItem.SubItems[5].Text = TID.ToString();
            listViewItem.SubItems[6].Text = FEC_Enigma2.ToString(FEC);
            listViewItem.SubItems[7].Text = strModulation;
            listViewItem.SubItems[8].Text = strSystem;
        }
        #endregion
    }
}
