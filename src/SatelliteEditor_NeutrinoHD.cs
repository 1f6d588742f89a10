using System.Windows.Forms;

namespace SatChannelListEditor
{
    /// <summary>
    /// This form enables the user to create or change a satellite of the NeutrinoHD receiver
    /// (Diseqc and Uncommitted are kept as they are).
    /// </summary>
    public class SatelliteEditor_NeutrinoHD : SatelliteEditor
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteEditor_NeutrinoHD"/> class for new satellites.
        /// </summary>
        /// <param name="channelList">The channel list object.</param>
        /// <param name="satellitesListView">The ListView instance.</param>
        public SatelliteEditor_NeutrinoHD(ChannelList channelList, ListView satellitesListView)
            : base(channelList, satellitesListView)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteEditor_NeutrinoHD"/> class for existing satellites.
        /// </summary>
        public SatelliteEditor_NeutrinoHD(ChannelList channelList, Satellite_NeutrinoHD satellite, ListViewItem satelliteItem,
            ListView satellitesListView, ListView transpondersListView, ListView tvListView, ListView radioListView)
            : base(channelList, satellite, satelliteItem, satellitesListView, transpondersListView, tvListView, radioListView)
        {
        }
        #endregion

        /// <summary>
        /// The band is always empty for this receiver, so it is not passed on.
        /// </summary>
        protected override Satellite CreateSatellite(int iIndex, string strName, int iLongitude, string strBand)
        {
            return new Satellite_NeutrinoHD(iIndex, strName, iLongitude);
        }
    }
}
