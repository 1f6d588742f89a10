/*
 * Holds one Titan transponder's tuning parameters on top of the shared Transponder fields and
 * renders them as a nine-column list view row. Modulation and FEC are plain integers whose meaning
 * depends on System. The display code picks the satellite, cable or terrestrial enum to name them,
 * and treats -1 as unset, which shows as an empty cell. ToListViewItem builds a new row, and
 * UpdateTransponderListViewItem rewrites an existing one with the same text in the same column
 * order.
 */
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class Transponder_Titan : Transponder
    {
        public enum Polarization_Ti { Horizontal = 0, Vertical = 1, CircularLeft = 2, CircularRight = 3 }
        /// <summary>
        /// The same number names different modulations per system: 2 is M8PSK for satellite, QAM32
        /// for cable and QAM64 for terrestrial.
        /// </summary>
        public enum Modulation_Ti_Sat { Auto = 0, QPSK = 1, M8PSK = 2, QAM16 = 3 }
        public enum Modulation_Ti_Cable { Auto = 0, QAM16 = 1, QAM32 = 2, QAM64 = 3, QAM128 = 4, QAM256 = 5 }
        public enum Modulation_Ti_Terrestrial { QPSK = 0, QAM16 = 1, QAM64 = 2, Auto = 3 }

        /// <summary>
        /// Shared by DVB-S, DVB-S2 and DVB-C in the display code; rates 3/5 onward come after 8/9
        /// numerically, and None jumps to 15.
        /// </summary>
        public enum FEC_Ti_Sat_And_Cable
        {
            FEC_Auto = 0, FEC_1_2 = 1, FEC_2_3 = 2, FEC_3_4 = 3, FEC_5_6 = 4, FEC_7_8 = 5, FEC_8_9 = 6, FEC_3_5 = 7, FEC_4_5 = 8,
            FEC_9_10 = 9, FEC_None = 15
        }

        /// <summary>
        /// Terrestrial numbering is shifted from the satellite one: 3 is 5/6 here but 3/4 there, so
        /// an FEC integer only has meaning together with System.
        /// </summary>
        public enum FEC_Ti_Terrestrial
        {
            FEC_1_2 = 0, FEC_2_3 = 1, FEC_3_4 = 2, FEC_5_6 = 3, FEC_7_8 = 4, FEC_Auto = 5
        }

        public enum Pilot_Ti { Off = 0, On = 1, Unknown = 2 }

        public enum RollOff_Ti { alpha_0_35 = 0, alpha_0_25 = 1, alpha_0_20 = 2 }
        public enum Inversion_Ti { Off = 0, On = 1, Unknown = 2 }
        public enum System_Ti { DVB_S = 0, DVB_S2 = 1, DVB_C = 2, DVB_T = 3 }

        private Polarization_Ti m_ePolarization;
        /// <summary>
        /// These two integers hold a member number of an enum chosen by m_eSystem, or -1 when
        /// unset.
        /// </summary>
        private int m_iModulation;
        private int m_iFEC;
        private Pilot_Ti m_ePilot;
        private RollOff_Ti m_eRollOff;
        private Inversion_Ti m_eInversion;
        private System_Ti m_eSystem;

        /// <summary>
        /// The character polarization goes to the base class, which supplies the Pol shown in the
        /// list, while ePolarization is stored here separately; nothing here relates the two.
        /// </summary>
        public Transponder_Titan(int iSatelliteIndex, int iFrequency, int iSR, int iTID, int iONID, char cPolarization,
            Polarization_Ti ePolarization, int iModulation, int iFEC, Pilot_Ti ePilot, RollOff_Ti eRollOff, Inversion_Ti eInversion, System_Ti eSystem)
            : base(iSatelliteIndex, iFrequency, iSR, iTID, iONID, cPolarization)
        {
            m_ePolarization = ePolarization;
            m_iModulation = iModulation;
            m_iFEC = iFEC;
            m_ePilot = ePilot;
            m_eRollOff = eRollOff;
            m_eInversion = eInversion;
            m_eSystem = eSystem;
        }

        public int FEC
        {
            get
            {
                return m_iFEC;
            }
            set
            {
                m_iFEC = value;
            }
        }

        public Polarization_Ti Polarization
        {
            get
            {
                return m_ePolarization;
            }
            set
            {
                m_ePolarization = value;
            }
        }

        public Inversion_Ti Inversion
        {
            get
            {
                return m_eInversion;
            }
            set
            {
                m_eInversion = value;
            }
        }

        /// <summary>
        /// Changing System after setting Modulation or FEC changes how those integers are named in
        /// the list; it does not convert them.
        /// </summary>
        public System_Ti System
        {
            get
            {
                return m_eSystem;
            }
            set
            {
                m_eSystem = value;
            }
        }


        public int Modulation
        {
            get
            {
                return m_iModulation;
            }
            set
            {
                m_iModulation = value;
            }
        }

        public RollOff_Ti RollOff
        {
            get
            {
                return m_eRollOff;
            }
            set
            {
                m_eRollOff = value;
            }
        }

        public Pilot_Ti Pilot
        {
            get
            {
                return m_ePilot;
            }
            set
            {
                m_ePilot = value;
            }
        }

        /// <summary>
        /// Returns a new row whose Tag points back to this transponder, so a selected row can be
        /// mapped to its object.
        /// </summary>
        public override ListViewItem ToListViewItem()
        {
            string sSatelliteName = string.Empty;

            // A transponder not attached to a satellite shows an empty satellite column.
            if (this.ParentSatellite != null)
            {
                sSatelliteName = this.ParentSatellite.Name;
            }

            string sModulation = string.Empty;
            // Example: Modulation 1 reads QPSK under DVB_S or DVB_S2 and QAM16 under DVB_C or
            // DVB_T; a System outside the four members falls to the last branch and shows the raw
            // number.
            if (this.Modulation != -1)
            {
                if (this.System == System_Ti.DVB_S || this.System == System_Ti.DVB_S2)
                {
                    sModulation = ((Transponder_Titan.Modulation_Ti_Sat)this.Modulation).ToString();
                }
                else if (this.System == System_Ti.DVB_C)
                {
                    sModulation = ((Transponder_Titan.Modulation_Ti_Cable)this.Modulation).ToString();
                }
                else if (this.System == System_Ti.DVB_T)
                {
                    sModulation = ((Transponder_Titan.Modulation_Ti_Terrestrial)this.Modulation).ToString();
                }
                else
                {
                    sModulation=this.Modulation.ToString();
                }
            }

            string sFEC = string.Empty;
            // FEC shows enum member names such as FEC_3_4, not the 3/4 labels of FEC_Titan.
            // Example: FEC 4 reads FEC_5_6 under satellite or cable but FEC_7_8 under DVB_T.
            if (this.FEC != -1)
            {
                if (this.System == System_Ti.DVB_S || this.System == System_Ti.DVB_S2)
                {
                    sFEC = ((Transponder_Titan.FEC_Ti_Sat_And_Cable)this.FEC).ToString();
                }
                else if (this.System == System_Ti.DVB_C)
                {
                    sFEC = ((Transponder_Titan.FEC_Ti_Sat_And_Cable)this.FEC).ToString();
                }
                else if (this.System == System_Ti.DVB_T)
                {
                    sFEC = ((Transponder_Titan.FEC_Ti_Terrestrial)this.FEC).ToString();
                }
                else
                {
                    sFEC = this.FEC.ToString();
                }
            }

            string sSystem = string.Empty;
            // A System of -1 counts as unset and leaves the system column empty; any other value,
            // named or not, goes through the enum's ToString.
            if (this.System != (System_Ti)(-1))
            {
                sSystem = this.System.ToString();
            }

            // Column order is satellite, Pol, Frequency, SR, ONID, TID, FEC, modulation, system;
            // UpdateTransponderListViewItem writes the same indices.
            ListViewItem newLVI = new ListViewItem(new string[] {
                sSatelliteName, 
                this.Pol.ToString(), this.Frequency.ToString(), this.SR.ToString(), this.ONID.ToString(), this.TID.ToString(), 
                sFEC, sModulation, sSystem });

            newLVI.Tag = this;

            return newLVI;
        }

        /// <summary>
        /// Recomputes the same strings as ToListViewItem and overwrites subitems 0 to 8 in place,
        /// so the row must already have at least nine subitems, as one built by ToListViewItem
        /// does; the Tag is left unchanged.
        /// </summary>
        public override void UpdateTransponderListViewItem(ListViewItem listViewItem)
        {
            string sSatelliteName = string.Empty;

            if (this.ParentSatellite != null)
            {
                sSatelliteName = this.ParentSatellite.Name;
            }

            string sModulation = string.Empty;
            if (this.Modulation != -1)
            {
                if (this.System == System_Ti.DVB_S || this.System == System_Ti.DVB_S2)
                {
                    sModulation = ((Transponder_Titan.Modulation_Ti_Sat)this.Modulation).ToString();
                }
                else if (this.System == System_Ti.DVB_C)
                {
                    sModulation = ((Transponder_Titan.Modulation_Ti_Cable)this.Modulation).ToString();
                }
                else if (this.System == System_Ti.DVB_T)
                {
                    sModulation = ((Transponder_Titan.Modulation_Ti_Terrestrial)this.Modulation).ToString();
                }
                else
                {
                    sModulation = this.Modulation.ToString();
                }
            }

            string sFEC = string.Empty;
            if (this.FEC != -1)
            {
                if (this.System == System_Ti.DVB_S || this.System == System_Ti.DVB_S2)
                {
                    sFEC = ((Transponder_Titan.FEC_Ti_Sat_And_Cable)this.FEC).ToString();
                }
                else if (this.System == System_Ti.DVB_C)
                {
                    sFEC = ((Transponder_Titan.FEC_Ti_Sat_And_Cable)this.FEC).ToString();
                }
                else if (this.System == System_Ti.DVB_T)
                {
                    sFEC = ((Transponder_Titan.FEC_Ti_Terrestrial)this.FEC).ToString();
                }
                else
                {
                    sFEC = this.FEC.ToString();
                }
            }

            string sSystem = string.Empty;
            if (this.System != (System_Ti)(-1))
            {
                sSystem = this.System.ToString();
            }

            listViewItem.SubItems[0].Text = sSatelliteName;
            listViewItem.SubItems[1].Text = this.Pol.ToString();
            listViewItem.SubItems[2].Text = this.Frequency.ToString();
            listViewItem.SubItems[3].Text = this.SR.ToString();
            listViewItem.SubItems[4].Text = this.ONID.ToString();
            listViewItem.SubItems[5].Text = this.TID.ToString();
            listViewItem.SubItems[6].Text = sFEC;
            listViewItem.SubItems[7].Text = sModulation;
            listViewItem.SubItems[8].Text = sSystem;
        }


    }
}
