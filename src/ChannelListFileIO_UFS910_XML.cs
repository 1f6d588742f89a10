/*
 * Converts a UFS910 channel list between the in-memory ChannelList model and one XML file, in both
 * directions. Reading loads the whole document and then walks the Satellites, Transponders,
 * Channels and Favorites sections in that order. The order matters because the file holds no
 * object references: later records are tied to earlier ones by matching values. Transponders match
 * satellites by satellite index, channels match transponders by frequency, TID, ONID and satellite
 * index, and favourites match channels by Index. Writing builds an XmlDocument from the lists in
 * the same section order and saves it with fixed formatting. The shared name constants keep the
 * two directions in step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace SatChannelListEditor
{
    /// <summary>
    /// Reads and writes a UFS910 channel list as one XML file. The root holds a Satellites, a
    /// Transponders, a Channels and a Favorites element, and each record is one element whose
    /// attributes are the values of the model class. Favourites list their channels by channel
    /// type and Index.
    /// </summary>
    class ChannelListFileIO_UFS910_XML
    {
        #region Constants
        /// <summary>
        /// These element and attribute names are the file format, and both directions share them.
        /// Renaming one changes what is written. Files that still use the old name then read back
        /// as empty strings, 0 or false, with no error.
        /// </summary>
        private const string XML_ROOT = "ChannelList";

        private const string XML_SATELLITES = "Satellites";
        private const string XML_SATELLITE = "Satellite";
        private const string XML_TRANSPONDERS = "Transponders";
        private const string XML_TRANSPONDER = "Transponder";
        private const string XML_CHANNELS = "Channels";
        private const string XML_CHANNEL = "Channel";
        private const string XML_FAVORITES = "Favorites";
        private const string XML_FAVORITE = "Favorite";

        /// <summary>
        /// Index appears on Satellite, Channel and the Channel children of a Favorite. Favourites
        /// find their channels only through this value.
        /// </summary>
        private const string XML_ATTRIBUTE_INDEX = "Index";
        private const string XML_ATTRIBUTE_NAME = "Name";
        private const string XML_ATTRIBUTE_LO1FREQUENCY = "LO1Frequency";
        private const string XML_ATTRIBUTE_LO2FREQUENCY = "LO2Frequency";
        private const string XML_ATTRIBUTE_BANDSWITCHFREQUENCY = "BandSwitchFrequency";
        private const string XML_ATTRIBUTE_LONGITUDE = "Longitude";

        /// <summary>
        /// SatelliteIndex, Frequency, TID, ONID and Polarization are written on both transponders
        /// and channels. ReadChannel links a channel to its transponder only when the first four
        /// are equal on both.
        /// </summary>
        private const string XML_ATTRIBUTE_SATELLITEINDEX = "SatelliteIndex";
        private const string XML_ATTRIBUTE_FREQUENCY = "Frequency";
        private const string XML_ATTRIBUTE_SYMBOLRATE = "SymbolRate";
        private const string XML_ATTRIBUTE_TID = "TID";
        private const string XML_ATTRIBUTE_ONID = "ONID";
        private const string XML_ATTRIBUTE_POLARIZATION = "Polarization";
        private const string XML_ATTRIBUTE_FEC = "FEC";
        private const string XML_ATTRIBUTE_DVBTYPE = "DVBType";

        private const string XML_ATTRIBUTE_TYPE = "Type";
        private const string XML_ATTRIBUTE_SID = "SID";
        private const string XML_ATTRIBUTE_VPID = "VPID";
        private const string XML_ATTRIBUTE_APID = "APID";
        private const string XML_ATTRIBUTE_PCRPID = "PCRPID";
        private const string XML_ATTRIBUTE_ENCRYPTED = "Encrypted";
        private const string XML_ATTRIBUTE_LOCK = "Lock";
        private const string XML_ATTRIBUTE_SKIP = "Skip";
        private const string XML_ATTRIBUTE_HD = "HD";

        private const string XML_ATTRIBUTE_LISTINDEX = "ListIndex";
        private const string XML_ATTRIBUTE_INVISIBLE = "Invisible";
        #endregion Constants

        #region Read from file
        /// <summary>
        /// Builds a new ChannelList from the file. Elements with other names are ignored. Any
        /// exception from loading the XML propagates to the caller.
        /// </summary>
        public static ChannelList ReadChannelList(string strFilePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(strFilePath);

            ChannelList channelList = new ChannelList();

            XmlNode rootNode = xmlDoc.DocumentElement;
            // A well-formed file with a different root element gives an empty list rather than an
            // exception. The caller cannot tell this apart from a file with no records.
            if (rootNode.Name != XML_ROOT)
            {
                return channelList;
            }

            // The order matters: transponders are linked to the satellites, channels to the
            // transponders, and favourites to the channels read before them.
            foreach (XmlNode node in ChildElements(rootNode, XML_SATELLITES, XML_SATELLITE))
            {
                // Missing or unparsable numeric attributes become 0 here. A satellite written
                // without Index gets Index 0 and can match transponders and channels that also
                // lack SatelliteIndex.
                Satellite_UFS910 satellite = new Satellite_UFS910(GetInt(node, XML_ATTRIBUTE_INDEX), GetString(node, XML_ATTRIBUTE_NAME),
                    GetInt(node, XML_ATTRIBUTE_LO1FREQUENCY), GetInt(node, XML_ATTRIBUTE_LO2FREQUENCY), GetInt(node, XML_ATTRIBUTE_BANDSWITCHFREQUENCY),
                    GetInt(node, XML_ATTRIBUTE_LONGITUDE), 0);
                channelList.Satellites.Add(satellite);
            }

            foreach (XmlNode node in ChildElements(rootNode, XML_TRANSPONDERS, XML_TRANSPONDER))
            {
                ReadTransponder(node, channelList);
            }

            foreach (XmlNode node in ChildElements(rootNode, XML_CHANNELS, XML_CHANNEL))
            {
                ReadChannel(node, channelList);
            }

            foreach (XmlNode node in ChildElements(rootNode, XML_FAVORITES, XML_FAVORITE))
            {
                ReadFavorite(node, channelList);
            }

            return channelList;
        }

        /// <summary>
        /// The FEC text is compared with the XML spelling and with the enum name of every value, so
        /// both spellings of the 8PSK rates are read. Text that matches none gives FEC_UNDEFINED. A
        /// missing or unknown DVBType follows the FEC.
        /// </summary>
        private static void ReadTransponder(XmlNode node, ChannelList channelList)
        {
            string strFEC = GetString(node, XML_ATTRIBUTE_FEC);
            FEC_UFS910.FECEnum fec = FEC_UFS910.FECEnum.FEC_UNDEFINED;
            // Values are tried in the order Enum.GetValues returns them, ascending by underlying
            // value, and the first match ends the loop. Matching is case sensitive, so a
            // differently cased FEC text stays FEC_UNDEFINED.
            foreach (FEC_UFS910.FECEnum theValue in Enum.GetValues(typeof(FEC_UFS910.FECEnum)))
            {
                if (strFEC == FEC_UFS910.ToStringForXML(theValue) || strFEC == theValue.ToString())
                {
                    fec = theValue;
                    break;
                }
            }

            Transponder_UFS910.DVB_Type dvbType;
            string strDVBType = GetString(node, XML_ATTRIBUTE_DVBTYPE);
            // The comparison is exact and case sensitive. If the attribute is "dvb-s2", or is
            // missing, the type is decided by whether FEC_UFS910.IsDVBS2 accepts the FEC read
            // above.
            if (strDVBType == Transponder_UFS910.DVB_Type.DVB_S2.ToString())
            {
                dvbType = Transponder_UFS910.DVB_Type.DVB_S2;
            }
            else if (strDVBType == Transponder_UFS910.DVB_Type.DVB_S.ToString())
            {
                dvbType = Transponder_UFS910.DVB_Type.DVB_S;
            }
            else if (FEC_UFS910.IsDVBS2(fec))
            {
                dvbType = Transponder_UFS910.DVB_Type.DVB_S2;
            }
            else
            {
                dvbType = Transponder_UFS910.DVB_Type.DVB_S;
            }

            // Polarization keeps only its first character, and a missing value gives ' '. The
            // numeric values use GetInt's default of 0.
            Transponder_UFS910 transponder = new Transponder_UFS910(GetInt(node, XML_ATTRIBUTE_SATELLITEINDEX), GetInt(node, XML_ATTRIBUTE_FREQUENCY),
                GetInt(node, XML_ATTRIBUTE_SYMBOLRATE), GetInt(node, XML_ATTRIBUTE_TID), GetInt(node, XML_ATTRIBUTE_ONID),
                GetChar(node, XML_ATTRIBUTE_POLARIZATION), new FEC_UFS910(fec), dvbType);

            // The first satellite with an equal Index wins. If none matches, ParentSatellite is
            // left as the constructor set it, and the transponder is still added.
            foreach (Satellite satellite in channelList.Satellites)
            {
                if (satellite.Index == transponder.SatelliteIndex)
                {
                    transponder.ParentSatellite = satellite;
                    break;
                }
            }

            channelList.Transponders.Add(transponder);
        }

        /// <summary>
        /// A channel belongs to the first transponder with the same frequency, TID, ONID and
        /// satellite index, as in the raw format. Satellite name and longitude come from the
        /// satellite with the channel's satellite index.
        /// </summary>
        private static void ReadChannel(XmlNode node, ChannelList channelList)
        {
            // Any Type other than the exact text of ChannelType.Radio is read as TV, including a
            // missing attribute.
            ChannelType type = GetString(node, XML_ATTRIBUTE_TYPE) == ChannelType.Radio.ToString() ? ChannelType.Radio : ChannelType.TV;
            int iSatelliteIndex = GetInt(node, XML_ATTRIBUTE_SATELLITEINDEX);

            // These defaults remain when no satellite has the channel's index. In that case the
            // channel gets an empty satellite name and position 0.
            string strSatellite = string.Empty;
            int iPosition = 0;
            foreach (Satellite satellite in channelList.Satellites)
            {
                if (satellite.Index == iSatelliteIndex)
                {
                    strSatellite = satellite.Name;
                    iPosition = satellite.Longitude;
                    break;
                }
            }

            Channel_UFS910 channel = new Channel_UFS910(iSatelliteIndex, GetInt(node, XML_ATTRIBUTE_INDEX), GetString(node, XML_ATTRIBUTE_NAME), type,
                strSatellite, iPosition, string.Empty, GetChar(node, XML_ATTRIBUTE_POLARIZATION), "____",
                GetBool(node, XML_ATTRIBUTE_ENCRYPTED), GetBool(node, XML_ATTRIBUTE_LOCK), GetBool(node, XML_ATTRIBUTE_SKIP),
                GetInt(node, XML_ATTRIBUTE_FREQUENCY), GetInt(node, XML_ATTRIBUTE_SYMBOLRATE), GetInt(node, XML_ATTRIBUTE_SID),
                GetInt(node, XML_ATTRIBUTE_ONID), GetInt(node, XML_ATTRIBUTE_TID), GetInt(node, XML_ATTRIBUTE_VPID),
                GetInt(node, XML_ATTRIBUTE_APID), GetInt(node, XML_ATTRIBUTE_PCRPID), GetBool(node, XML_ATTRIBUTE_HD));

            // The comparison uses the values the channel holds after construction. It takes the
            // first transponder in list order, so with duplicate transponders the earlier one
            // wins. With no match, ParentTransponder is not set and the channel is still added.
            foreach (Transponder transponder in channelList.Transponders)
            {
                if (channel.Frequency == transponder.Frequency &&
                    channel.TID == transponder.TID &&
                    channel.ONID == transponder.ONID &&
                    iSatelliteIndex == transponder.SatelliteIndex)
                {
                    channel.ParentTransponder = transponder;
                    break;
                }
            }

            // The target list follows the same type decision as above. Favourites of a type can
            // therefore only find channels read with that type.
            if (type == ChannelType.TV)
            {
                channelList.TVChannels.Add(channel);
            }
            else
            {
                channelList.RadioChannels.Add(channel);
            }
        }

        /// <summary>
        /// The Channel children name channels of the favourite's type by Index; the first channel
        /// with that Index is taken, unknown ones are skipped.
        /// </summary>
        private static void ReadFavorite(XmlNode node, ChannelList channelList)
        {
            ChannelType type = GetString(node, XML_ATTRIBUTE_TYPE) == ChannelType.Radio.ToString() ? ChannelType.Radio : ChannelType.TV;

            // A missing ListIndex gives 0. Only "1" in Invisible marks the favourite invisible.
            Favorite_UFS910 favorite = new Favorite_UFS910(type, GetString(node, XML_ATTRIBUTE_NAME), GetInt(node, XML_ATTRIBUTE_LISTINDEX));
            favorite.Invisible = GetBool(node, XML_ATTRIBUTE_INVISIBLE);

            // Only channels already added by ReadChannel can be found. This is why favourites must
            // be read last.
            List<Channel> channels = (type == ChannelType.TV) ? channelList.TVChannels : channelList.RadioChannels;
            // ChildNodes also contains text, whitespace and comment nodes. The name check skips
            // those along with any other elements.
            foreach (XmlNode channelNode in node.ChildNodes)
            {
                if (channelNode.Name == XML_CHANNEL)
                {
                    int iIndex = GetInt(channelNode, XML_ATTRIBUTE_INDEX);
                    // This is a linear search for each entry, so the cost grows with entries times
                    // channels. A favourite that lists the same Index twice gets the channel added
                    // twice, because nothing checks for repeats.
                    foreach (Channel channel in channels)
                    {
                        if (channel.Index == iIndex)
                        {
                            favorite.Channels.Add(channel);
                            break;
                        }
                    }
                }
            }

            if (type == ChannelType.TV)
            {
                channelList.TVFavorites.Add(favorite);
            }
            else
            {
                channelList.RadioFavorites.Add(favorite);
            }
        }

        /// <summary>
        /// The elements named strChildName inside every element named strListName under the root.
        /// </summary>
        private static List<XmlNode> ChildElements(XmlNode rootNode, string strListName, string strChildName)
        {
            List<XmlNode> nodes = new List<XmlNode>();
            // Only direct children of the root are searched. Several list elements with the same
            // name are merged in document order, and matching elements nested deeper are not seen.
            foreach (XmlNode listNode in rootNode.ChildNodes)
            {
                if (listNode.Name == strListName)
                {
                    foreach (XmlNode node in listNode.ChildNodes)
                    {
                        if (node.Name == strChildName)
                        {
                            nodes.Add(node);
                        }
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// A missing attribute gives an empty string.
        /// </summary>
        private static string GetString(XmlNode node, string strAttribute)
        {
            // Attribute names are matched exactly, including case.
            XmlNode attributeNode = node.Attributes.GetNamedItem(strAttribute);
            if (attributeNode != null)
            {
                return attributeNode.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// A missing or unparsable attribute gives 0.
        /// </summary>
        private static int GetInt(XmlNode node, string strAttribute)
        {
            int iValue = 0;
            // TryParse leaves iValue at 0 when it fails. For example, "12a" or "" gives 0, while
            // "-5" gives -5.
            int.TryParse(GetString(node, strAttribute), out iValue);
            return iValue;
        }

        /// <summary>
        /// Only "1" is true.
        /// </summary>
        private static bool GetBool(XmlNode node, string strAttribute)
        {
            // Text such as "true" or "01" reads as false. The writer emits only "1" or "0".
            return GetString(node, strAttribute) == "1";
        }

        /// <summary>
        /// The first character; a missing or empty attribute gives ' '.
        /// </summary>
        private static char GetChar(XmlNode node, string strAttribute)
        {
            string strValue = GetString(node, strAttribute);
            if (strValue.Length > 0)
            {
                // For example, "HV" gives 'H'.
                return strValue[0];
            }
            return ' ';
        }
        #endregion Read from file

        #region Write to file
        /// <summary>
        /// Writes the lists in their order; the list is not changed. Favourites name their
        /// channels by Index, so the channels of one type need distinct indices.
        /// </summary>
        public static void WriteChannelList(ChannelList channelList, string strFilePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The empty standalone argument leaves the standalone attribute out of the
            // declaration.
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", string.Empty));

            XmlElement rootElement = xmlDoc.CreateElement(XML_ROOT);
            xmlDoc.AppendChild(rootElement);

            XmlElement satellitesElement = AppendElement(xmlDoc, rootElement, XML_SATELLITES);
            // The explicit element type in foreach casts each entry. A satellite that is not a
            // Satellite_UFS910 throws InvalidCastException and stops the write before the file is
            // created.
            foreach (Satellite_UFS910 satellite in channelList.Satellites)
            {
                XmlElement element = AppendElement(xmlDoc, satellitesElement, XML_SATELLITE);
                element.SetAttribute(XML_ATTRIBUTE_INDEX, satellite.Index.ToString());
                element.SetAttribute(XML_ATTRIBUTE_NAME, satellite.Name);
                element.SetAttribute(XML_ATTRIBUTE_LO1FREQUENCY, satellite.LO1Frequency.ToString());
                element.SetAttribute(XML_ATTRIBUTE_LO2FREQUENCY, satellite.LO2Frequency.ToString());
                element.SetAttribute(XML_ATTRIBUTE_BANDSWITCHFREQUENCY, satellite.BandSwitchFrequency.ToString());
                element.SetAttribute(XML_ATTRIBUTE_LONGITUDE, satellite.Longitude.ToString());
            }

            XmlElement transpondersElement = AppendElement(xmlDoc, rootElement, XML_TRANSPONDERS);
            foreach (Transponder_UFS910 transponder in channelList.Transponders)
            {
                XmlElement element = AppendElement(xmlDoc, transpondersElement, XML_TRANSPONDER);
                element.SetAttribute(XML_ATTRIBUTE_SATELLITEINDEX, transponder.SatelliteIndex.ToString());
                element.SetAttribute(XML_ATTRIBUTE_FREQUENCY, transponder.Frequency.ToString());
                // SR is stored under SymbolRate, and ReadTransponder passes it back as the symbol
                // rate.
                element.SetAttribute(XML_ATTRIBUTE_SYMBOLRATE, transponder.SR.ToString());
                element.SetAttribute(XML_ATTRIBUTE_TID, transponder.TID.ToString());
                element.SetAttribute(XML_ATTRIBUTE_ONID, transponder.ONID.ToString());
                element.SetAttribute(XML_ATTRIBUTE_POLARIZATION, transponder.Pol.ToString());
                // FEC is written in its XML spelling, which the reader's first comparison accepts.
                // DVBType is written as the enum name the reader compares against.
                element.SetAttribute(XML_ATTRIBUTE_FEC, FEC_UFS910.ToStringForXML(transponder.FEC.FEC_Enum));
                element.SetAttribute(XML_ATTRIBUTE_DVBTYPE, transponder.DVBType.ToString());
            }

            XmlElement channelsElement = AppendElement(xmlDoc, rootElement, XML_CHANNELS);
            // TV channels come first, then radio channels, in one Channels section. The reader
            // sorts them back by the Type attribute, so the order within each type survives a
            // round trip.
            List<Channel> allChannels = new List<Channel>(channelList.TVChannels);
            allChannels.AddRange(channelList.RadioChannels);
            foreach (Channel_UFS910 channel in allChannels)
            {
                XmlElement element = AppendElement(xmlDoc, channelsElement, XML_CHANNEL);
                // The reader turns any Type text other than Radio into TV.
                element.SetAttribute(XML_ATTRIBUTE_TYPE, channel.Type.ToString());
                element.SetAttribute(XML_ATTRIBUTE_INDEX, channel.Index.ToString());
                element.SetAttribute(XML_ATTRIBUTE_NAME, channel.Name);
                // SatID is stored as SatelliteIndex. On reading, it sets the channel's satellite
                // index, name and position and takes part in the transponder match.
                element.SetAttribute(XML_ATTRIBUTE_SATELLITEINDEX, channel.SatID.ToString());
                element.SetAttribute(XML_ATTRIBUTE_FREQUENCY, channel.Frequency.ToString());
                element.SetAttribute(XML_ATTRIBUTE_SYMBOLRATE, channel.SR.ToString());
                element.SetAttribute(XML_ATTRIBUTE_POLARIZATION, channel.Polarization.ToString());
                element.SetAttribute(XML_ATTRIBUTE_TID, channel.TID.ToString());
                element.SetAttribute(XML_ATTRIBUTE_ONID, channel.ONID.ToString());
                element.SetAttribute(XML_ATTRIBUTE_SID, channel.SID.ToString());
                element.SetAttribute(XML_ATTRIBUTE_VPID, channel.VPID.ToString());
                element.SetAttribute(XML_ATTRIBUTE_APID, channel.APID.ToString());
                // PPID is stored under the PCRPID attribute.
                element.SetAttribute(XML_ATTRIBUTE_PCRPID, channel.PPID.ToString());
                // The flags are written as "1" or "0" to match GetBool, which treats only "1" as
                // true.
                element.SetAttribute(XML_ATTRIBUTE_ENCRYPTED, channel.Encrypted ? "1" : "0");
                element.SetAttribute(XML_ATTRIBUTE_LOCK, channel.Lock ? "1" : "0");
                element.SetAttribute(XML_ATTRIBUTE_SKIP, channel.Skip ? "1" : "0");
                element.SetAttribute(XML_ATTRIBUTE_HD, channel.HD ? "1" : "0");
            }

            XmlElement favoritesElement = AppendElement(xmlDoc, rootElement, XML_FAVORITES);
            List<Favorite> allFavorites = new List<Favorite>(channelList.TVFavorites);
            allFavorites.AddRange(channelList.RadioFavorites);
            // As with satellites and channels, each favourite must be a Favorite_UFS910 or the
            // cast throws.
            foreach (Favorite_UFS910 favorite in allFavorites)
            {
                XmlElement element = AppendElement(xmlDoc, favoritesElement, XML_FAVORITE);
                element.SetAttribute(XML_ATTRIBUTE_TYPE, favorite.Type.ToString());
                element.SetAttribute(XML_ATTRIBUTE_LISTINDEX, favorite.ListIndex.ToString());
                element.SetAttribute(XML_ATTRIBUTE_NAME, favorite.Name);
                element.SetAttribute(XML_ATTRIBUTE_INVISIBLE, favorite.Invisible ? "1" : "0");
                // Only the channel's Index is written. On reading, it is looked up among channels
                // of the favourite's own type, so a channel whose Index is shared by an earlier
                // channel of that type comes back as that earlier channel.
                foreach (Channel channel in favorite.Channels)
                {
                    XmlElement channelElement = AppendElement(xmlDoc, element, XML_CHANNEL);
                    channelElement.SetAttribute(XML_ATTRIBUTE_INDEX, channel.Index.ToString());
                }
            }

            // UTF-8 without byte-order mark, tab indented, "\n" line endings.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "\t";
            settings.NewLineChars = "\n";
            settings.Encoding = new UTF8Encoding(false);
            // XmlWriter.Create with a path creates the file or overwrites an existing one. If
            // writing fails partway, the file may be left incomplete.
            using (XmlWriter writer = XmlWriter.Create(strFilePath, settings))
            {
                xmlDoc.WriteTo(writer);
                writer.Flush();
            }
        }

        /// <summary>
        /// The new element belongs to xmlDoc and is appended as the last child of parentNode.
        /// Elements therefore appear in the file in the order of the calls, and the returned
        /// element can then receive attributes or children.
        /// </summary>
        private static XmlElement AppendElement(XmlDocument xmlDoc, XmlNode parentNode, string strName)
        {
            XmlElement element = xmlDoc.CreateElement(strName);
            parentNode.AppendChild(element);
            return element;
        }
        #endregion Write to file
    }
}
