/*
 * Holds a named favorites list: channels of one fixed ChannelType plus a display color and two
 * flags that callers set freely. The base class starts with an empty channel list, a Transparent
 * color and both flags false. The derived class adds a list index and an invisibility flag; the
 * index is given at construction and can be changed later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SatChannelListEditor
{
    //////////////////////////////////////////////////////////////////////////

    public class Favorite
    {
        /// <summary>
        /// Assigned only in the constructor and exposed without a setter, so a favorite's channel
        /// type cannot change after creation.
        /// </summary>
        private ChannelType       m_Type;
        private string            m_strName;
        /// <summary>
        /// Created empty in the constructor and never replaced, so every read of Channels returns
        /// this same list object.
        /// </summary>
        private List<Channel>     m_listChannels;
        private Color             m_Color;
        private bool              m_bNoRename;
        private bool              m_bEPGScan;

        //////////////////////////////////////////////////////////////////////////

        public Favorite(ChannelType type, string strName)
        {
            m_Type          = type;
            m_strName       = strName;
            m_listChannels  = new List<Channel>();
            m_Color         = Color.Transparent;
        }

        //////////////////////////////////////////////////////////////////////////

        public ChannelType Type
        {
            get { return m_Type; }
        }

        //////////////////////////////////////////////////////////////////////////

        public string Name
        {
            get { return (m_strName); }
            set { m_strName = value; }
        }

        //////////////////////////////////////////////////////////////////////////

        public List<Channel> Channels
        {
            // Hands out the stored list itself, so callers add, remove and reorder channels
            // directly on the favorite.
            get { return (m_listChannels); }
        }

        //////////////////////////////////////////////////////////////////////////

        public Color Color
        {
            get { return (m_Color); }
            set { m_Color = value; }
        }

        //////////////////////////////////////////////////////////////////////////
 
        public bool NoRename
        {
            get { return (m_bNoRename); }
            set { m_bNoRename = value; }
        }

        //////////////////////////////////////////////////////////////////////////

        public bool EPGScan
        {
            get { return m_bEPGScan; }
            set { m_bEPGScan = value; }
        }
    }

    //////////////////////////////////////////////////////////////////////////

    internal class Favorite_UFS910 : Favorite
    {
        private bool    m_bInvisible;
        /// <summary>
        /// The -1 initializer never survives construction, because the only constructor overwrites
        /// it with iIndex.
        /// </summary>
        private int     m_iListIndex = -1;

        //////////////////////////////////////////////////////////////////////////

        public Favorite_UFS910(ChannelType type, string strName, int iIndex) : base(type, strName)
        {
            m_iListIndex    = iIndex;
            // Redundant with the bool default, but it makes explicit that a new favorite starts
            // visible.
            m_bInvisible    = false;
        }

        //////////////////////////////////////////////////////////////////////////

        public int ListIndex
        {
            get { return (m_iListIndex);    }
            set { m_iListIndex = value;     }
        }

        //////////////////////////////////////////////////////////////////////////

        public bool Invisible
        {
            get { return (m_bInvisible);    }
            set { m_bInvisible = value;     }
        }
    }
}
