/*
 * Extends the generic satellite with a set of scan flags and shows each flag in its own column,
 * "X" when set and "-" when not. ToListViewItem builds a six-column item tagged with the
 * satellite. UpdateSatelliteListViewItem rewrites the same six columns, in the same order, on an
 * existing item, so the two must change together. The band passed to the base is always empty.
 */
using System;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class Satellite_Enigma2 : Satellite
    {
        #region Enums
        /// <summary>
        /// Values combine bitwise; for example, 0x5 is NetworkScan together with UseNIT.
        /// </summary>
        [FlagsAttribute()]
        public enum Flags_E2
        {
            /// <summary>
            /// Zero means no flag is set, so all four flag columns show "-".
            /// </summary>
            Default = 0x0,
            NetworkScan = 0x1,
            UseBAT = 0x2,
            UseNIT = 0x4,
            SkipNITsOfKnownNetworks = 0x8,
        };
        #endregion

        #region Private members
        //
        // Satellite
        //
        private Flags_E2 m_eFlags;
        #endregion

        #region Constructors
        /// <summary>
        /// Only the index, name and longitude reach the base; the flags are stored exactly as
        /// given.
        /// </summary>
        public Satellite_Enigma2(int iIndex, string strName, int iLongitude, Flags_E2 eFlags)
            : base(iIndex, strName, iLongitude, string.Empty)
        {
            // Satellite
            m_eFlags = eFlags;
        }
        #endregion

        #region Properties
        public Flags_E2 Flags
        {
            get { return m_eFlags; }
            set { m_eFlags = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Convert the object to a readable text (this text is used by ComboBox control).
        /// </summary>
        /// <returns>Current satellite name.</returns>
        public override string ToString()
        {
            // Only the name is returned, so two satellites with the same name look identical in a
            // combo box.
            return Name;
        }

        /// <summary>
        /// Converts the object to a ListViewItem object.
        /// </summary>
        /// <returns>Newly generated ListViewItem object.</returns>
        public override ListViewItem ToListViewItem()
        {
            // Prepare columns
            string strFlagNetworkScan = string.Empty;
            // Masks a single bit; for example, Flags 0x6 gives 0x6 & 0x1 = 0, shown as "-", while
            // 0x6 & 0x2 = 0x2, shown as "X".
            if ((Flags & Flags_E2.NetworkScan) == Flags_E2.NetworkScan)
            {
                strFlagNetworkScan = "X";
            }
            else
            {
                strFlagNetworkScan = "-";
            }

            string strFlagBAT = string.Empty;
            if ((Flags & Flags_E2.UseBAT) == Flags_E2.UseBAT)
            {
                strFlagBAT = "X";
            }
            else
            {
                strFlagBAT = "-";
            }

            string strFlagNIT = string.Empty;
            if ((Flags & Flags_E2.UseNIT) == Flags_E2.UseNIT)
            {
                strFlagNIT = "X";
            }
            else
            {
                strFlagNIT = "-";
            }

            string strFlagSkipKnown = string.Empty;
            if ((Flags & Flags_E2.SkipNITsOfKnownNetworks) == Flags_E2.SkipNITsOfKnownNetworks)
            {
                strFlagSkipKnown = "X";
            }
            else
            {
                strFlagSkipKnown = "-";
            }


            // Create the ListViewItem object.
            ListViewItem listViewItem = new ListViewItem(new string[] {
                this.Name,
                this.Longitude.ToString(),
                strFlagNetworkScan,
                strFlagBAT,
                strFlagNIT,
                strFlagSkipKnown
            });

            // Save a pointer in the Tag member
            listViewItem.Tag = this;

            // Tag holds this object, so code that has only the item can get back to the satellite.
            return listViewItem;
        }

        /// <summary>
        /// Updates all column texts of the obejct's ListViewItem.
        /// </summary>
        /// <param name="listViewItem">The ListViewItem object to update.</param>
        public override void UpdateSatelliteListViewItem(ListViewItem listViewItem)
        {
            // Prepare columns
            string strFlagNetworkScan = string.Empty;
            if ((Flags & Flags_E2.NetworkScan) == Flags_E2.NetworkScan)
            {
                strFlagNetworkScan = "X";
            }
            else
            {
                strFlagNetworkScan = "-";
            }

            string strFlagBAT = string.Empty;
            if ((Flags & Flags_E2.UseBAT) == Flags_E2.UseBAT)
            {
                strFlagBAT = "X";
            }
            else
            {
                strFlagBAT = "-";
            }

            string strFlagNIT = string.Empty;
            if ((Flags & Flags_E2.UseNIT) == Flags_E2.UseNIT)
            {
                strFlagNIT = "X";
            }
            else
            {
                strFlagNIT = "-";
            }

            string strFlagSkipKnown = string.Empty;
            if ((Flags & Flags_E2.SkipNITsOfKnownNetworks) == Flags_E2.SkipNITsOfKnownNetworks)
            {
                strFlagSkipKnown = "X";
            }
            else
            {
                strFlagSkipKnown = "-";
            }


            // Update ListViewItem
            listViewItem.SubItems[0].Text = this.Name;
            // Indices 0 to 5 assume the item already has the six sub-items ToListViewItem creates;
            // an item with fewer throws ArgumentOutOfRangeException.
            listViewItem.SubItems[1].Text = this.Longitude.ToString();
            listViewItem.SubItems[2].Text = strFlagNetworkScan;
            listViewItem.SubItems[3].Text = strFlagBAT;
            listViewItem.SubItems[4].Text = strFlagNIT;
            listViewItem.SubItems[5].Text = strFlagSkipKnown;
        }

        #endregion
    }
}
