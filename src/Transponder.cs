/*
 * Models a satellite transponder and its ListView row, with a NeutrinoHD subclass that adds an FEC
 * rate and a polarization enum. A transponder refers to its satellite in two ways: SatelliteIndex,
 * set by the constructor, and ParentSatellite, which stays null until a caller assigns it. Only
 * ParentSatellite feeds the satellite cells of the row. ToListViewItem builds a row tagged with
 * the object, and UpdateTransponderListViewItem rewrites that row's cells by fixed positions, so
 * both methods of each class must list columns in the same order.
 */
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class Transponder
    {
        /// <summary>
        /// Null until assigned after construction; the list view methods then show an empty
        /// satellite name and longitude.
        /// </summary>
        Satellite m_ParentSatellite;

        int m_iSatelliteIndex;
        int m_iFrequency;
        int m_iSR;
        int m_iTID;
        int m_iONID;
        char m_cPolarization;

        /// <summary>
        /// Parameter order is TID then ONID, while the list view rows put ONID before TID.
        /// </summary>
        public Transponder(int iSatelliteIndex, int iFrequency, int iSR, int iTID, int iONID, char cPol)
        {
            SatelliteIndex = iSatelliteIndex;
            Frequency = iFrequency;
            SR = iSR;
            TID = iTID;
            ONID = iONID;
            Pol = cPol;
        }

        public Satellite ParentSatellite
        {
            get
            {
                return m_ParentSatellite;
            }
            set
            {
                m_ParentSatellite = value;
            }
        }
        public int SatelliteIndex
        {
            get
            {
                return m_iSatelliteIndex;
            }
            set
            {
                m_iSatelliteIndex = value;
            }
        }
        public int Frequency
        {
            get
            {
                return m_iFrequency;
            }
            set
            {
                m_iFrequency = value;
            }
        }
        public int SR
        {
            get
            {
                return m_iSR;
            }
            set
            {
                m_iSR = value;
            }
        }
        public int TID
        {
            get
            {
                return m_iTID;
            }
            set
            {
                m_iTID = value;
            }
        }
        public int ONID
        {
            get
            {
                return m_iONID;
            }
            set
            {
                m_iONID = value;
            }
        }
        public char Pol
        {
            get
            {
                return m_cPolarization;
            }
            set
            {
                m_cPolarization = value;
            }
        }

        /// <summary>
        /// Frequency alone, so transponders with equal frequency on different satellites or
        /// polarizations print alike.
        /// </summary>
        public override string ToString()
        {
            return m_iFrequency.ToString();
        }
        /// <summary>
        /// Seven columns in order: satellite name, satellite longitude, Pol, Frequency, SR, ONID,
        /// TID.
        /// </summary>
        public virtual ListViewItem ToListViewItem()
        {
            string strSatelliteName = string.Empty;
            string strSatelliteLongitude = string.Empty;

            if (ParentSatellite != null)
            {
                strSatelliteName = ParentSatellite.Name;

                int iLongitude = ParentSatellite.Longitude;
                strSatelliteLongitude = iLongitude.ToString();
            }

            ListViewItem item = new ListViewItem(new string[] { strSatelliteName, strSatelliteLongitude, Pol.ToString(), Frequency.ToString(), SR.ToString(), ONID.ToString(), TID.ToString() });
            item.Tag = this;

          
            return item;
        }
        /// <summary>
        /// Expects the seven-cell row from ToListViewItem and writes the same values at the same
        /// indices. The satellite cells are recomputed, so assigning ParentSatellite and then
        /// calling this refreshes them.
        /// </summary>
        public virtual void UpdateTransponderListViewItem(ListViewItem listViewItem)
        {
            string strSatelliteName = string.Empty;
            string strSatelliteLongitude = string.Empty;

            if (ParentSatellite != null)
            {
                strSatelliteName = ParentSatellite.Name;

                int iLongitude = ParentSatellite.Longitude;
                strSatelliteLongitude = iLongitude.ToString();
            }

            listViewItem.SubItems[0].Text = strSatelliteName;
            listViewItem.SubItems[1].Text = strSatelliteLongitude;
            listViewItem.SubItems[2].Text = Pol.ToString();
            listViewItem.SubItems[3].Text = Frequency.ToString();
            listViewItem.SubItems[4].Text = SR.ToString();
            listViewItem.SubItems[5].Text = ONID.ToString();
            listViewItem.SubItems[6].Text = TID.ToString();
        }

    }

    /// <summary>
    /// Keeps Polarization as an enum beside the base class's Pol character. The constructor takes
    /// both and never derives one from the other, and the list row shows only Pol.
    /// </summary>
    public class Transponder_NeutrinoHD : Transponder
    {
        public enum Polarization_NHD
        {
            Horizontal = 0,
            Vertical = 1
        }
        /// <summary>
        /// Values 1 to 9 are the rates IsDVBS1 accepts and 10 to 28 those IsDVBS2 accepts.
        /// FEC_NeutrinoHD's switches rely on this set, so a new member needs a case there too.
        /// </summary>
        public enum FEC_NHD
        {
            FEC_1_2 = 1,
            FEC_2_3 = 2,
            FEC_3_4 = 3,
            FEC_5_6 = 4,
            FEC_7_8 = 5,
            FEC_8_9 = 6,
            FEC_3_5 = 7,
            FEC_4_5 = 8,
            FEC_auto = 9,
            FEC_1_2_DVBS2_QPSK = 10,
            FEC_2_3_DVBS2_QPSK = 11,
            FEC_3_4_DVBS2_QPSK = 12,
            FEC_5_6_DVBS2_QPSK = 13,
            FEC_7_8_DVBS2_QPSK = 14,
            FEC_8_9_DVBS2_QPSK = 15,
            FEC_3_5_DVBS2_QPSK = 16,
            FEC_4_5_DVBS2_QPSK = 17,
            FEC_9_10_DVBS2_QPSK = 18,
            FEC_1_2_DVBS2_8PSK = 19,
            FEC_2_3_DVBS2_8PSK = 20,
            FEC_3_4_DVBS2_8PSK = 21,
            FEC_5_6_DVBS2_8PSK = 22,
            FEC_7_8_DVBS2_8PSK = 23,
            FEC_8_9_DVBS2_8PSK = 24,
            FEC_3_5_DVBS2_8PSK = 25,
            FEC_4_5_DVBS2_8PSK = 26,
            FEC_9_10_DVBS2_8PSK = 27,
            FEC_auto_DVBS2 = 28
         }

        FEC_NHD m_FEC;
        Polarization_NHD m_Polarization;

        public Transponder_NeutrinoHD(int iSatelliteIndex, int iFrequency, int iSR, int iTID, int iONID, char cPolarization, Polarization_NHD ePolarization, FEC_NHD eFEC)
            :
            base(iSatelliteIndex, iFrequency, iSR, iTID, iONID, cPolarization)
        {
            m_Polarization = ePolarization;
            m_FEC = eFEC;
        }

        public FEC_NHD FEC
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
        public Polarization_NHD Polarization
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

        /// <summary>
        /// Eight columns and no longitude: satellite name, Pol, Frequency, SR, ONID, TID, FEC text
        /// and system. The system column is DVB_S2 only when IsDVBS2 accepts the FEC, and DVB_S
        /// otherwise, including for values outside the enum.
        /// </summary>
        public override ListViewItem ToListViewItem()
        {
            string strSatelliteName = string.Empty;
            if (ParentSatellite != null)
            {
                strSatelliteName = ParentSatellite.Name;
            }

            string strSystem = string.Empty;
            if (FEC_NeutrinoHD.IsDVBS2(FEC))
            {
                strSystem = "DVB_S2";
            }
            else
            {
                strSystem = "DVB_S";
            }

            ListViewItem item = new ListViewItem(new string[] { strSatelliteName, Pol.ToString(), Frequency.ToString(), SR.ToString(), ONID.ToString(), TID.ToString(), FEC_NeutrinoHD.ToString(FEC), strSystem });
            item.Tag = this;

            return item;
        }
        /// <summary>
        /// Must write the same eight cells in the same order as ToListViewItem above. The FEC text
        /// and system label are recomputed from the current FEC, so changing FEC and calling this
        /// updates both.
        /// </summary>
        public override void UpdateTransponderListViewItem(ListViewItem listViewItem)
        {
            string strSatelliteName = string.Empty;
            if (ParentSatellite != null)
            {
                strSatelliteName = ParentSatellite.Name;
            }

            string strSystem = string.Empty;
            if (FEC_NeutrinoHD.IsDVBS2(FEC))
            {
                strSystem = "DVB_S2";
            }
            else
            {
                strSystem = "DVB_S";
            }

            listViewItem.SubItems[0].Text = strSatelliteName;
            listViewItem.SubItems[1].Text = Pol.ToString();
            listViewItem.SubItems[2].Text = Frequency.ToString();
            listViewItem.SubItems[3].Text = SR.ToString();
            listViewItem.SubItems[4].Text = ONID.ToString();
            listViewItem.SubItems[5].Text = TID.ToString();
            listViewItem.SubItems[6].Text = FEC_NeutrinoHD.ToString(FEC);
            listViewItem.SubItems[7].Text = strSystem;
        }
    }
}
