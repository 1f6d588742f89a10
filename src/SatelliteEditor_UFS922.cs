using System.Windows.Forms;

namespace SatChannelListEditor
{
    /// <summary>
    /// This form enables the user to create or change a satellite of the UFS922 receiver
    /// (name, position and band).
    /// </summary>
    public class SatelliteEditor_UFS922 : SatelliteEditor
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteEditor_UFS922"/> class for new satellites.
        /// </summary>
        /// <param name="channelList">The channel list object.</param>
        /// <param name="satellitesListView">The ListView instance.</param>
        public SatelliteEditor_UFS922(ChannelList channelList, ListView satellitesListView)
            : base(channelList, satellitesListView)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteEditor_UFS922"/> class for existing satellites.
        /// </summary>
        public SatelliteEditor_UFS922(ChannelList channelList, Satellite_UFS922 satellite, ListViewItem satelliteItem,
            ListView satellitesListView, ListView transpondersListView, ListView tvListView, ListView radioListView)
            : base(channelList, satellite, satelliteItem, satellitesListView, transpondersListView, tvListView, radioListView)
        {
        }
        #endregion

        protected override Satellite CreateSatellite(int iIndex, string strName, int iLongitude, string strBand)
        {
            return new Satellite_UFS922(iIndex, strName, iLongitude, strBand);
        }
    }
}
