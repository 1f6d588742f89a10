/*
 * Holds satellite records for the channel list editor and turns each one into a row of a Windows
 * Forms ListView, with a NeutrinoHD subclass that drops the band column and adds DiSEqC settings.
 * ToListViewItem creates a row and stores the satellite in its Tag. UpdateSatelliteListViewItem
 * later rewrites that row's cells in place after an edit, so within each class both methods must
 * agree on column order.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SatChannelListEditor
{
    public class Satellite
    {
        /// <summary>
        /// Static, so a single list is shared by every Satellite in the program and reached through
        /// SatelliteConfigUFS822.
        /// </summary>
        static List<string> m_listSatelliteConfig = new List<string>();

        int m_iIndex;
        string m_strName;
        int m_iLongitude;

        string m_strBand;

        public Satellite(int iIndex, string strName, int iLongitude, string strBand)
        {
            Index = iIndex;
            Name = strName;
            Longitude = iLongitude;
            Band = strBand;
        }

        public int Index
        {
            get
            {
                return m_iIndex;
            }
            set
            {
                m_iIndex = value;
            }
        }
        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }
        public int Longitude
        {
            get
            {
                return m_iLongitude;
            }
            set
            {
                m_iLongitude = value;
            }
        }
        public string Band
        {
            get
            {
                return m_strBand;
            }
            set
            {
                m_strBand = value;
            }
        }
        public static List<String> SatelliteConfigUFS822
        {
            get
            {
                return m_listSatelliteConfig;
            }
        }

        /// <summary>
        /// Columns are name, longitude and band. Tag points back to this object so a selected row
        /// can be mapped to its satellite.
        /// </summary>
        public virtual ListViewItem ToListViewItem()
        {
            ListViewItem item = new ListViewItem(new String[] { Name, Longitude.ToString(), Band });
            item.Tag = this;

          

            return item;
        }
        /// <summary>
        /// Expects a row with at least three sub-items, as built by ToListViewItem. It overwrites
        /// only the texts and leaves Tag as it is.
        /// </summary>
        public virtual void UpdateSatelliteListViewItem(ListViewItem listViewItem)
        {
            listViewItem.SubItems[0].Text = Name;
            listViewItem.SubItems[1].Text = Longitude.ToString();
            listViewItem.SubItems[2].Text = Band;
        }

        /// <summary>
        /// Longitude 0 is treated as no longitude: a satellite named "Astra" with longitude 192
        /// gives "Astra 192", and with 0 just "Astra".
        /// </summary>
        public override string ToString()
        {
            if (m_iLongitude != 0)
            {
                return m_strName + " " + m_iLongitude.ToString();
            }
            return m_strName;
        }
    }
    /// <summary>
    /// Band is always empty here. The shorter constructor leaves Diseqc and Uncommitted at -1.
    /// </summary>
    public class Satellite_NeutrinoHD : Satellite
    {
        int m_iDiseqc = -1;
        int m_iUncommited = -1;

        public Satellite_NeutrinoHD(int iIndex, string strName, int iLongitude)
           :
           base(iIndex, strName, iLongitude, string.Empty)
        {
            m_iDiseqc = -1;
            m_iUncommited = -1;
        }
        public Satellite_NeutrinoHD(int iIndex, string strName, int iLongitude, int iDiseqc, int iUncommited)
            :
            base(iIndex, strName, iLongitude, string.Empty)
        {
            m_iDiseqc = iDiseqc;
            m_iUncommited = iUncommited;
        }

        public int Diseqc
        {
            get
            {
                return m_iDiseqc;
            }
            set
            {
                m_iDiseqc = value;
            }
        }
        public int Uncommitted
        {
            get
            {
                return m_iUncommited;
            }
            set
            {
                m_iUncommited = value;
            }
        }

        /// <summary>
        /// Name only, whatever the longitude.
        /// </summary>
        public override string ToString()
        {
            
            return Name;
        }
        /// <summary>
        /// Two columns, name and longitude, matching the two cells the update method below
        /// rewrites.
        /// </summary>
        public override ListViewItem ToListViewItem()
        {
            ListViewItem item = new ListViewItem(new String[] { Name, Longitude.ToString() });
            item.Tag = this;



            return item;
        }
        public override void UpdateSatelliteListViewItem(ListViewItem listViewItem)
        {
            listViewItem.SubItems[0].Text = Name;
            listViewItem.SubItems[1].Text = Longitude.ToString();
        }
    }
}
