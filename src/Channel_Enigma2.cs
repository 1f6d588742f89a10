/*
 * Extends the base channel with Enigma2 service data: service and video type, extra PIDs, audio
 * channel and delays, NoSDT and NoPMT flags, and a DisplayName kept apart from Name. Its list row
 * differs from the base one: the first column shows the channel's positions across the favorites,
 * worked out by FindChannelIndices, and further columns add HD, NoSDT, NoPMT, AC3PID, TPID and the
 * numeric service type. ToListViewItem must run before UpdateChannelListViewItem, which rewrites
 * the stored row in place and, when no favorites are passed, keeps the positions already shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    /// <summary>
    /// Overrides Copy, DisplayIndex, DisplayName and both row builders of the base channel.
    /// </summary>
    public class Channel_Enigma2 : Channel
    {
        /// <summary>
        /// These numeric values are cast to int for the last row column; HD is true only for HDTV.
        /// </summary>
        public enum ServiceType_E2
        {
            TV      = 0x01,
            Radio   = 0x02,
            HDTV    = 0x19
        };
        /// <summary>
        /// Stored through VideoType; nothing in this class interprets the values.
        /// </summary>
        public enum VideoType_E2
        {
            MPEG2       = 0x00,
            MPEG4_H264  = 0x01,
            MPEG1       = 0x02,
            MPEG4_Part2 = 0x03,
            VC1         = 0x04,
            VC1_SM      = 0x05
        };

        private ServiceType_E2 m_eServiceType;
        /// <summary>
        /// Separate from the base name; the constructor sets it empty, so callers assign it
        /// afterwards and Copy carries it over explicitly.
        /// </summary>
        private string m_strDisplayName;
        private int m_iTPID;
        private int m_iAC3PID;
        private VideoType_E2 m_eVideoType;
        private int m_iAudioChannel;
        private int m_iAC3Delay;
        private int m_iPCMDelay;
        private int m_iSubtitlePID;
        private bool m_bNoSDT;
        private bool m_bNoPMT;

        /// <summary>
        /// Passes Crypt, Lock and Skip to the base and keeps the Enigma2 fields itself; DisplayName
        /// is not a parameter and starts empty.
        /// </summary>
        public Channel_Enigma2(
            int             iIndex,
            string          strName,
            ChannelType     eType,
            ServiceType_E2  eServiceType,
            string          strSatellite, 
            int             iPosition, 
            string          strProvider,
            char            cPolarization, 
            string          strCrypt,
            bool            bLock,
            bool            bSkip,
            bool            bNoSDT,
            bool            bNoPMT,
            int             iFrequency, 
            int             iSR,
            int             iSID, 
            int             iONID,
            int             iTID, 
            int             iVPID, 
            int             iAPID, 
            int             iPPID, 
            int             iTPID, 
            int             iAC3PID,
            VideoType_E2    eVideoType,
            int             iAudioChannel,
            int             iAC3Delay,
            int             iPCMDelay,
            int             iSubtitlePID)
            : base(
                iIndex,
                strName,
                eType,
                strSatellite,
                iPosition,
                strProvider,
                cPolarization,
                strCrypt,
                bLock,
                bSkip,
                iFrequency,
                iSR,
                iSID,
                iONID,
                iTID,
                iVPID,
                iAPID,
                iPPID)
        {

            m_eServiceType  = eServiceType;
            m_strDisplayName = string.Empty;
            m_iTPID         = iTPID;
            m_iAC3PID       = iAC3PID;
            m_eVideoType    = eVideoType;
            m_iAudioChannel = iAudioChannel;
            m_iAC3Delay     = iAC3Delay;
            m_iPCMDelay     = iPCMDelay;
            m_iSubtitlePID  = iSubtitlePID;
            m_bNoSDT        = bNoSDT;
            m_bNoPMT        = bNoPMT;
        }                   

        public ServiceType_E2 ServiceType { get { return m_eServiceType; } set { m_eServiceType = value; } }
        // for ListView control
        public override string DisplayIndex
        {
            // Returns the row's first column, i.e. the favorite positions such as "3, 7" or "-",
            // not Index; before ToListViewItem has run it yields "-".
            get
            {
                if (m_ListViewItem != null && m_ListViewItem.SubItems.Count > 0)
                    return m_ListViewItem.SubItems[0].Text;

                return "-";
            }
        }
        /// <summary>
        /// Backed by its own field, so unlike the base version it neither touches Name nor raises
        /// ChannelNameChanged.
        /// </summary>
        public override string DisplayName { get { return m_strDisplayName; } set { m_strDisplayName = value; } }
        public int TPID { get { return m_iTPID; } set { m_iTPID = value; } }
        public int AC3PID { get { return m_iAC3PID; } set { m_iAC3PID = value; } }
        public int AudioChannel { get { return m_iAudioChannel; } set { m_iAudioChannel = value; } }
        public VideoType_E2 VideoType { get { return m_eVideoType; } set { m_eVideoType = value; } }
        public int AC3Delay { get { return m_iAC3Delay; } set { m_iAC3Delay = value; } }
        public int PCMDelay { get { return m_iPCMDelay; } set { m_iPCMDelay = value; } }
        public int SubtitlePID { get { return m_iSubtitlePID; } set { m_iSubtitlePID = value; } }
        /// <summary>
        /// True only when ServiceType is HDTV; TV and Radio give false.
        /// </summary>
        public bool HD
        {
            get
            {
                if (m_eServiceType == ServiceType_E2.HDTV)
                    return true;
                return false;
            }
        }
        public bool NoSDT { get { return m_bNoSDT; } set { m_bNoSDT = value; } }
        public bool NoPMT { get { return m_bNoPMT; } set { m_bNoPMT = value; } }


        /// <summary>
        /// Passes every field through the constructor, then copies ParentTransponder and
        /// DisplayName, which the constructor does not take; the list row is not copied.
        /// </summary>
        public override Channel Copy()
        {
            Channel_Enigma2 NewChannel = new Channel_Enigma2(
                this.Index,
                this.Name,
                this.Type,
                this.ServiceType,
                this.Satellite,
                this.Position,
                this.Provider,
                this.Polarization,
                this.Crypt,
                this.Lock,
                this.Skip,
                this.NoSDT,
                this.NoPMT,
                this.Frequency,
                this.SR,
                this.SID,
                this.ONID,
                this.TID,
                this.VPID,
                this.APID,
                this.PPID,
                this.TPID,
                this.AC3PID,
                this.VideoType,
                this.AudioChannel,
                this.AC3Delay,
                this.PCMDelay,
                this.SubtitlePID);
            NewChannel.ParentTransponder    = this.ParentTransponder;
            NewChannel.DisplayName          = this.DisplayName;
            return NewChannel;
        }

        /// <summary>
        /// Numbers channels across all favorites as if they were one list joined in order from 1,
        /// and lists every position this channel holds. A favorite without the channel advances the
        /// counter by its count; one with it is walked entry by entry. Example: A with 3 other
        /// channels, then B = [x, this, y, this]: after A the counter is 4, x is 4, this 5, y 6,
        /// this 7, giving "5, 7". Null favs or no match returns "-".
        /// </summary>
        public string FindChannelIndices(List<Favorite> favs)
        {
            string strChannelIndices = string.Empty;

            if (favs != null)
            {
                int num = 1;
                foreach (Favorite fav in favs)
                {
                    // Contains lets favorites lacking the channel be counted in one step instead
                    // of walked.
                    if (!fav.Channels.Contains(this))
                        num += fav.Channels.Count;
                    else
                        foreach (Channel channel in fav.Channels)
                        {
                            if (channel.Equals(this))
                            {
                                if (strChannelIndices == string.Empty)
                                    strChannelIndices = num.ToString();
                                else
                                    strChannelIndices += ", " + num.ToString();
                            }
                            num++;
                        }
                }
            }

            if (strChannelIndices == string.Empty)
                strChannelIndices = "-";

            return strChannelIndices;
        }

        /// <summary>
        /// First column is the favorite positions and second is DisplayName, not Name; the column
        /// order must match UpdateChannelListViewItem's.
        /// </summary>
        public override ListViewItem ToListViewItem(List<Favorite> favs)
        {
            string strHD = string.Empty;
            if (this.HD)
                strHD = "X";
            else
                strHD = "-";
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
            string strNoSDT = string.Empty;
            if (this.NoSDT)
                strNoSDT = "X";
            else
                strNoSDT = "-";
            string strNoPMT = string.Empty;
            if (this.NoPMT)
                strNoPMT = "X";
            else
                strNoPMT = "-";

            // Null favs is handled inside FindChannelIndices and yields "-".
            string strChannelIndices = FindChannelIndices(favs); ;

            m_ListViewItem = new ListViewItem(new string[] {
                strChannelIndices,
                this.DisplayName,
                strHD,
                strLock,
                strSkip,
                strNoSDT,
                strNoPMT,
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
                this.AC3PID.ToString(),
                this.TPID.ToString(),
                this.PPID.ToString(),
                ((int)this.ServiceType).ToString()});
            m_ListViewItem.Tag = this;

            this.SetColor(favs);
            return m_ListViewItem;
        }

        /// <summary>
        /// Rewrites the stored row; positions are recomputed only when favs is given, otherwise the
        /// current first column is kept, and SetColor then leaves the background as it was.
        /// </summary>
        public override void UpdateChannelListViewItem(List<Favorite> favs)
        {
            string strHD = string.Empty;
            if (this.HD)
                strHD = "X";
            else
                strHD = "-";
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
            string strNoSDT = string.Empty;
            if (this.NoSDT)
                strNoSDT = "X";
            else
                strNoSDT = "-";
            string strNoPMT = string.Empty;
            if (this.NoPMT)
                strNoPMT = "X";
            else
                strNoPMT = "-";

            string strChannelIndices = string.Empty;
            if (favs != null)
                strChannelIndices = FindChannelIndices(favs);
            else
                strChannelIndices = m_ListViewItem.Text;

            // Clearing SubItems wipes the first column too, so the positions captured above are
            // written back through Text before the other columns.
            m_ListViewItem.SubItems.Clear();
            m_ListViewItem.Text = strChannelIndices;
            m_ListViewItem.SubItems.AddRange(new string[] {
                this.DisplayName,
                strHD,
                strLock,
                strSkip,
                strNoSDT,
                strNoPMT,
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
                this.AC3PID.ToString(),
                this.TPID.ToString(),
                this.PPID.ToString(),
                ((int)this.ServiceType).ToString()});

            this.SetColor(favs);
        }
    }
}
