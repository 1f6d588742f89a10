/*
 * Extends Satellite with a front-end type and shows each satellite as a three-column list view row
 * of name, longitude and that type. The row's Tag points back to the object, and the update method
 * rewrites the same three columns in place.
 */
using System.Windows.Forms;

namespace SatChannelListEditor
{
	#region enums

	#endregion enums

	#region classes

	#region Satellite_Titan
	public class Satellite_Titan : Satellite
	{
		#region enums
		public enum FeType_Ti
		{
			/// <summary>
			/// Cable and Terrestrial follow as 1 and 2.
			/// </summary>
			Satellite = 0,
			Cable,
			Terrestrial
		};
		#endregion enums

		#region variables
		private FeType_Ti m_eFeType;
		#endregion variables
		 
		#region constructors
		/// <summary>
		/// The fourth base argument is always empty here.
		/// </summary>
		public Satellite_Titan(int iIndex, string strName, int iLongitude, FeType_Ti eFeType) : 
											base(iIndex, strName, iLongitude, string.Empty)
		{
			m_eFeType = eFeType;
		}
		#endregion constructors

		#region public methods
		public override ListViewItem ToListViewItem()
		{
			ListViewItem listViewItem = new ListViewItem(new string[] { Name, Longitude.ToString(), FeType.ToString() });
			// Lets a selected row lead back to its satellite.
			listViewItem.Tag = this;
			return listViewItem;
		}

		public override void UpdateSatelliteListViewItem(ListViewItem listViewItem)
		{
			// Expects at least three subitems, as ToListViewItem builds; fewer would throw.
			listViewItem.SubItems[0].Text = Name;
			listViewItem.SubItems[1].Text = Longitude.ToString();
			listViewItem.SubItems[2].Text = FeType.ToString();
		}
		#endregion public methods

		#region properties
		public FeType_Ti FeType
		{
			get
			{
				return m_eFeType;
			}
			set
			{
				m_eFeType = value;
			}
		}
		#endregion properties
	}
	#endregion Satellite_Titan

	#endregion classes
}
