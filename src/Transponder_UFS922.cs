namespace SatChannelListEditor
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// This class represents a transponder of the UFS922 receiver
	/// </summary>
	public class Transponder_UFS922 : Transponder
	{
		#region Public Enumerators

		#region DVB_Type

		/// <summary>
		/// An enumerator to hold all supported DVB Types
		/// </summary>
		public enum DVB_Type
		{
			/// <summary>
			/// DVB S Type
			/// </summary>
			DVB_S = 0,

			/// <summary>
			/// DVB S2 Type
			/// </summary>
			DVB_S2 = 1
		}

		#endregion

		#endregion

		#region Private Fields

		/// <summary>
		/// Holds the DVB Type, which is DVB S or DVB S2
		/// </summary>
		private DVB_Type m_DVBType;

		/// <summary>
		/// Holds the value of the FEC
		/// </summary>
		private FEC_UFS922 m_FEC;

		/// <summary>
		/// Holds the value of the NID
		/// </summary>
		private int m_iNID;

		#endregion

		#region Constructors

		/// <summary>
		/// This constructor initializes the transponder object
		/// </summary>
		/// <param name="iSatelliteIndex">The index of the transponder</param>
		/// <param name="iFrequency">The frequency of the transponder</param>
		/// <param name="iSR">The SR of the transponder</param>
		/// <param name="iTID">The TID of the transponder</param>
		/// <param name="iNID">The NID of the transponder</param>
		/// <param name="iONID">The ONID of the transponder</param>
		/// <param name="cPol">The polarization of the transponder</param>
		/// <param name="fec">The FEC of the transponder</param>
		/// <param name="dvbtype">The DVB Type of the transponder</param>
		public Transponder_UFS922(int iSatelliteIndex, int iFrequency, int iSR, int iTID, int iNID, int iONID, char cPol, FEC_UFS922 fec, DVB_Type dvbtype)
			: base(iSatelliteIndex, iFrequency, iSR, iTID, iONID, cPol)
		{
			// NID is kept here rather than passed to the base constructor, so only this format's
			// transponders carry it.
			m_FEC = fec;
			m_DVBType = dvbtype;
			m_iNID = iNID;
		}

		#endregion

		#region Properties

		/// <summary>
		/// This property gets/sets the DVB Type
		/// </summary>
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

		/// <summary>
		/// This property gets/sets the FEC
		/// </summary>
		public FEC_UFS922 FEC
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

		/// <summary>
		/// This property gets/sets the NID
		/// </summary>
		public int NID
		{
			get
			{
				return m_iNID;
			}
			set
			{
				m_iNID = value;
			}
		}

		#endregion

		#region public methods

		#region ToListViewItem

		/// <summary>
		/// This method converts the transponder object to a list view item
		/// </summary>
		/// <returns>a Transponder ListView item</returns>
		public override ListViewItem ToListViewItem()
		{
			string strSatelliteName = string.Empty;
			string strSatellitePlanePosition = string.Empty;

			// A transponder without a parent satellite still gets a row; the satellite name and
			// position columns are then left empty.
			if (ParentSatellite != null)
			{
				strSatelliteName = ParentSatellite.Name;
				strSatellitePlanePosition = ParentSatellite.Longitude.ToString();
			}

			// The column order here must match the subitem indexes used in
			// UpdateTransponderListViewItem, 0 to 8, or an update would write values into the
			// wrong columns.
			ListViewItem listViewItemTransponder = new ListViewItem(new string[] { strSatelliteName, strSatellitePlanePosition, Pol.ToString(), Frequency.ToString(), SR.ToString(), ONID.ToString(), NID.ToString(), TID.ToString(), FEC.ToString() });
			// The Tag holds the transponder itself so later code can get back from a row to its
			// object.
			listViewItemTransponder.Tag = this;

			return listViewItemTransponder;
		}

		#endregion

		#region UpdateTransponderListViewItem

		/// <summary>
		/// This method updates the transponder ListView item
		/// </summary>
		/// <param name="listViewItem">The Transponder ListView item</param>
		public override void UpdateTransponderListViewItem(ListViewItem listViewItem)
		{
			string strSatelliteName = string.Empty;
			string strSatellitePlanePosition = string.Empty;

			if (ParentSatellite != null)
			{
				strSatelliteName = ParentSatellite.Name;
				strSatellitePlanePosition = ParentSatellite.Longitude.ToString();
			}

			// The item must already have at least nine subitems, as one built by ToListViewItem
			// has; a shorter item makes these index accesses throw.
			listViewItem.SubItems[0].Text = strSatelliteName;
			listViewItem.SubItems[1].Text = strSatellitePlanePosition;
			listViewItem.SubItems[2].Text = Pol.ToString();
			listViewItem.SubItems[3].Text = Frequency.ToString();
			listViewItem.SubItems[4].Text = SR.ToString();
			listViewItem.SubItems[5].Text = ONID.ToString();
			listViewItem.SubItems[6].Text = NID.ToString();
			listViewItem.SubItems[7].Text = TID.ToString();
			listViewItem.SubItems[8].Text = FEC.ToString();
		}

		#endregion

		#endregion
	}
}
