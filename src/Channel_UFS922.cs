/*
 * Adds an encrypted flag to the base channel data and shows the channel as a row in a WinForms
 * ListView. All other values go to the base constructor. Copy builds a new channel from the
 * current values. ToListViewItem builds a fresh 16-column row and keeps it in m_ListViewItem.
 * UpdateChannelListViewItem rewrites that same stored row in place, so it needs that item to
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class Channel_UFS922 : Channel
    {
        /// <summary>
        /// Drives the crypt column shown in the list; it is separate from the crypt string handed
        /// to the base constructor.
        /// </summary>
        private Boolean m_bEncrypted;

        public Channel_UFS922(int iIndex, string strName, ChannelType eType, string strSatellite, int iPosition, string strProvider, char cPolarization, string strCrypt, Boolean bEncrypted, Boolean bLock, Boolean bSkip, int iFrequency, int iSR, int iSID, int iONID, int iTID, int iVPID, int iAPID, int iPPID)
            :base(iIndex, strName, eType, strSatellite, iPosition, strProvider, cPolarization, strCrypt, bLock, bSkip, iFrequency, iSR, iSID, iONID, iTID, iVPID, iAPID, iPPID)
        {
            m_bEncrypted = bEncrypted;
        }

        public Boolean Encrypted
        {
            get { return m_bEncrypted; }
            set { m_bEncrypted = value; }
        }

        public override Channel Copy()
        {
            Channel_UFS922 channel = new Channel_UFS922(this.Index, this.Name, this.Type, this.Satellite, this.Position, this.Provider, this.Polarization, this.Crypt, this.Encrypted, this.Lock, this.Skip, this.Frequency, this.SR, this.SID, this.ONID, this.TID, this.VPID, this.APID, this.PPID);
            // The parent transponder is set after construction because the constructor has no
            // parameter for it.
            channel.ParentTransponder = this.ParentTransponder;
            return channel;
        }

        public override ListViewItem ToListViewItem(List<Favorite> favs)
        {
            // Each flag is shown as "X" when set and "-" when clear, so an encrypted, unlocked,
            // unskipped channel shows X, -, -.
            string strCrypt = string.Empty;
            if (Encrypted)
                strCrypt = "X";
            else
                strCrypt = "-";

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

            // The column order here must match the order UpdateChannelListViewItem rebuilds, or
            // the columns shift.
            m_ListViewItem = new ListViewItem(new string[16] { Index.ToString(), Name, strCrypt, strLock, strSkip, this.Satellite, Position.ToString(), Polarization.ToString(), Frequency.ToString(), SR.ToString(), SID.ToString(), ONID.ToString(), TID.ToString(), VPID.ToString(), APID.ToString(), PPID.ToString() });
            // The Tag lets code that holds only the row get back to this channel.
            m_ListViewItem.Tag = this;
            this.SetColor(favs);
            return m_ListViewItem;
        }

        public override void UpdateChannelListViewItem(List<Favorite> favs)
        {
            string strCrypt = string.Empty;
            if (Encrypted)
                strCrypt = "X";
            else
                strCrypt = "-";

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

            // Clear also drops the sub-item behind Text, so Text is set again before the other 15
            // columns are appended, giving the same 16 columns.
            this.m_ListViewItem.SubItems.Clear();

            this.m_ListViewItem.Text = this.Index.ToString();

            this.m_ListViewItem.SubItems.AddRange(new string[15] { Name, strCrypt, strLock, strSkip, this.Satellite, Position.ToString(), Polarization.ToString(), Frequency.ToString(), SR.ToString(), SID.ToString(), ONID.ToString(), TID.ToString(), VPID.ToString(), APID.ToString(), PPID.ToString() });
            // Colour is applied again because the row was rebuilt.
            this.SetColor(favs);
        }
    }
}
