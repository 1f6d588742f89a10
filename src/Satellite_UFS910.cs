using System.Windows.Forms;

namespace SatChannelListEditor
{
    /// <summary>
    /// A satellite of the UFS910: its LNB settings (LO1, LO2, band switch frequency) instead of a
    /// band. The band passed to the base class is always empty.
    /// </summary>
    public class Satellite_UFS910 : Satellite
    {
        #region Private members
        private int m_iLO1Frequency;
        private int m_iLO2Frequency;
        private int m_iBandSwitchFrequency;

        /// <summary>
        /// The whole raw sat.dat record as read; null for a satellite that was not read from a
        /// file.
        /// </summary>
        private byte[] m_arrSatelliteBytes = null;
        #endregion

        #region Constructors
        /// <summary>
        /// The DiSEqC position is not kept: no UFS910 file written here has a place for it.
        /// </summary>
        public Satellite_UFS910(int iIndex, string strName, int iLO1Frequency, int iLO2Frequency, int iBandSwitchFrequency,
            int iLongitude, int iDiseqc)
            : base(iIndex, strName, iLongitude, string.Empty)
        {
            m_iLO1Frequency = iLO1Frequency;
            m_iLO2Frequency = iLO2Frequency;
            m_iBandSwitchFrequency = iBandSwitchFrequency;
        }
        #endregion

        #region Properties
        public int LO1Frequency
        {
            get { return m_iLO1Frequency; }
            set { m_iLO1Frequency = value; }
        }

        public int LO2Frequency
        {
            get { return m_iLO2Frequency; }
            set { m_iLO2Frequency = value; }
        }

        public int BandSwitchFrequency
        {
            get { return m_iBandSwitchFrequency; }
            set { m_iBandSwitchFrequency = value; }
        }

        public byte[] SatelliteBytes
        {
            get { return m_arrSatelliteBytes; }
            set { m_arrSatelliteBytes = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Column order is name, LO1, LO2, band switch frequency, as the satellite list shows them
        /// for the UFS910.
        /// </summary>
        public override ListViewItem ToListViewItem()
        {
            ListViewItem listViewItem = new ListViewItem(new string[] {
                this.Name,
                this.LO1Frequency.ToString(),
                this.LO2Frequency.ToString(),
                this.BandSwitchFrequency.ToString()
            });

            // Save a pointer in the Tag member
            listViewItem.Tag = this;

            return listViewItem;
        }

        /// <summary>
        /// Writes sub-items 0 to 3; the row must come from ToListViewItem.
        /// </summary>
        public override void UpdateSatelliteListViewItem(ListViewItem listViewItem)
        {
            listViewItem.SubItems[0].Text = this.Name;
            listViewItem.SubItems[1].Text = this.LO1Frequency.ToString();
            listViewItem.SubItems[2].Text = this.LO2Frequency.ToString();
            listViewItem.SubItems[3].Text = this.BandSwitchFrequency.ToString();
        }
        #endregion
    }
}
