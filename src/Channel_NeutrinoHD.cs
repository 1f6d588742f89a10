/*
 * Represents a channel for Neutrino HD channel lists. It adds an encryption flag, PMT and
 * videotext PIDs, a video type and a service type to the base channel fields, and renders itself
 * as a Windows Forms ListView row. FindChannelIndices turns the channel's place in the favorites
 * lists into the text of the row's first column. Both ToListViewItem and UpdateChannelListViewItem
 * use that text and must keep the same column order. The update path rewrites m_ListViewItem in
 * place, so it needs an item that ToListViewItem or the base has already created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    public class Channel_NeutrinoHD : Channel
    {
        #region Member Variables
        private bool m_bEncrypted;
        private int m_iPMTPID;
        private int m_iVideoTextPID;
        private VideoType_NHD m_eVideoType;
        /// <summary>
        /// The initializer gives TV, but the only constructor always overwrites it with its
        /// argument.
        /// </summary>
        private ServiceType_NHD m_eServiceType = ServiceType_NHD.TV;
        #endregion

        #region Constructors
        /// <summary>
        /// The encryption flag is stored locally rather than passed on. The base receives the fixed
        /// string "____" in the slot after the polarization.
        /// </summary>
        public Channel_NeutrinoHD(
            int iIndex,
            string strName,
            ChannelType eType,
            string strSatellite,
            int iPosition,
            string strProvider,
            char cPolarization,
            bool bEncrypted,
            bool bLock,
            bool bSkip,
            int iFrequency,
            int iSR,
            int iSID,
            int iONID,
            int iTID,
            int iVPID,
            int iAPID,
            int iPCRPID,
            int iPMTPID,
            int iVideoTextPID,
            VideoType_NHD eVideoType,
            ServiceType_NHD eServiceType
            )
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
                bSkip,
                iFrequency,
                iSR,
                iSID,
                iONID,
                iTID,
                iVPID,
                iAPID,
                iPCRPID
                )
        {
            this.m_bEncrypted = bEncrypted;
            this.m_iPMTPID = iPMTPID;
            this.m_iVideoTextPID = iVideoTextPID;
            this.m_eVideoType = eVideoType;
            this.m_eServiceType = eServiceType;
        }
        #endregion

        #region Public Properties
        public bool Encrypted
        {
            get { return this.m_bEncrypted; }
            set { this.m_bEncrypted = value; }
        }
        public int PMTPID
        {
            get { return this.m_iPMTPID; }
            set { this.m_iPMTPID = value; }
        }
        public int VideoTextPID
        {
            get { return this.m_iVideoTextPID; }
            set { this.m_iVideoTextPID = value; }
        }
        public VideoType_NHD VideoType
        {
            get { return this.m_eVideoType; }
            set { this.m_eVideoType = value; }
        }
        public ServiceType_NHD ServiceType
        {
            get { return this.m_eServiceType; }
            set { this.m_eServiceType = value; }
        }
        #endregion

        #region Public Methods
        public override Channel Copy()
        {
            Channel_NeutrinoHD ChannelCopy = new Channel_NeutrinoHD(Index, Name,
                Type, this.Satellite, Position, Provider, Polarization, this.Encrypted, Lock, Skip, Frequency,
                SR, SID, ONID, TID, VPID, APID, PPID, this.PMTPID, this.VideoTextPID, this.VideoType, this.ServiceType);
            // The copy is rebuilt from the property values, so later edits to it leave this
            // channel's fields alone. ParentTransponder is assigned afterwards to the same value
            // this channel holds.
            ChannelCopy.ParentTransponder = ParentTransponder;
            return ChannelCopy;
        }

        /// <summary>
        /// Numbers all channels consecutively across the favorites lists in list order, starting at
        /// 1. For example, if list A has 3 channels without this one and this is second in list B,
        /// the counter reaches 4 after A and the result is "5". The result is "-" when favs is null
        /// or the channel is not found.
        /// </summary>
        public string FindChannelIndices(List<Favorite> favs)
        {
            string strIndices = string.Empty;
            if (favs != null)
            {
                int iCurrentChannel = 1;
                bool bFoundChannel = false;
                foreach (Favorite fav in favs)
                {
                    // Stops at the first match, so only one index is reported even if the channel
                    // appears in several lists.
                    if (bFoundChannel) break;

                    if (!fav.Channels.Contains(this))
                    {
                        // Lists without this channel are skipped whole, but their channels still
                        // count toward the running number.
                        iCurrentChannel += fav.Channels.Count;
                    }
                    else
                    {
                        foreach (Channel ch in fav.Channels)
                        {
                            if (bFoundChannel) break;
                            if (ch == this)
                            {
                                if (strIndices == string.Empty)
                                {
                                    strIndices = iCurrentChannel.ToString();
                                    bFoundChannel = true;
                                }
                            }
                            // Increments after the comparison, so the counter always equals the
                            // position of the channel being examined.
                            iCurrentChannel++;
                        }
                    }

                }
            }
            if (strIndices == string.Empty)
                strIndices = "-";

            return strIndices;
        }

        public override ListViewItem ToListViewItem(List<Favorite> favs)
        {
            string bEncrypted = string.Empty;
            if (Encrypted)
                bEncrypted = "X";
            else
                bEncrypted = "-";

            string bHD = string.Empty;
            if (VideoType == VideoType_NHD.HD)
                bHD = "X";
            else
                bHD = "-";

            // This gives "-" for a null favs, since FindChannelIndices handles null itself.
            string strChannelIndices = FindChannelIndices(favs);

            // The first string becomes the item Text (the index column). The last column shows the
            // numeric enum value, so HDTV appears as "25".
            m_ListViewItem = new ListViewItem(new string[] { strChannelIndices,
                Name,
                bEncrypted,
                bHD,
                Provider,
                this.Satellite,
                Polarization.ToString(),
                Frequency.ToString(),
                SR.ToString(),
                SID.ToString(),
                ONID.ToString(),
                TID.ToString(),
                VPID.ToString(),
                APID.ToString(),
                ((int)ServiceType).ToString()
                });
            // Tag lets code that handles the row get back to this channel object.
            m_ListViewItem.Tag = this;
            this.SetColor(favs);
            return m_ListViewItem;
        }

        public override void UpdateChannelListViewItem(List<Favorite> favs)
        {
            string bEncrypted = string.Empty;
            if (Encrypted)
                bEncrypted = "X";
            else
                bEncrypted = "-";

            string bHD = string.Empty;
            if (VideoType == VideoType_NHD.HD)
                bHD = "X";
            else
                bHD = "-";

            // With a null favs, the previously shown index text is kept instead of being replaced
            // by "-" as in ToListViewItem. This reads m_ListViewItem, so it must already exist.
            string strChannelIndices = string.Empty;
            if (favs != null)
            {
                strChannelIndices = FindChannelIndices(favs);
            }
            else
            {
                strChannelIndices = m_ListViewItem.Text;
            }

            ListViewItem.ListViewSubItemCollection subItems = m_ListViewItem.SubItems;
            // Clearing removes every subitem, including the one that holds the item Text. Text is
            // therefore set again before AddRange so the index stays in the first column.
            subItems.Clear();
            m_ListViewItem.Text = strChannelIndices;
            // The column order must stay identical to ToListViewItem's, or updated rows will not
            // line up with newly created ones.
            subItems.AddRange(new string[] {
                Name,
                bEncrypted,
                bHD,
                Provider,
                this.Satellite,
                Polarization.ToString(),
                Frequency.ToString(),
                SR.ToString(),
                SID.ToString(),
                ONID.ToString(),
                TID.ToString(),
                VPID.ToString(),
                APID.ToString(),
                ((int)ServiceType).ToString()
                });
            this.SetColor(favs);
        }
        #endregion

        #region Subordinate Enums
        /// <summary>
        /// These numeric values are what appears in the list's last column.
        /// </summary>
        public enum ServiceType_NHD
        {
            TV = 1,
            Radio = 2,
            HDTV = 25
        }

        public enum VideoType_NHD
        {
            SD = 0,
            HD = 1
        }
        #endregion
    }
}
