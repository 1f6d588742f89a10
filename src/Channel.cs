/*
 * Holds one satellite service's tuning and stream values and mirrors them into a WinForms
 * ListViewItem that the channel owns. ToListViewItem builds that row once and stores it, and
 * UpdateChannelListViewItem rewrites the same row in place, so it needs ToListViewItem to have run
 * first. Both end in SetColor, which picks the row background from the channel's parent links and
 * the favorite lists. The static helpers pick the TV or radio lists of a Configuration and refresh
 * many rows between BeginUpdate and EndUpdate, or map numeric service types to a ChannelType or a
 * label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SatChannelListEditor
{
    /// <summary>
    /// Base channel record; Channel_Enigma2 and Channel_Titan reuse its fields and SetColor but lay
    /// out their own list rows.
    /// </summary>
    public class Channel
    {
        /// <summary>
        /// Set by whoever owns the channel; SetColor paints the row red while this or its
        /// ParentSatellite is null, and Copy hands the same reference to the copy.
        /// </summary>
        private Transponder m_ParentTransponder;
        private int m_iIndex;
        private string m_strName;
        private ChannelType m_eType;
        private string m_strSatellite;
        private int m_iPosition;
        private string m_strProvider;
        private char m_cPolarization;
        private string m_strCrypt;
        private bool m_bLock;
        private bool m_bSkip;
        private int m_iFrequency;
        private int m_iSR;
        private int m_iSID;
        private int m_iONID;
        private int m_iTID;
        private int m_iVPID;
        private int m_iAPID;
        private int m_iPPID;


        /// <summary>
        /// Created by ToListViewItem and reused by every later update, so ToListViewItem must run
        /// before UpdateChannelListViewItem on any channel.
        /// </summary>
        protected System.Windows.Forms.ListViewItem m_ListViewItem;


        /// <summary>
        /// Routes every argument through its property setter; no handler can be attached yet, so
        /// the Name setter raises nothing visible here.
        /// </summary>
        public Channel(
            int       iIndex, 
            string    strName, 
            ChannelType eType,
            string    strSatellite, 
            int       iPosition, 
            string    strProvider,
            char      cPolarization,
            string    strCrypt,
            bool      bLock,
            bool      bSkip,
            int       iFrequency, 
            int       iSR,
            int       iSID, 
            int       iONID, 
            int       iTID,
            int       iVPID, 
            int       iAPID, 
            int       iPPID)
        {
            Index          = iIndex;
            Name           = strName;
            Type           = eType;
            Satellite      = strSatellite;
            Position       = iPosition; 
            Provider       = strProvider;
            Polarization   = cPolarization;
            Crypt          = strCrypt;
            Lock           = bLock;
            Skip           = bSkip;
            Frequency      = iFrequency;
            SR             = iSR;
            SID            = iSID; 
            ONID           = iONID;
            TID            = iTID; 
            VPID           = iVPID; 
            APID           = iAPID;
            PPID           = iPPID;
        }

        /// <summary>
        /// Raised by the Name and DisplayName setters only when the stored name really changes,
        /// with the channel as sender.
        /// </summary>
        public event EventHandler ChannelNameChanged;
        private void OnChannelNameChanged(EventArgs e)
        {
            if (this.ChannelNameChanged != null)
                this.ChannelNameChanged(this, e);
        }

        public Transponder ParentTransponder
        {
            get { return m_ParentTransponder; }
            set { m_ParentTransponder = value; }
        }
        public int Index { get { return m_iIndex; } set { m_iIndex = value; } }
        public virtual string DisplayIndex
        {
            get { return m_iIndex.ToString(); }
        }

        /// <summary>
        /// Compares old and new with string inequality, which compares by value, so assigning "ARD"
        /// over "ARD" raises no event.
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set { 
                string strName = m_strName;
                m_strName        = value;
                if (strName != m_strName)
                    OnChannelNameChanged(new EventArgs());
            }
        }
        /// <summary>
        /// In the base class this reads and writes the same field as Name and raises the same
        /// event; Channel_Enigma2 overrides it with a separate field.
        /// </summary>
        public virtual string DisplayName 
        {
            get { return m_strName; }
            set { 
                string strName = m_strName;
                m_strName        = value;
                if (strName != m_strName)
                    OnChannelNameChanged(new EventArgs());
            }
        }  
        public ChannelType Type { get { return m_eType; } set { m_eType = value; } }
        public string Satellite { get { return m_strSatellite; } set { m_strSatellite = value; } }
        public int Position { get { return m_iPosition; } set { m_iPosition = value; } }
        public string Provider { get { return m_strProvider; } set { m_strProvider = value; } }
        public char Polarization { get { return m_cPolarization; } set { m_cPolarization = value; } }
        public string Crypt { get { return m_strCrypt; } set { m_strCrypt = value; } }
        public bool Lock { get { return m_bLock; } set { m_bLock = value; } }
        public bool Skip { get { return m_bSkip; } set { m_bSkip = value; } }
        public int Frequency { get { return m_iFrequency; } set { m_iFrequency = value; } }
        public int SR { get { return m_iSR; } set { m_iSR = value; } }
        public int SID { get { return m_iSID; } set { m_iSID = value; } }
        public int ONID { get { return m_iONID; } set { m_iONID = value; } }
        public int TID { get { return m_iTID; } set { m_iTID = value; } }
        public int VPID { get { return m_iVPID; } set { m_iVPID = value; } }
        public int APID { get { return m_iAPID; } set { m_iAPID = value; } }
        public int PPID { get { return m_iPPID; } set { m_iPPID = value; } }

        /// <summary>
        /// Builds a new Channel with the same values and the same ParentTransponder reference; the
        /// list row is not carried over, so the copy needs its own ToListViewItem call before any
        /// update.
        /// </summary>
        public virtual Channel Copy()
        {
            Channel NewChannel = new Channel(
                this.Index,
                this.Name,
                this.Type,
                this.Satellite,
                this.Position,
                this.Provider,
                this.Polarization,
                this.Crypt,
                this.Lock,
                this.Skip,
                this.Frequency,
                this.SR,
                this.SID,
                this.ONID,
                this.TID,
                this.VPID,
                this.APID,
                this.PPID);
            NewChannel.ParentTransponder = this.ParentTransponder;
            return NewChannel;
        }

        /// <summary>
        /// Column order (index, name, crypt, lock, skip, provider, satellite, position,
        /// polarization, frequency, SR, SID, ONID, TID, VPID, APID, PPID) must match
        /// UpdateChannelListViewItem and the list view's columns; Lock and Skip show as "X" or "-".
        /// </summary>
        public virtual ListViewItem ToListViewItem(List<Favorite> favs)
        {
            string strLock = string.Empty;
            if (this.Lock)
                strLock = "X";
            else
                strLock = "-";
            string strSkip = string.Empty;
            if (this.Skip)
                strSkip = "X";
            else
                strSkip = "-";

            
            m_ListViewItem = new ListViewItem(new string[] {
                this.Index.ToString(),
                this.Name,
                this.Crypt,
                strLock,
                strSkip,
                this.Provider,
                this.Satellite,
                this.Position.ToString(),
                this.Polarization.ToString(),
                this.Frequency.ToString(),
                this.SR.ToString(),
                this.SID.ToString(),
                this.ONID.ToString(),
                this.TID.ToString(),
                this.VPID.ToString(),
                this.APID.ToString(),
                this.PPID.ToString(),
            });
            // Tag points back at the channel so code holding only the row can reach its Channel.
            m_ListViewItem.Tag = this;

            // Colouring comes last because SetColor writes to m_ListViewItem, which must exist by
            // then.
            this.SetColor(favs);

            return m_ListViewItem;
        }

        /// <summary>
        /// Reuses the stored row so the list view keeps the same item object.
        /// </summary>
        public virtual void UpdateChannelListViewItem(List<Favorite> favs)
        {
            string strLock = string.Empty;
            if (this.Lock)
                strLock = "X";
            else
                strLock = "-";
            string strSkip = string.Empty;
            if (this.Skip)
                strSkip = "X";
            else
                strSkip = "-";

            // Clearing SubItems also removes the first column, so Text is set again before the
            // other sixteen values are appended.
            m_ListViewItem.SubItems.Clear();
            m_ListViewItem.Text = this.Index.ToString();
            m_ListViewItem.SubItems.AddRange(new string[] {
                this.Name,
                this.Crypt,
                strLock,
                strSkip,
                this.Provider,
                this.Satellite,
                this.Position.ToString(),
                this.Polarization.ToString(),
                this.Frequency.ToString(),
                this.SR.ToString(),
                this.SID.ToString(),
                this.ONID.ToString(),
                this.TID.ToString(),
                this.VPID.ToString(),
                this.APID.ToString(),
                this.PPID.ToString()});

            this.SetColor(favs);
        }
        /// <summary>
        /// Picks the background in priority order: null favs leaves it untouched; a Channel_UFS910
        /// with an empty name, a missing ParentTransponder or a transponder without ParentSatellite
        /// gives red; otherwise the first favorite in list order whose Color is not Transparent and
        /// that holds this channel gives its colour, and anything else falls back to
        /// SystemColors.Window. Example: favorites A (Transparent, holds the channel) then B (Blue,
        /// holds it) give Blue, since A is skipped.
        /// </summary>
        protected void SetColor(List<Favorite> favs)
        {
            if (favs == null)
                return;
            if (this is Channel_UFS910)
                if (this.Name == string.Empty)
                {
                    m_ListViewItem.BackColor = Color.Red;
                    return;
                }
            if (this.ParentTransponder == null)
            {
                m_ListViewItem.BackColor = Color.Red;
                return;
            }
            if (this.ParentTransponder.ParentSatellite == null)
            {
                m_ListViewItem.BackColor = Color.Red;
                return;
            }
            
            if (favs != null)
            {
                bool bFound = false;
                foreach (Favorite fav in favs)
                {
                    if (fav.Color != Color.Transparent)
                    {
                        foreach (Channel channel in fav.Channels)
                        {
                            // Membership is tested with Equals; the outer break then stops at the
                            // first colouring favorite so later ones cannot override it.
                            if (channel.Equals(this))
                            {
                                m_ListViewItem.BackColor = fav.Color;
                                bFound = true;
                                break;
                            }
                        }
                    }
                    if (bFound)
                        break;
                }
                if (!bFound)
                    m_ListViewItem.BackColor = SystemColors.Window;
            }
            else
                m_ListViewItem.BackColor = SystemColors.Window;
        }
        /// <summary>
        /// Refreshes every row of one list: ChannelType.TV selects the TV favorites, channels and
        /// list view, any other value the radio ones. BeginUpdate and EndUpdate hold back
        /// repainting until all rows are rewritten, and the wait cursor shows meanwhile.
        /// </summary>
        public static void UpdateAllListViewItems(Configuration config, ChannelType type)
        {
            Cursor.Current = Cursors.WaitCursor;

            ListView lv = null;
            List<Favorite> favs = null;
            List<Channel> chs = null;
            if (type == ChannelType.TV)
            {
                favs    = config.ChannelList.TVFavorites;
                chs     = config.ChannelList.TVChannels;
                lv      = config.MainControl.ListViewTV;
            }
            else
            {
                favs    = config.ChannelList.RadioFavorites;
                chs     = config.ChannelList.RadioChannels;
                lv      = config.MainControl.ListViewRadio;
            }

            lv.BeginUpdate();
            foreach (Channel channel in chs)
            {
                channel.UpdateChannelListViewItem(favs);
            }
            lv.EndUpdate();


            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Refreshes only rows of channels inside favorites, starting at fav: favorites before it
        /// are passed over, fav's channels are updated, and with bUpdateAllFollowingFavorites every
        /// later favorite is updated too, otherwise the loop ends after fav. If fav is not in the
        /// list nothing is updated; a channel in several updated favorites is rewritten once per
        /// membership.
        /// </summary>
        public static void UpdateListViewItemsOfFavorite(Configuration config, ChannelType type, Favorite fav, bool bUpdateAllFollowingFavorites)
        {
            Cursor.Current = Cursors.WaitCursor;

            ListView lv = null;
            List<Favorite> favs = null;
            if (type == ChannelType.TV)
            {
                favs    = config.ChannelList.TVFavorites;
                lv      = config.MainControl.ListViewTV;
            }
            else
            {
                favs    = config.ChannelList.RadioFavorites;
                lv      = config.MainControl.ListViewRadio;
            }

            bool bFound = false;
            lv.BeginUpdate();
            foreach (Favorite f in favs)
            {
                if (fav == f)
                    bFound = true;
                if (bFound == true)
                {
                    foreach (Channel channel in f.Channels)
                    {
                        // The whole favorite list is passed, not just f, so colours and position
                        // numbers account for all favorites.
                        channel.UpdateChannelListViewItem(favs);
                    }
                    if (!bUpdateAllFollowingFavorites)
                    {
                        bFound = false;
                        break;
                    }
                }
            }
            lv.EndUpdate();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Service types 0x02 and 0x0A map to Radio; every other value, unknown ones included, maps
        /// to TV.
        /// </summary>
        public static ChannelType GetChannelTypeFromServiceType(int iServiceType)
        {
            if (iServiceType == 0x02 ||
                iServiceType == 0x0A)
                return ChannelType.Radio;

            return ChannelType.TV;
        }

        /// <summary>
        /// Known types get their decimal value plus a name, e.g. 0x19 gives "25 - HDTV"; any other
        /// value returns only its decimal text, e.g. 0x0A gives "10".
        /// </summary>
        public static string GetServiceTypeString(int iServiceType)
        {
            string strType = string.Empty;
            if(iServiceType == 0x01)
                strType = "1 - TV";
            else if(iServiceType == 0x02)
                strType = "2 - Radio";
            else if (iServiceType == 0x04)
                strType = "4 - NVOD";
            else if (iServiceType == 0x19)
                strType = "25 - HDTV";
            else
                strType = iServiceType.ToString();
            return strType;
        }
    }
}
