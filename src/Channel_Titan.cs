/*
 * Channel variant for Titan lists, built with a fixed Crypt of "____" and Skip false, and carrying
 * a picon image. Its rows start with an empty column that shows the picon through ImageKey, named
 * by ChannelListFileIO_Titan.GetPiconFilename, and the second column holds the favorite positions
 * from FindChannelIndices. UpdateChannelListViewItem rewrites the row made by ToListViewItem,
 * keeping the old positions when no favorites are given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class Channel_Titan : Channel
    {
        private System.Drawing.Image m_Picon;
        /// <summary>
        /// Takes no Crypt or Skip; the base receives "____" and false for them.
        /// </summary>
        public Channel_Titan(
            int             iIndex,
            string          strName,
            ChannelType     eType,
            string          strSatellite, 
            int             iPosition, 
            string          strProvider,
            char            cPolarization, 
            bool            bLock,
            int             iFrequency, 
            int             iSR,
            int             iSID, 
            int             iONID,
            int             iTID, 
            int             iVPID, 
            int             iAPID, 
            int             iPPID) 
            : base(
                iIndex,
                strName,
                eType,
                strSatellite,
                iPosition,
                strProvider,
                cPolarization,
                "____",
                bLock,
                false,
                iFrequency,
                iSR,
                iSID,
                iONID,
                iTID,
                iVPID,
                iAPID,
                iPPID)
        {
        }

        // for ListView control
        public override string DisplayIndex
        {
            // Reads the second column because the first is left empty for the picon; "-" before
            // any row exists.
            get
            {
                if (m_ListViewItem != null && m_ListViewItem.SubItems.Count > 0)
                    return m_ListViewItem.SubItems[1].Text;

                return "-";
            }
        }
        public System.Drawing.Image Picon
        {
            get { return m_Picon; }
            set { m_Picon = value; }
        }
        /// <summary>
        /// Computed on each read from this channel by the Titan file helper and used as the row's
        /// ImageKey.
        /// </summary>
        public string PiconName
        {
            get { return ChannelListFileIO_Titan.GetPiconFilename(this); }
        }
        /// <summary>
        /// Picon is not passed on, so the copy has no image until one is set; Crypt and Skip get
        /// the constructor's fixed values rather than this channel's.
        /// </summary>
        public override Channel Copy()
        {
            Channel_Titan NewChannel = new Channel_Titan(
                this.Index,
                this.Name,
                this.Type,
                this.Satellite,
                this.Position,
                this.Provider,
                this.Polarization,
                this.Lock,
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
        /// Same joined numbering as the Enigma2 version, except favorites with EPGScan set are left
        /// out and do not advance the counter. Example: A with 3 channels, an EPGScan favorite with
        /// 5, then B = [this] gives "4".
        /// </summary>
        public string FindChannelIndices(List<Favorite> favs)
        {
            string strChannelIndices = string.Empty;

            if (favs != null)
            {
                int num = 1;
                foreach (Favorite fav in favs)
                {
                    if (!fav.EPGScan)
                    {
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
            }

            if (strChannelIndices == string.Empty)
                strChannelIndices = "-";

            return strChannelIndices;
        }

        /// <summary>
        /// Column 0 is empty text with the picon drawn via ImageKey, column 1 the positions, then
        /// name, lock and tuning values; the order must match UpdateChannelListViewItem.
        /// </summary>
        public override ListViewItem ToListViewItem(List<Favorite> favs)
        {
            string strLock = string.Empty;
            if (this.Lock)
                strLock = "X";
            else
                strLock = "-";
 
            string strChannelIndices = FindChannelIndices(favs); ;

            m_ListViewItem = new ListViewItem(new string[] {
                string.Empty,
                strChannelIndices,
                this.Name,
                strLock,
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
            m_ListViewItem.ImageKey = this.PiconName;
            m_ListViewItem.Tag = this;

            this.SetColor(favs);
            return m_ListViewItem;
        }

        public override void UpdateChannelListViewItem(List<Favorite> favs)
        {
            string strLock = string.Empty;
            if (this.Lock)
                strLock = "X";
            else
                strLock = "-";
            // Without favs the previous positions are kept if the row has a second column;
            // otherwise that column becomes empty.
            string strChannelIndices = string.Empty;
            if (favs != null)
                strChannelIndices = FindChannelIndices(favs);
            else if (m_ListViewItem.SubItems.Count > 1)
                strChannelIndices = m_ListViewItem.SubItems[1].Text;

            m_ListViewItem.SubItems.Clear();
            // First column stays empty text so the picon stands alone in it.
            m_ListViewItem.Text = string.Empty;
            m_ListViewItem.SubItems.AddRange(new string[] {
                strChannelIndices,
                this.Name,
                strLock,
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
            m_ListViewItem.ImageKey = this.PiconName;

            this.SetColor(favs);
        }
    }

}
