/*
 * Holds one receiver's channel data in separate lists for satellites, transponders, TV and radio
 * channels and TV and radio favorites, and each property returns the live list for callers to fill
 * and edit in place. Two lookups find a stored transponder or satellite matching a channel's
 * parents by field equality, choosing which fields to compare by the receiver-specific runtime
 * type. The sort and reindex helpers order channels by Index or transponders by Frequency and
 * renumber channels 1..n; reindexing keeps whatever order the list has, so sort first to keep
 * index order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SatChannelListEditor
{
    public class ChannelList
    {
        private List<Satellite> m_Satellites;
		private List<Transponder> m_Transponders;

        private List<Channel> m_TVChannels;
        private List<Channel> m_RadioChannels;

        private List<Favorite> m_TVFavorites;
        private List<Favorite> m_RadioFavorites;

		public ChannelList()
		{
            m_Satellites = new List<Satellite>();
            m_Transponders = new List<Transponder>();

            m_TVChannels = new List<Channel>();
            m_RadioChannels = new List<Channel>();

			m_TVFavorites = new List<Favorite>();
			m_RadioFavorites = new List<Favorite>();
		}

        public List<Satellite> Satellites
        {
            get { return m_Satellites; }
        }

		public List<Transponder> Transponders
		{
			get { return m_Transponders; }
		}

        public List<Channel> TVChannels
        {
            get { return m_TVChannels; }
        }

        public List<Channel> RadioChannels
        {
            get { return m_RadioChannels; }
        }

		public List<Favorite> TVFavorites
		{
			get { return m_TVFavorites; }
		}

		public List<Favorite> RadioFavorites
		{
			get { return m_RadioFavorites; }
		}

        /// <summary>
        /// Returns the first stored transponder whose parameters and satellite match the channel's
        /// parent transponder, or false with transp null; a channel with no parent transponder or
        /// satellite never matches.
        /// </summary>
        public bool DoesContainTranponderAndSatellite(Channel chan, out Transponder transp)
        {
            transp = null;

            if ((chan.ParentTransponder == null) || (chan.ParentTransponder.ParentSatellite == null))
                return false;

            // Each branch below iterates with a typed loop variable, which casts every element, so
            // m_Transponders must hold only the transponder type matching the channel's type or
            // the loop throws InvalidCastException.
            if (chan is Channel_Titan)
            {
                foreach (Transponder_Titan t in m_Transponders)
                {
                    // Stored transponders without a satellite are skipped because the comparison
                    // reads the satellite's fields.
                    if (t.ParentSatellite == null)
                        continue;

                    if ((chan.ParentTransponder.Frequency == t.Frequency) &&
                        (chan.ParentTransponder.SR == t.SR) &&
                        (chan.ParentTransponder.ONID == t.ONID) &&
                        (chan.ParentTransponder.TID == t.TID) &&
                        (chan.ParentTransponder.Pol == t.Pol) &&
                        (((Transponder_Titan)chan.ParentTransponder).Polarization == t.Polarization) &&
                        (((Transponder_Titan)chan.ParentTransponder).FEC == t.FEC) &&
                        (((Transponder_Titan)chan.ParentTransponder).Inversion == t.Inversion) &&
                        (((Transponder_Titan)chan.ParentTransponder).System == t.System) &&
                        (chan.ParentTransponder.ParentSatellite.Longitude == t.ParentSatellite.Longitude) &&
                        (chan.ParentTransponder.ParentSatellite.Band == t.ParentSatellite.Band))
                    {
                        transp = t;

                        return true;
                    }
                }
            }
            else if (chan is Channel_Enigma2)
            {
                foreach (Transponder_Enigma2 t in m_Transponders)
                {
                    if (t.ParentSatellite == null)
                        continue;

                    if ((chan.ParentTransponder.Frequency == t.Frequency) &&
                        (chan.ParentTransponder.SR == t.SR) &&
                        (chan.ParentTransponder.ONID == t.ONID) &&
                        (chan.ParentTransponder.TID == t.TID) &&
                        (chan.ParentTransponder.Pol == t.Pol) &&
                        (((Transponder_Enigma2)chan.ParentTransponder).Polarization == t.Polarization) &&
                        (((Transponder_Enigma2)chan.ParentTransponder).FEC == t.FEC) &&
                        (((Transponder_Enigma2)chan.ParentTransponder).Inversion == t.Inversion) &&
                        (((Transponder_Enigma2)chan.ParentTransponder).System == t.System) &&
                        (chan.ParentTransponder.ParentSatellite.Longitude == t.ParentSatellite.Longitude) &&
                        (chan.ParentTransponder.ParentSatellite.Band == t.ParentSatellite.Band))
                    {
                        transp = t;

                        return true;
                    }
                }
            }
            else if (chan is Channel_UFS910)
            {
                foreach (Transponder_UFS910 t in m_Transponders)
                {
                    if (t.ParentSatellite == null)
                        continue;

                    // This receiver type identifies satellites by Name rather than longitude and
                    // band, and compares FEC through its FEC_Enum value.
                    if ((chan.ParentTransponder.Frequency == t.Frequency) &&
                        (chan.ParentTransponder.SR == t.SR) &&
                        (chan.ParentTransponder.ONID == t.ONID) &&
                        (chan.ParentTransponder.TID == t.TID) &&
                        (chan.ParentTransponder.Pol == t.Pol) &&
                        (((Transponder_UFS910)chan.ParentTransponder).FEC.FEC_Enum == t.FEC.FEC_Enum) &&
                        (((Transponder_UFS910)chan.ParentTransponder).DVBType == t.DVBType) &&
                        (chan.ParentTransponder.ParentSatellite.Name == t.ParentSatellite.Name))
                    {
                        transp = t;

                        return true;
                    }
                }
            }
            else if (chan is Channel_UFS922)
            {
                foreach (Transponder_UFS922 t in m_Transponders)
                {
                    if (t.ParentSatellite == null)
                        continue;

                    // Compared to the general rule, this receiver type also requires equal NID,
                    // DVB type and FEC.
                    if ((chan.ParentTransponder.Frequency == t.Frequency) &&
                        (chan.ParentTransponder.SR == t.SR) &&
                        (chan.ParentTransponder.ONID == t.ONID) &&
                        (chan.ParentTransponder.TID == t.TID) &&
                        (chan.ParentTransponder.Pol == t.Pol) &&
                        (((Transponder_UFS922)chan.ParentTransponder).NID == t.NID) &&
                        (((Transponder_UFS922)chan.ParentTransponder).DVBType == t.DVBType) &&
                        (((Transponder_UFS922)chan.ParentTransponder).FEC.FEC_Enum == t.FEC.FEC_Enum) &&
                        (chan.ParentTransponder.ParentSatellite.Longitude == t.ParentSatellite.Longitude) &&
                        (chan.ParentTransponder.ParentSatellite.Band == t.ParentSatellite.Band))
                    {
                        transp = t;

                        return true;
                    }
                }
            }
            else // General algorithm
            {
                // Fallback for other channel types: only the five shared transponder fields plus
                // satellite longitude and band must match.
                foreach (Transponder t in m_Transponders)
                {
                    if (t.ParentSatellite == null)
                        continue;

                    if ((chan.ParentTransponder.Frequency == t.Frequency) &&
                        (chan.ParentTransponder.SR == t.SR) &&
                        (chan.ParentTransponder.ONID == t.ONID) &&
                        (chan.ParentTransponder.TID == t.TID) &&
                        (chan.ParentTransponder.Pol == t.Pol) &&
                        (chan.ParentTransponder.ParentSatellite.Longitude == t.ParentSatellite.Longitude) &&
                        (chan.ParentTransponder.ParentSatellite.Band == t.ParentSatellite.Band))
                    {
                        transp = t;

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first stored satellite matching the channel's satellite, or false with sat
        /// null; the channel's ParentTransponder and its ParentSatellite are dereferenced without a
        /// null check, so callers must make sure both are set.
        /// </summary>
        public bool DoesContainSatellite(Channel chan, out Satellite sat)
        {
            sat = null;

            foreach (Satellite s in m_Satellites)
            {
                // The matching rule is chosen per stored satellite: UFS910 satellites match by
                // Name, all others by Longitude plus Band.
                Satellite_UFS910 uTest = s as Satellite_UFS910;

                if (uTest != null)
                {
                    if (chan.ParentTransponder.ParentSatellite.Name == s.Name)
                    {
                        sat = s;
                        return true;
                    }
                }
                else
                {
                    if ((chan.ParentTransponder.ParentSatellite.Longitude == s.Longitude) &&
                        (chan.ParentTransponder.ParentSatellite.Band == s.Band))
                    {
                        sat = s;
                        return true;
                    }
                }
            }

            return false;
        }

		/// <summary>
		/// List.Sort is not stable, so channels sharing an Index may end up in any order relative
		/// to each other.
		/// </summary>
		public void SortChannelsByIndex()
		{
			ChannelComparer cc = new ChannelComparer();

			this.m_TVChannels.Sort(cc);
			this.m_RadioChannels.Sort(cc);
		}

        /// <summary>
        /// Renumbers from 1 in current list order, ignoring old values; e.g. channels with Index 5,
        /// 9, 12 become 1, 2, 3. An empty list is left unchanged.
        /// </summary>
        public void ReIndexTVChannels()
        {
            for (int i = 1; i <= this.m_TVChannels.Count; i++)
                this.m_TVChannels[i - 1].Index = i;
        }

        /// <summary>
        /// Same 1-based renumbering as for TV channels, applied to the radio list.
        /// </summary>
        public void ReIndexRadioChannels()
        {
            for (int i = 1; i <= this.m_RadioChannels.Count; i++)
                this.m_RadioChannels[i - 1].Index = i;
        }

        /// <summary>
        /// Orders ascending by Frequency; transponders with equal frequency compare as equal and
        /// may swap places.
        /// </summary>
        public void SortTranspondersByFrequency()
        {
            TransponderComparer tc = new TransponderComparer();

            this.m_Transponders.Sort(tc);
        }
    }

	/// <summary>
	/// Ascending by Index; both arguments must be non-null since Index is read directly.
	/// </summary>
	public class ChannelComparer : IComparer<Channel>
	{
		public int Compare(Channel a, Channel b)
		{
			if (a.Index > b.Index)
			{
				return 1;
			}
			if (a.Index < b.Index)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}
	}

    /// <summary>
    /// Ascending by Frequency, returning 0 on a tie so other transponder fields play no part in the
    /// order.
    /// </summary>
    public class TransponderComparer : IComparer<Transponder>
    {
        public int Compare(Transponder a, Transponder b)
        {
            if (a.Frequency > b.Frequency)
            {
                return 1;
            }
            if (a.Frequency < b.Frequency)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

	/// <summary>
	/// Gives the same ascending Index order as ChannelComparer, using int.CompareTo instead of
	/// explicit branches.
	/// </summary>
	class FavoriteChannelComparer : IComparer<Channel>
	{
		public int Compare(Channel x, Channel y)
		{
			return x.Index.CompareTo(y.Index);
		}
	}
}
