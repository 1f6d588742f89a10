namespace SatChannelListEditor
{
	using System.Collections.Generic;
	using System.Xml;

	/// <summary>
	/// This class represents a satellite of the UFS922 receiver
	/// </summary>
	public class Satellite_UFS922 : Satellite
	{
		#region Private Fields

		/// <summary>
		/// Holds a list of satellite xml nodes
		/// </summary>
		private static List<XmlNode> m_listSatelliteConfigUFS922 = new List<XmlNode>();

		#endregion

		#region Constructors

		/// <summary>
		/// This constructor initializes the Satellite object
		/// </summary>
		/// <param name="iIndex">The satellite index</param>
		/// <param name="strName">The satellite name</param>
		/// <param name="iLongitude">The longitude</param>
		/// <param name="strBand">The band (band 1/band 2/band 3/band 4)</param>
		public Satellite_UFS922(int iIndex, string strName, int iLongitude, string strBand)
			: base(iIndex, strName, iLongitude, strBand)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// This property gets the satellite's XML nodes
		/// </summary>
		public static List<XmlNode> SatelliteConfigUFS922
		{
			// The list is static, so every Satellite_UFS922 and every caller share one list, and
			// changes made through this property are seen by all of them.
			get { return Satellite_UFS922.m_listSatelliteConfigUFS922; }
		}

		#endregion
	}
}
