/*
 * A channel entry for one receiver's list format, which adds an encrypted flag, an HD flag, a
 * satellite index and a raw byte buffer to the base Channel. Copy rebuilds an instance from the
 * same values and gives it its own copy of the byte buffer, while the parent transponder reference
 * is shared. ToListViewItem builds the grid row and keeps it in m_ListViewItem.
 * UpdateChannelListViewItem then rewrites that same row in place, so ToListViewItem must have run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class Channel_UFS910 : Channel
    {
        #region Private Members
        /// <summary>
        /// Raw bytes for the entry; the constructor never sets them, so they stay null until
        /// assigned through ChannelBytes.
        /// </summary>
        private byte[] m_arrChannelBytes;
        private bool m_bEncrypted;
        private bool m_bHD;
        private int m_iSatID;
        #endregion


        #region Construction
        public Channel_UFS910(int iSatelliteIndex, int iIndex, string strName, ChannelType eType, string strSatellite, int iPosition, string strProvider, Char cPolarization,
                              string strCrypt, bool bEncrypted, bool bLock, bool bSkip, int iFrequency, int iSR, int iSID, int iONID, int iTID, int iVPID, int iAPID, int iPPID, bool bHD)
            : base(iIndex, strName, eType, strSatellite, iPosition, strProvider, cPolarization, strCrypt, bLock, bSkip, iFrequency, iSR, iSID, iONID, iTID, iVPID, iAPID, iPPID)
        {
            m_bEncrypted = bEncrypted;
            m_bHD = bHD;
            // Numeric satellite index, held apart from the base Satellite text.
            m_iSatID = iSatelliteIndex;
        }
        #endregion


        #region Accessors
        public byte[] ChannelBytes 
        { 
            get { return m_arrChannelBytes; } 
            set { m_arrChannelBytes = value; } 
        }
        public bool Encrypted 
        { 
            get { return m_bEncrypted; } 
            set { m_bEncrypted = value; } 
        }
        public bool HD 
        { 
            get { return m_bHD; } 
            set { m_bHD = value; } 
        }
        public int SatID
        {
            get { return m_iSatID; }
            set { m_iSatID = value; }
        }
        #endregion


        #region Methods
        public override Channel Copy()
        {
            Channel_UFS910 channel = new Channel_UFS910(SatID, Index, Name, Type, Satellite, Position, Provider, Polarization, Crypt, Encrypted, Lock, Skip, Frequency, SR, SID, ONID, TID, VPID, APID, PPID, HD);
            // The parent transponder is passed by reference, so the copy and the original point at
            // the same transponder object.
            channel.ParentTransponder = ParentTransponder;

            // A null buffer stays null in the copy; otherwise a new array of equal length is
            // filled, so editing one channel's bytes leaves the other's unchanged.
            if (ChannelBytes != null)
            {
                channel.ChannelBytes = new byte[ChannelBytes.Length];
                ChannelBytes.CopyTo(channel.ChannelBytes, 0);
            }

            return channel;
        }

        public override ListViewItem ToListViewItem(List<Favorite> favs)
        {
            string strEncrypted = string.Empty;
            // Each flag becomes "X" when true and "-" when false; for example Encrypted true with
            // HD false gives "X" then "-".
            if (Encrypted)
                strEncrypted = "X";
            else
                strEncrypted = "-";

            string strHD = string.Empty;
            if (HD)
                strHD = "X";
            else
                strHD = "-";

            string strLock = string.Empty;
            if (Lock)
                strLock = "X";
            else
                strLock = "-";

            string strSkip = string.Empty;
            if (Skip)
                strSkip = "X";
            else
                strSkip = "-";

            // Sixteen columns: the index first, then fifteen sub-items. UpdateChannelListViewItem
            // must keep this same order, or its rewritten rows would put values under the wrong
            // headers.
            m_ListViewItem = new ListViewItem(new string[] {Index.ToString(), Name, strEncrypted, strHD, strLock, strSkip, Satellite, Polarization.ToString(),
                                    Frequency.ToString(), SR.ToString(), SID.ToString(), ONID.ToString(), TID.ToString(), VPID.ToString(), APID.ToString(), PPID.ToString()});
            // Tag links the row back to this channel, so a selected row can be mapped to its
            // object.
            m_ListViewItem.Tag = this;
            SetColor(favs);
            return m_ListViewItem;
        }

        /// <summary>
        /// Reuses the row cached by ToListViewItem rather than making a new one.
        /// </summary>
        public override void UpdateChannelListViewItem(List<Favorite> favs)
        {
            string strEncrypted = string.Empty;
            if (Encrypted)
                strEncrypted = "X";
            else
                strEncrypted = "-";

            string strHD = string.Empty;
            if (HD)
                strHD = "X";
            else
                strHD = "-";

            string strLock = string.Empty;
            if (Lock)
                strLock = "X";
            else
                strLock = "-";

            string strSkip = string.Empty;
            if (Skip)
                strSkip = "X";
            else
                strSkip = "-";

            // Text is set after Clear and before AddRange, so the index fills the first column and
            // the fifteen appended values follow it.
            m_ListViewItem.SubItems.Clear();
            m_ListViewItem.Text = Index.ToString();
            m_ListViewItem.SubItems.AddRange(new string[] { Name, strEncrypted, strHD, strLock, strSkip, Satellite, Polarization.ToString(), Frequency.ToString(), 
                                                             SR.ToString(), SID.ToString(), ONID.ToString(), TID.ToString(), VPID.ToString(), APID.ToString(), PPID.ToString() });
            SetColor(favs);
        }
        #endregion
    }
}
