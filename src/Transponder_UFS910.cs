/*
 * Models one UFS910 transponder: the shared base fields plus a DVB_Type, a wrapped FEC_UFS910 rate
 * and an optional raw byte array. ToListViewItem builds a seven-column row tagged with the
 * transponder, and UpdateTransponderListViewItem rewrites those seven cells in the same order, so
 * the two must change together.
 */
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class Transponder_UFS910 : Transponder
    {
        /// <summary>
        /// Numbered 64 and 65, just below the FECEnum range, which starts at 66.
        /// </summary>
        public enum DVB_Type
        {
            DVB_S = 64,
            DVB_S2 = 65
        }

        #region Member variables

        /// <summary>
        /// The constructor does not set it, so it stays null until the TransponderBytes setter
        /// assigns it; the property stores and returns the same array reference.
        /// </summary>
        private byte[]          m_arrTransponderBytes;
        private DVB_Type        m_DVBType;
        private FEC_UFS910 m_FEC;

        #endregion


        #region Constructors

        public Transponder_UFS910(
            int iSatelliteIndex, int iFrequency, int iSR, int iTID, int iONID, 
            char cPol, FEC_UFS910 fec, DVB_Type dvbtype)
            : base(iSatelliteIndex, iFrequency, iSR, iTID, iONID, cPol)
        {
            m_FEC = fec;
            m_DVBType = dvbtype;
        }

        #endregion


        #region Properties

        public byte[] TransponderBytes
        {
            get
            {
                return m_arrTransponderBytes;
            }
            set
            {
                m_arrTransponderBytes = value;
            }
        }

        public DVB_Type DVBType
        {
            get
            {
                return m_DVBType;
            }
            set
            {
                m_DVBType = value;
            }
        }

        public FEC_UFS910 FEC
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
        #endregion


        #region Methods

        /// <summary>
        /// The satellite name gets its longitude appended after a space unless the longitude is 0;
        /// a satellite "Sat" with longitude 130 shows as "Sat 130", and with no parent the cell is
        /// blank. The last cell uses FEC_UFS910.ToString, so FEC must not be null.
        /// </summary>
        public override ListViewItem ToListViewItem()
        {
            string strSatName = string.Empty;
            if (ParentSatellite != null)
            {
                strSatName = ParentSatellite.Name;

                if (ParentSatellite.Longitude != 0)
                {
                    strSatName += " " + ParentSatellite.Longitude;
                }
            }

            ListViewItem item = new ListViewItem(new string[] {
                strSatName, 
                Pol.ToString(),
                Frequency.ToString(),
                SR.ToString(),
                ONID.ToString(),
                TID.ToString(),
                FEC.ToString()
            });
            item.Tag = this;

            return item;
        }

        /// <summary>
        /// Expects an item with at least seven subitems, as ToListViewItem makes. It recomputes the
        /// name the same way and leaves Tag unchanged.
        /// </summary>
        public override void UpdateTransponderListViewItem(ListViewItem listViewItem)
        {
            string strSatName = string.Empty;
            if (ParentSatellite != null)
            {
                strSatName = ParentSatellite.Name;

                if (ParentSatellite.Longitude != 0)
                {
                    strSatName += " " + ParentSatellite.Longitude;
                }
            }

            listViewItem.SubItems[0].Text = strSatName;
            listViewItem.SubItems[1].Text = Pol.ToString();
            listViewItem.SubItems[2].Text = Frequency.ToString();
            listViewItem.SubItems[3].Text = SR.ToString();
            listViewItem.SubItems[4].Text = ONID.ToString();
            listViewItem.SubItems[5].Text = TID.ToString();
            listViewItem.SubItems[6].Text = FEC.ToString();
        }
        #endregion
    }
}
