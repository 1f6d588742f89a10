/*
 * Converts in both directions between an XML service list file and a ChannelList holding
 * satellites, transponders, TV and radio channels, and favorite groups. ReadChannelList makes one
 * pass over the root's children to build satellites with their transponders, and channels linked
 * to the transponder whose carrier data matches theirs. A second pass reads the favorites, which
 * refer to channels by number. Configuration elements are kept as raw nodes in the static
 * Satellite_UFS922.SatelliteConfigUFS922 list: each read clears and refills it, and each write
 * copies it back, so a write reproduces the configuration of the most recent read.
 * WriteChannelList drops channels with no transponder, renumbers the rest and emits the element
 * names the reader expects.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace SatChannelListEditor
{
    /// <summary>
    /// All members are static; the only state that outlives a call is the shared
    /// SatelliteConfigUFS922 list on Satellite_UFS922.
    /// </summary>
    class ChannelListFileIO_UFS922
    {
        /// <summary>
        /// Name of the root element; the reader ignores any top-level node with another name, and
        /// the writer creates exactly one.
        /// </summary>
        private const string XML_CHANNELLIST = "Servicelist";

        /// <summary>
        /// Elements of the satellite section: each Satellite holds its name, longitude and band
        /// plus Transponder children. The same Longitude, Band, Frequency, Pol, SymbolRate and FEC
        /// names are reused inside a channel's Carrier element.
        /// </summary>
        private const string XML_SATELLITELIST = "Satellitelist";
        private const string XML_SATELLITE = "Satellite";
        private const string XML_SATNAME = "SatName";
        private const string XML_LONGITUDE = "Longitude";
        private const string XML_BAND = "Band";
        private const string XML_TRANSPONDER = "Transponder";
        private const string XML_FREQUENCY = "Frequency";
        private const string XML_POLARISATION = "Pol";
        private const string XML_SYMBOLRATE = "SymbolRate";
        private const string XML_TID = "Tsid";
        private const string XML_NID = "Nid";
        private const string XML_ONID = "Onid";
        private const string XML_FEC = "FEC";

        /// <summary>
        /// Per-channel elements; Service elements sit directly under the root, not inside a wrapper
        /// list.
        /// </summary>
        private const string XML_CHANNEL = "Service";
        private const string XML_CHANNELINDEX = "ChannelNo";
        private const string XML_CHANNELNAME = "Name";
        private const string XML_SERVICETYPE = "ServiceType";
        private const string XML_ENCRYPTED = "Scrambled";
        private const string XML_SID = "Sid";
        private const string XML_APID = "Apid";
        private const string XML_VPID = "Vpid";
        private const string XML_PCRPID = "PCRpid";
        private const string XML_LOCK = "Locked";
        private const string XML_SKIP = "Skipped";
        private const string XML_CARRIER = "Carrier";

        /// <summary>
        /// Favorite group elements; Name and ChannelNo here are the same strings as the channel
        /// name and index tags, told apart only by their parent element.
        /// </summary>
        private const string XML_FAVORITELIST = "Favoritelist";
        private const string XML_FAVORITE = "FavoriteGroup";
        private const string XML_FAVORITENAME = "Name";
        private const string XML_FAVORITEENTRY = "ChannelNo";

        /// <summary>
        /// Elements with this name inside Satellitelist are not parsed, only stored and written
        /// back verbatim.
        /// </summary>
        private const string XML_CONFIGURATION = "Configuration";

        /// <summary>
        /// Builds a new ChannelList from the file and refills the shared configuration list as a
        /// side effect. TV and radio favorites are each forced to exactly eight groups before
        /// returning.
        /// </summary>
        public static ChannelList ReadChannelList(string strFilePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // XmlDocument.Load throws if the file is missing or is not well-formed XML; nothing is
            // caught here, so the caller sees the exception.
            xmlDoc.Load(strFilePath);

            ChannelList result = new ChannelList();
            // Cleared before parsing so configuration nodes from an earlier read are not mixed
            // with this file's nodes.
            Satellite_UFS922.SatelliteConfigUFS922.Clear();

            foreach (XmlNode node1 in xmlDoc.ChildNodes)
            {
                if (node1.Name == XML_CHANNELLIST)
                {
                    // Satellites and channels are handled in a single pass in document order.
                    // ReadChannel can only link to transponders already read, so a Service element
                    // that comes before Satellitelist is left without a transponder. The writer
                    // puts Satellitelist first.
                    foreach (XmlNode node2 in node1.ChildNodes)
                    {
                        if (node2.Name == XML_SATELLITELIST)
                        {
                            foreach (XmlNode node3 in node2.ChildNodes)
                            {
                                if (node3.Name == XML_SATELLITE)
                                {
                                    ReadSatellite(node3, result);
                                }
                                else if(node3.Name == XML_CONFIGURATION)
                                {
                                    // The node is stored by reference and still belongs to xmlDoc;
                                    // WriteChannelList imports a copy into its own document.
                                    Satellite_UFS922.SatelliteConfigUFS922.Add(node3);
                                }
                            }
                        }
                        else if (node2.Name == XML_CHANNEL)
                        {
                            ReadChannel(node2, result);
                        }
                    }

                    // Favorites are read in a separate pass after every Service element, so their
                    // ChannelNo entries can resolve channels wherever the Favoritelist appears
                    // among the root's children.
                    foreach (XmlNode node in node1.ChildNodes)
                    {
                        if (node.Name == XML_FAVORITELIST)
                        {
                            foreach (XmlNode node2 in node.ChildNodes)
                            {
                                if (node2.Name == XML_FAVORITE)
                                {
                                    ReadFavorite(node2, result);
                                }
                            }
                        }
                    }
                }
            }

            // The list is normalised to eight TV groups: extra groups are removed from the end,
            // keeping the first eight in file order, and missing ones are appended as empty
            // placeholders.
            if (result.TVFavorites.Count != 8)
            {
                if (result.TVFavorites.Count > 8)
                {
                    while (result.TVFavorites.Count != 8)
                    {
                        result.TVFavorites.RemoveAt(result.TVFavorites.Count - 1);
                    }
                }

                if (result.TVFavorites.Count < 8)
                {
                    while (result.TVFavorites.Count != 8)
                    {
                        // The number is taken from the count before the Add. With five groups
                        // read, the loop appends "FAV 6", "FAV 7" and "FAV 8", each followed by ":
                        // - frei -".
                        string strFavName = "FAV " + (result.TVFavorites.Count + 1).ToString() + ": - frei -";
                        Favorite newFav = new Favorite(ChannelType.TV, strFavName);
                        result.TVFavorites.Add(newFav);
                    }
                }
            }

            // Same trimming and padding to eight as for TV, with radio placeholders named "R.FAV
            // n".
            if (result.RadioFavorites.Count != 8)
            {
                if (result.RadioFavorites.Count > 8)
                {
                    while (result.RadioFavorites.Count != 8)
                    {
                        result.RadioFavorites.RemoveAt(result.RadioFavorites.Count - 1);
                    }
                }

                if (result.RadioFavorites.Count < 8)
                {
                    while (result.RadioFavorites.Count != 8)
                    {
                        string strFavName = "R.FAV " + (result.RadioFavorites.Count + 1).ToString() + ": - frei -";
                        Favorite newFav = new Favorite(ChannelType.Radio, strFavName);
                        result.RadioFavorites.Add(newFav);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reads one FavoriteGroup and appends it to the TV or radio favorites, holding references
        /// to channels already in channelList. Groups with a missing or unrecognised ServiceType
        /// are treated as TV.
        /// </summary>
        private static void ReadFavorite(XmlNode favoriteNode, ChannelList channelList)
        {
            string favName = string.Empty;
            ChannelType favType = ChannelType.TV;
            List<int> channelNumbers = new List<int>();

            foreach (XmlNode node in favoriteNode.ChildNodes)
            {
                if (node.Name == XML_FAVORITENAME)
                {
                    favName = node.InnerText;
                }
                else if (node.Name == XML_SERVICETYPE)
                {
                    string nodeValue = node.InnerText;
                    if (nodeValue.ToUpper() == "TV")
                    {
                        favType = ChannelType.TV;
                    }
                    else if (nodeValue.ToUpper() == "RADIO")
                    {
                        favType = ChannelType.Radio;
                    }
                }
                else if (node.Name == XML_FAVORITEENTRY)
                {
                    int entryValue = 0;
                    string strNodeValue = node.InnerText;
                    // Entries that are not integers are dropped silently; valid numbers keep their
                    // file order.
                    if (int.TryParse(strNodeValue, out entryValue))
                    {
                        channelNumbers.Add(entryValue);
                    }
                }
            }

            // A group whose name matches an existing group of the same type is dropped entirely,
            // so the first group read with a given name wins. A group with no Name element gets an
            // empty name, and only one such group per type survives.
            if (favType == ChannelType.Radio)
            {
                foreach (Favorite fav in channelList.RadioFavorites)
                {
                    if (fav.Name == favName)
                    {
                        return; 
                    }
                }

                Favorite newFav = new Favorite(ChannelType.Radio, favName);

                // Maps channel index to channel so each entry is resolved in constant time. Index
                // values must be unique among radio channels, because Dictionary.Add throws on a
                // repeated key.
                Dictionary<int, Channel> d = new Dictionary<int, Channel>();
                foreach (Channel chan in channelList.RadioChannels)
                {
                    d.Add(chan.Index, chan);
                }

                // Numbers with no radio channel of that index are skipped, so the group may end up
                // shorter than its entry list, or empty.
                foreach (int index in channelNumbers)
                {
                    if (d.ContainsKey(index))
                    {
                        Channel channel = d[index];
                        if (channel != null)
                        {
                            newFav.Channels.Add(channel);
                        }
                    }
                }

                // Added even when none of its entries resolved; ReadChannelList later trims to
                // eight, so groups beyond the eighth are lost.
                channelList.RadioFavorites.Add(newFav);
            }
            else
            {
                // Same steps as the radio branch, but resolving against TVChannels; a TV group
                // cannot reference a radio channel.
                foreach (Favorite fav in channelList.TVFavorites)
                {
                    if (fav.Name == favName)
                    {
                        return;
                    }
                }

                Favorite newFav = new Favorite(ChannelType.TV, favName);

                Dictionary<int, Channel> d = new Dictionary<int, Channel>();
                foreach (Channel chan in channelList.TVChannels)
                {
                    d.Add(chan.Index, chan);
                }

                foreach (int index in channelNumbers)
                {
                    if (d.ContainsKey(index))
                    {
                        Channel channel = d[index];
                        if (channel != null)
                        {
                            newFav.Channels.Add(channel);
                        }
                    }
                }

                channelList.TVFavorites.Add(newFav);
            }
            
        }

        /// <summary>
        /// Creates one satellite, then reads its transponders. It uses two passes over the child
        /// nodes so that name, longitude and band are known before any transponder refers to the
        /// satellite, whatever order the children appear in.
        /// </summary>
        private static void ReadSatellite(XmlNode satelliteNode, ChannelList channelList)
        {
            string strSatelliteName = string.Empty;
            int intSatellitePosition = 0;
            string strSatelliteBand = string.Empty;

            foreach (XmlNode node in satelliteNode.ChildNodes)
            {
                if (node.Name == XML_SATNAME)
                {
                    strSatelliteName = node.InnerText;
                }
                else if (node.Name == XML_LONGITUDE)
                {
                    string nodeValue = node.InnerText;
                    // int.TryParse writes 0 on failure, so a missing or malformed longitude gives
                    // position 0.
                    int.TryParse(nodeValue, out intSatellitePosition);
                }
                else if (node.Name == XML_BAND)
                {
                    strSatelliteBand = node.InnerText;
                }
            }

            // The satellite's index is its position in channelList.Satellites at creation: 0 for
            // the first satellite read, 1 for the next, and so on. Transponders copy this index.
            Satellite_UFS922 unionSatellite = new Satellite_UFS922(channelList.Satellites.Count, strSatelliteName,
                intSatellitePosition, strSatelliteBand);
            channelList.Satellites.Add(unionSatellite);

            foreach (XmlNode node in satelliteNode.ChildNodes)
            {
                if (node.Name == XML_TRANSPONDER)
                {
                    ReadTransponder(node, channelList, unionSatellite);
                }
            }
        }

        /// <summary>
        /// Reads one Transponder element, sets its parent satellite and appends it to
        /// channelList.Transponders. Numeric fields that are missing or not integers stay 0.
        /// </summary>
        private static void ReadTransponder(XmlNode transponderNode, ChannelList channelList,
            Satellite_UFS922 parentSatellite)
        {
            int intFreq = 0;
            int intSR = 0;
            int intTID = 0;
            int intNID = 0;
            int intONID = 0;
            char charPol = '-';
            FEC_UFS922 theFEC = new FEC_UFS922(FEC_UFS922.FECEnum.Auto);
            Transponder_UFS922.DVB_Type eType = Transponder_UFS922.DVB_Type.DVB_S;

            foreach (XmlNode node in transponderNode.ChildNodes)
            {
                if (node.Name == XML_FREQUENCY)
                {
                    string nodeValue = node.InnerText;
                    int.TryParse(nodeValue, out intFreq);
                }
                else if (node.Name == XML_POLARISATION)
                {
                    string nodeValue = node.InnerText;
                    // Only the first character of the polarisation text is kept; ReadChannel
                    // compares a carrier's first character against it.
                    charPol = nodeValue[0];
                }
                else if (node.Name == XML_SYMBOLRATE)
                {
                    string nodeValue = node.InnerText;
                    int.TryParse(nodeValue, out intSR);
                }
                else if (node.Name == XML_TID)
                {
                    string nodeValue = node.InnerText;
                    int.TryParse(nodeValue, out intTID);
                }
                else if (node.Name == XML_NID)
                {
                    string nodeValue = node.InnerText;
                    int.TryParse(nodeValue, out intNID);
                }
                else if (node.Name == XML_ONID)
                {
                    string nodeValue = node.InnerText;
                    int.TryParse(nodeValue, out intONID);
                }
                else if (node.Name == XML_FEC)
                {
                    string nodeValue = node.InnerText;
                    // The text is matched against the XML spelling of each FEC enum value in enum
                    // order; the first exact, case-sensitive match wins. Unknown text leaves the
                    // FEC at Auto.
                    Array theValues = Enum.GetValues(FEC_UFS922.FECEnum.Auto.GetType());

                    foreach (FEC_UFS922.FECEnum theValue in theValues)
                    {
                        string strThisFEC = FEC_UFS922.ToStringForXML(theValue);

                        if (nodeValue == strThisFEC)
                        {
                            theFEC = new FEC_UFS922(theValue);
                            break;
                        }
                    }
                }
            }

            // The DVB type is derived from the FEC alone. A FEC that counts as neither DVB-S nor
            // DVB-S2 keeps the DVB_S default set above.
            if (FEC_UFS922.IsDVBS1(theFEC.FEC_Enum))
            {
                eType = Transponder_UFS922.DVB_Type.DVB_S;
            }
            else if (FEC_UFS922.IsDVBS2(theFEC.FEC_Enum))
            {
                eType = Transponder_UFS922.DVB_Type.DVB_S2;
            }
            
            Transponder_UFS922 theTransponder = new Transponder_UFS922(parentSatellite.Index, intFreq, intSR, intTID,
                intNID, intONID, charPol, theFEC, eType);

            // Set after construction; ReadChannel's matching reads Band and Longitude through this
            // reference, and WriteChannelList groups transponders by it.
            theTransponder.ParentSatellite = parentSatellite;
            channelList.Transponders.Add(theTransponder);
        }

        /// <summary>
        /// Reads one Service element and appends a Channel_UFS922 to the TV or radio list, linking
        /// it to a transponder when the carrier data matches one already read. serviceID,
        /// serviceIndex, shortName and program are never read from the XML and always get the
        /// defaults declared here.
        /// </summary>
        private static void ReadChannel(XmlNode channelNode, ChannelList channelList)
        {
            int index = 0;
            string name = string.Empty;
            ChannelType eType = ChannelType.TV;
            string serviceID = string.Empty;
            int serviceIndex = 0;
            string shortName = string.Empty;
            Char freqChar = '-';
            string program = "____";
            bool encrypted = false;
            bool block = false;
            bool skip = false;

            int sid = 0;
            int tid = 0;
            int onid = 0;
            int vpid = 0;
            int apid = 0;
            int ppid = 0;

            int freqValue = 0;
            int srValue = 0;
            string freqSat = string.Empty;

            int satPosition = 0;

            // Stays Auto unless the carrier's FEC text matches a known value; the transponder
            // match then requires the transponder's FEC to be Auto as well.
            FEC_UFS922 curFEC = new FEC_UFS922(FEC_UFS922.FECEnum.Auto);

            foreach (XmlNode channelProperty in channelNode.ChildNodes)
            {
                if (channelProperty.Name == XML_CHANNELINDEX)
                {
                    string strIndex = channelProperty.InnerText;
                    int.TryParse(strIndex, out index);
                }
                else if (channelProperty.Name == XML_CHANNELNAME)
                {
                    name = channelProperty.InnerText;
                }
                else if (channelProperty.Name == XML_SERVICETYPE)
                {
                    string serviceType = channelProperty.InnerText;
                    if (serviceType.ToUpper() == "TV")
                    {
                        eType = ChannelType.TV;
                        continue;
                    }
                    else if (serviceType.ToUpper() == "RADIO")
                    {
                        eType = ChannelType.Radio;
                        continue;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (channelProperty.Name == XML_ENCRYPTED)
                {
                    string strEnc = channelProperty.InnerText;
                    bool.TryParse(strEnc, out encrypted);
                }
                else if (channelProperty.Name == XML_SID)
                {
                    string strSID = channelProperty.InnerText;
                    int.TryParse(strSID, out sid);
                }
                else if (channelProperty.Name == XML_TID)
                {
                    string strTID = channelProperty.InnerText;
                    int.TryParse(strTID, out tid);
                }
                else if (channelProperty.Name == XML_ONID)
                {
                    string strONID = channelProperty.InnerText;
                    int.TryParse(strONID, out onid);
                }
                else if (channelProperty.Name == XML_APID)
                {
                    string strAPID = channelProperty.InnerText;
                    int.TryParse(strAPID, out apid);
                }
                else if (channelProperty.Name == XML_VPID)
                {
                    string strVPID = channelProperty.InnerText;
                    int.TryParse(strVPID, out vpid);
                }
                else if (channelProperty.Name == XML_PCRPID)
                {
                    string strPPID = channelProperty.InnerText;
                    int.TryParse(strPPID, out ppid);
                }
                else if (channelProperty.Name == XML_LOCK)
                {
                    string strLock = channelProperty.InnerText;
                    bool.TryParse(strLock, out block);
                }
                else if (channelProperty.Name == XML_SKIP)
                {
                    string strSkip = channelProperty.InnerText;
                    bool.TryParse(strSkip, out skip);
                }
                else if (channelProperty.Name == XML_CARRIER)
                {
                    foreach (XmlNode carrierElement in channelProperty.ChildNodes)
                    {
                        if (carrierElement.Name == XML_LONGITUDE)
                        {
                            string strSatPosition = carrierElement.InnerText;
                            int.TryParse(strSatPosition, out satPosition);
                        }
                        else if (carrierElement.Name == XML_FREQUENCY)
                        {
                            string strFreq = carrierElement.InnerText;
                            int.TryParse(strFreq, out freqValue);
                        }
                        else if (carrierElement.Name == XML_BAND)
                        {
                            freqSat = carrierElement.InnerText;
                        }
                        else if (carrierElement.Name == XML_SYMBOLRATE)
                        {
                            string strSR = carrierElement.InnerText;
                            int.TryParse(strSR, out srValue);
                        }
                        else if (carrierElement.Name == XML_POLARISATION)
                        {
                            string strPol = carrierElement.InnerText;
                            freqChar = strPol[0];
                        }
                        else if (carrierElement.Name == XML_FEC)
                        {
                            string nodeValue = carrierElement.InnerText;
                            Array theValues = Enum.GetValues(FEC_UFS922.FECEnum.Auto.GetType());
                            
                            foreach (FEC_UFS922.FECEnum theValue in theValues)
                            {
                                string strThisFEC = FEC_UFS922.ToStringForXML(theValue);

                                if (nodeValue == strThisFEC)
                                {
                                    curFEC = new FEC_UFS922(theValue);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Tsid and Onid are stored on the channel but take no part in the transponder search
            // below.
            Channel_UFS922 newChannel = new Channel_UFS922(index, name, eType, serviceID, serviceIndex,
                shortName, freqChar, program, encrypted, block, skip, freqValue, srValue, sid, onid, tid,
                vpid, apid, ppid);

            // The first transponder that matches on all six values — frequency, satellite band,
            // satellite longitude, polarisation, FEC and symbol rate — becomes the parent.
            foreach (Transponder_UFS922 transp in channelList.Transponders)
            {
                if (freqValue == transp.Frequency &&
                    freqSat == transp.ParentSatellite.Band &&
                    satPosition == transp.ParentSatellite.Longitude &&
                    freqChar == transp.Pol &&
                    curFEC.FEC_Enum == transp.FEC.FEC_Enum &&
                    srValue == transp.SR)
                {
                    newChannel.ParentTransponder = transp;
                    break;
                }
            }

            // Fallback for frequencies that differ by exactly one while the other five values
            // match exactly: a carrier at 11494 links to a transponder at 11493 or 11495,
            // whichever comes first in the list.
            if (newChannel.ParentTransponder == null)
            {
                //workaround for transponder frequencies that are off by one
                foreach (Transponder_UFS922 transp in channelList.Transponders)
                {
                    if (freqValue == transp.Frequency - 1 ||
                        freqValue == transp.Frequency + 1)
                    {
                        if (freqSat == transp.ParentSatellite.Band &&
                            satPosition == transp.ParentSatellite.Longitude &&
                            freqChar == transp.Pol &&
                            curFEC.FEC_Enum == transp.FEC.FEC_Enum &&
                            srValue == transp.SR)
                        {
                            newChannel.ParentTransponder = transp;
                            // The channel takes the transponder's frequency, so the two agree from
                            // here on; the writer emits the transponder's value anyway.
                            newChannel.Frequency = transp.Frequency;
                            break;
                        }
                    }
                }
            }

            // A channel with no match keeps a null ParentTransponder and no satellite name or
            // position; it is still added, but WriteChannelList removes it.
            if (newChannel.ParentTransponder != null &&
                newChannel.ParentTransponder.ParentSatellite != null)
            {
                newChannel.Satellite = newChannel.ParentTransponder.ParentSatellite.Name;
                newChannel.Position = newChannel.ParentTransponder.ParentSatellite.Longitude;
            }

            if (newChannel.Type == ChannelType.Radio)
            {
                channelList.RadioChannels.Add(newChannel);
            }
            else
            {
                channelList.TVChannels.Add(newChannel);
            }
        }

        /// <summary>
        /// Writes channelList to strFilePath as a new document, replacing the file. It changes the
        /// passed list: channels without a transponder are removed, and the remaining channels are
        /// sorted and renumbered.
        /// </summary>
        public static void WriteChannelList(ChannelList channelList, string strFilePath)
        {
            // remove channels without transponder
            List<Channel> lostTvChannels = new List<Channel>();
            // Orphans are collected first and removed afterwards, because removing from a List
            // during a foreach over it throws InvalidOperationException.
            List<Channel> lostRadioChannels = new List<Channel>();

            foreach (Channel n in channelList.TVChannels)
            {
                if (n.ParentTransponder == null)
                {
                    lostTvChannels.Add(n);
                }
            }
            foreach (Channel n in lostTvChannels)
            {
                channelList.TVChannels.Remove(n);
            }
            foreach (Channel n in channelList.RadioChannels)
            {
                if (n.ParentTransponder == null)
                {
                    lostRadioChannels.Add(n);
                }
            }
            foreach (Channel n in lostRadioChannels)
            {
                channelList.RadioChannels.Remove(n);
            }

            // Groups transponders by their parent satellite so each can be written inside its
            // Satellite element. A transponder with no parent, or whose parent is not in
            // channelList.Satellites, is left out of the file.
            Dictionary<Satellite_UFS922, List<Transponder_UFS922>> unionSatsTranspsRelation = new Dictionary<Satellite_UFS922, List<Transponder_UFS922>>();
            foreach (Satellite_UFS922 s in channelList.Satellites)
            {
                unionSatsTranspsRelation.Add(s, new List<Transponder_UFS922>());
            }
            foreach (Transponder_UFS922 t in channelList.Transponders)
            {
                if (t.ParentSatellite != null && unionSatsTranspsRelation.ContainsKey((Satellite_UFS922)t.ParentSatellite))
                {
                    unionSatsTranspsRelation[(Satellite_UFS922)t.ParentSatellite].Add(t);
                }
            }

            // sort channels
            channelList.SortChannelsByIndex();
            // Renumbering must happen before any Service or favorite element is written:
            // WriteChannel and WriteFavorite both emit chan.Index, and favorites hold the same
            // Channel objects, so their ChannelNo entries stay consistent with the new numbers.
            channelList.ReIndexTVChannels();
            channelList.ReIndexRadioChannels();

            XmlDocument xmlDoc = new XmlDocument();

            // The declaration carries only the version, with no encoding or standalone attribute.
            XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", string.Empty, string.Empty);
            xmlDoc.AppendChild(xmlDeclaration);

            XmlElement rootNode = xmlDoc.CreateElement(XML_CHANNELLIST);
            xmlDoc.AppendChild(rootNode);

            XmlElement satellitesNode = xmlDoc.CreateElement(XML_SATELLITELIST);
            rootNode.AppendChild(satellitesNode);

            foreach (Satellite_UFS922 sat in channelList.Satellites)
            {
                XmlElement currentSatellite = xmlDoc.CreateElement(XML_SATELLITE);
                WriteSatellite(xmlDoc, currentSatellite, sat);
                satellitesNode.AppendChild(currentSatellite);

                // Every satellite has a key from the map built above, so this lookup cannot miss;
                // a satellite without transponders gets an empty list.
                List<Transponder_UFS922> curTransponders = unionSatsTranspsRelation[sat];

                foreach (Transponder_UFS922 transp in curTransponders)
                {
                    XmlElement currentTransponder = xmlDoc.CreateElement(XML_TRANSPONDER);
                    WriteTransponder(xmlDoc, currentTransponder, transp);
                    currentSatellite.AppendChild(currentTransponder);
                }
            }

            // Configuration nodes come from the last ReadChannelList call and belong to that
            // call's document. ImportNode with deep set to true copies each one, with its subtree,
            // into xmlDoc so it can be appended. They follow all Satellite elements inside
            // Satellitelist.
            foreach (XmlNode n in Satellite_UFS922.SatelliteConfigUFS922)
            {
                XmlNode nc = xmlDoc.ImportNode(n, true);
                satellitesNode.AppendChild(nc);
            }

            // Every element of TVChannels and RadioChannels must be a Channel_UFS922, or the
            // foreach cast throws InvalidCastException. TV channels are written before radio
            // channels, all directly under the root and after Satellitelist, which keeps the order
            // ReadChannelList needs for transponder matching.
            foreach (Channel_UFS922 channel in channelList.TVChannels)
            {
                XmlElement currentChannel = xmlDoc.CreateElement(XML_CHANNEL);
                WriteChannel(xmlDoc, currentChannel, channel, channelList);
                rootNode.AppendChild(currentChannel);
            }

            foreach (Channel_UFS922 channel in channelList.RadioChannels)
            {
                XmlElement currentChannel = xmlDoc.CreateElement(XML_CHANNEL);
                WriteChannel(xmlDoc, currentChannel, channel, channelList);
                rootNode.AppendChild(currentChannel);
            }

            // The favorites section is written last, TV groups before radio groups, each tagged
            // with its ServiceType so the reader can tell them apart.
            XmlElement favoritesNode = xmlDoc.CreateElement(XML_FAVORITELIST);
            rootNode.AppendChild(favoritesNode);

            foreach (Favorite fav in channelList.TVFavorites)
            {
                XmlElement favElement = xmlDoc.CreateElement(XML_FAVORITE);
                WriteFavorite(xmlDoc, favElement, fav);
                favoritesNode.AppendChild(favElement);
            }

            foreach (Favorite fav in channelList.RadioFavorites)
            {
                XmlElement favElement = xmlDoc.CreateElement(XML_FAVORITE);
                WriteFavorite(xmlDoc, favElement, fav);
                favoritesNode.AppendChild(favElement);
            }

            xmlDoc.Save(strFilePath);
        }

        /// <summary>
        /// Writes the three satellite fields with the same tags ReadSatellite accepts; transponders
        /// are appended by the caller after this.
        /// </summary>
        private static void WriteSatellite(XmlDocument xmlDoc, XmlNode satelliteNode, Satellite_UFS922 sat)
        {
            XmlElement nameNode = xmlDoc.CreateElement(XML_SATNAME);
            nameNode.InnerText = sat.Name;
            satelliteNode.AppendChild(nameNode);

            XmlElement positionNode = xmlDoc.CreateElement(XML_LONGITUDE);
            positionNode.InnerText = sat.Longitude.ToString();
            satelliteNode.AppendChild(positionNode);

            XmlElement bandNode = xmlDoc.CreateElement(XML_BAND);
            bandNode.InnerText = sat.Band;
            satelliteNode.AppendChild(bandNode);
        }

        /// <summary>
        /// Writes the transponder's tuning data. FEC uses ToStringForXML, the same mapping
        /// ReadTransponder matches against, so a known FEC value comes back unchanged on the next
        /// read.
        /// </summary>
        private static void WriteTransponder(XmlDocument xmlDoc, XmlNode transponderNode, Transponder_UFS922 transp)
        {
            XmlElement freqNode = xmlDoc.CreateElement(XML_FREQUENCY);
            freqNode.InnerText = transp.Frequency.ToString();
            transponderNode.AppendChild(freqNode);

            XmlElement srNode = xmlDoc.CreateElement(XML_SYMBOLRATE);
            srNode.InnerText = transp.SR.ToString();
            transponderNode.AppendChild(srNode);

            XmlElement onidNode = xmlDoc.CreateElement(XML_ONID);
            onidNode.InnerText = transp.ONID.ToString();
            transponderNode.AppendChild(onidNode);

            XmlElement tidNode = xmlDoc.CreateElement(XML_TID);
            tidNode.InnerText = transp.TID.ToString();
            transponderNode.AppendChild(tidNode);

            XmlElement nidNode = xmlDoc.CreateElement(XML_NID);
            nidNode.InnerText = transp.NID.ToString();
            transponderNode.AppendChild(nidNode);

            XmlElement polNode = xmlDoc.CreateElement(XML_POLARISATION);
            // A char becomes a one-character string, and the reader takes the first character
            // back.
            polNode.InnerText = transp.Pol.ToString();
            transponderNode.AppendChild(polNode);

            XmlElement fecNode = xmlDoc.CreateElement(XML_FEC);
            fecNode.InnerText = FEC_UFS922.ToStringForXML(transp.FEC.FEC_Enum);
            transponderNode.AppendChild(fecNode);
        }

        /// <summary>
        /// Writes one Service element. Carrier values come from the parent transponder and its
        /// satellite, not from the channel's own fields, so ParentTransponder and its
        /// ParentSatellite must both be set. Because the values are copied from the transponder,
        /// the next read finds an exact match.
        /// </summary>
        private static void WriteChannel(XmlDocument xmlDoc, XmlNode channelNode, Channel_UFS922 chan,
            ChannelList channelList)
        {
            XmlElement chanIndexNode = xmlDoc.CreateElement(XML_CHANNELINDEX);
            chanIndexNode.InnerText = chan.Index.ToString();
            channelNode.AppendChild(chanIndexNode);

            XmlElement chanNameNode = xmlDoc.CreateElement(XML_CHANNELNAME);
            chanNameNode.InnerText = chan.Name;
            channelNode.AppendChild(chanNameNode);

            XmlElement sidNode = xmlDoc.CreateElement(XML_SID);
            sidNode.InnerText = chan.SID.ToString();
            channelNode.AppendChild(sidNode);

            XmlElement tidNode = xmlDoc.CreateElement(XML_TID);
            tidNode.InnerText = chan.TID.ToString();
            channelNode.AppendChild(tidNode);

            XmlElement onidNode = xmlDoc.CreateElement(XML_ONID);
            onidNode.InnerText = chan.ONID.ToString();
            channelNode.AppendChild(onidNode);

            XmlElement carrierNode = xmlDoc.CreateElement(XML_CARRIER);
            channelNode.AppendChild(carrierNode);

            XmlElement positionNode = xmlDoc.CreateElement(XML_LONGITUDE);
            positionNode.InnerText = chan.ParentTransponder.ParentSatellite.Longitude.ToString();
            carrierNode.AppendChild(positionNode);

            XmlElement bandNode = xmlDoc.CreateElement(XML_BAND);
            bandNode.InnerText = chan.ParentTransponder.ParentSatellite.Band;
            carrierNode.AppendChild(bandNode);

            XmlElement freqNode = xmlDoc.CreateElement(XML_FREQUENCY);
            freqNode.InnerText = chan.ParentTransponder.Frequency.ToString();
            carrierNode.AppendChild(freqNode);

            XmlElement srNode = xmlDoc.CreateElement(XML_SYMBOLRATE);
            srNode.InnerText = chan.ParentTransponder.SR.ToString();
            carrierNode.AppendChild(srNode);

            XmlElement polNode = xmlDoc.CreateElement(XML_POLARISATION);
            polNode.InnerText = chan.ParentTransponder.Pol.ToString();
            carrierNode.AppendChild(polNode);

            XmlElement fecNode = xmlDoc.CreateElement(XML_FEC);
            // FEC lives on Transponder_UFS922, so the parent transponder must be of that type for
            // this cast.
            fecNode.InnerText = FEC_UFS922.ToStringForXML(((Transponder_UFS922)chan.ParentTransponder).FEC.FEC_Enum);
            carrierNode.AppendChild(fecNode);

            XmlElement vpidNode = xmlDoc.CreateElement(XML_VPID);
            vpidNode.InnerText = chan.VPID.ToString();
            channelNode.AppendChild(vpidNode);

            XmlElement apidNode = xmlDoc.CreateElement(XML_APID);
            apidNode.InnerText = chan.APID.ToString();
            channelNode.AppendChild(apidNode);

            XmlElement ppidNode = xmlDoc.CreateElement(XML_PCRPID);
            ppidNode.InnerText = chan.PPID.ToString();
            channelNode.AppendChild(ppidNode);

            XmlElement encryptNode = xmlDoc.CreateElement(XML_ENCRYPTED);
            // Written as "true" or "false", which bool.TryParse in ReadChannel accepts.
            if (chan.Encrypted)
            {
                encryptNode.InnerText = "true";
            }
            else
            {
                encryptNode.InnerText = "false";
            }
            channelNode.AppendChild(encryptNode);

            XmlElement skipNode = xmlDoc.CreateElement(XML_SKIP);
            if (chan.Skip)
            {
                skipNode.InnerText = "true";
            }
            else
            {
                skipNode.InnerText = "false";
            }
            channelNode.AppendChild(skipNode);

            XmlElement lockNode = xmlDoc.CreateElement(XML_LOCK);
            if (chan.Lock)
            {
                lockNode.InnerText = "true";
            }
            else
            {
                lockNode.InnerText = "false";
            }
            channelNode.AppendChild(lockNode);

            // Written as "Radio" or "TV"; the reader compares in upper case, so it accepts both.
            // Any other type never reaches here, because the writer emits only these two values.
            XmlElement serviceTypeNode = xmlDoc.CreateElement(XML_SERVICETYPE);
            if (chan.Type == ChannelType.Radio)
            {
                serviceTypeNode.InnerText = "Radio";
            }
            else
            {
                serviceTypeNode.InnerText = "TV";
            }
            channelNode.AppendChild(serviceTypeNode);

        }

        /// <summary>
        /// Writes a favorite group as name, type and one ChannelNo per channel, in list order. A
        /// placeholder group with no channels produces only Name and ServiceType.
        /// </summary>
        private static void WriteFavorite(XmlDocument xmlDoc, XmlNode favNode, Favorite fav)
        {
            XmlElement favNameNode = xmlDoc.CreateElement(XML_FAVORITENAME);
            favNameNode.InnerText = fav.Name;
            favNode.AppendChild(favNameNode);

            XmlElement favTypeNode = xmlDoc.CreateElement(XML_SERVICETYPE);
            if (fav.Type == ChannelType.Radio)
            {
                favTypeNode.InnerText = "Radio";
            }
            else
            {
                favTypeNode.InnerText = "TV";
            }
            favNode.AppendChild(favTypeNode);

            foreach (Channel chan in fav.Channels)
            {
                XmlElement favEntryNode = xmlDoc.CreateElement(XML_FAVORITEENTRY);
                // The channel's index after the renumbering in WriteChannelList; ReadFavorite
                // resolves it against the TV or radio list chosen by ServiceType.
                favEntryNode.InnerText = chan.Index.ToString();
                favNode.AppendChild(favEntryNode);
            }
        }
    }
}
