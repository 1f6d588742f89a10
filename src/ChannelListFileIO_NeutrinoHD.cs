/*
 * Reads and writes a channel list kept as three XML files in one folder: services.xml holds
 * satellites, transponders and services, ubouquets.xml holds favorite bouquets, and bouquets.xml
 * holds provider bouquets. Reading must start with services.xml, because both bouquet readers
 * resolve their entries by searching the TV and radio channels that the services pass has already
 * put into the ChannelList. Objects are linked by reference, each transponder to its parent
 * satellite and each channel to its parent transponder, and the services writer rebuilds the XML
 * nesting from those links. Writing deletes the three existing files, then regenerates each one
 * through a shared writer that fixes indentation and encoding.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace SatChannelListEditor
{
    /// <summary>
    /// Static-only class; apart from the two static separator strings, all state passes through the
    /// ChannelList argument of each call.
    /// </summary>
    class ChannelListFileIO_NeutrinoHD
    {
        #region Constants
        /// <summary>
        /// Element names of services.xml: a zapit root holding sat elements, each holding TS
        /// transponder elements, each holding S service elements.
        /// </summary>
        private const string SERVICESXML_ZAPIT = "zapit";
        private const string SERVICESXML_SATELLITE = "sat";
        private const string SERVICESXML_TRANSPONDER = "TS";
        private const string SERVICESXML_SERVICE = "S";

        /// <summary>
        /// Reader and writer share these constants, so changing one alters both directions at once,
        /// and files that still use the old name will no longer be parsed.
        /// </summary>
        private const string SERVICESXML_ATTRIBUTE_API = "api";
        private const string SERVICESXML_ATTRIBUTE_NAME = "name";
        private const string SERVICESXML_ATTRIBUTE_POSITION = "position";
        private const string SERVICESXML_ATTRIBUTE_DISEQC = "diseqc";
        private const string SERVICESXML_ATTRIBUTE_UNCOMMITTED = "uncommited";
        /// <summary>
        /// In TS elements, id and on carry the TID and ONID as hexadecimal text; the reader parses
        /// them with HexNumber and the writer formats them with "x4".
        /// </summary>
        private const string SERVICESXML_ATTRIBUTE_TID = "id";
        private const string SERVICESXML_ATTRIBUTE_ONID = "on";
        private const string SERVICESXML_ATTRIBUTE_FREQUENCY = "frq";
        private const string SERVICESXML_ATTRIBUTE_INVERSION = "inv";
        private const string SERVICESXML_ATTRIBUTE_SYMBOLRATE = "sr";
        private const string SERVICESXML_ATTRIBUTE_FEC = "fec";
        private const string SERVICESXML_ATTRIBUTE_POLARIZATION = "pol";
        /// <summary>
        /// In S elements, i (the SID) and the PID attributes v, a, p, pmt and tx are hexadecimal,
        /// vt is decimal, t is hexadecimal, and s is read as decimal where only 1 means encrypted.
        /// </summary>
        private const string SERVICESXML_ATTRIBUTE_SID = "i";
        private const string SERVICESXML_ATTRIBUTE_SERVICENAME = "n";
        private const string SERVICESXML_ATTRIBUTE_VPID = "v";
        private const string SERVICESXML_ATTRIBUTE_APID = "a";
        private const string SERVICESXML_ATTRIBUTE_PCRPID = "p";
        private const string SERVICESXML_ATTRIBUTE_PMTPID = "pmt";
        private const string SERVICESXML_ATTRIBUTE_VIDEOTEXTPID = "tx";
        private const string SERVICESXML_ATTRIBUTE_VIDEOTYPE = "vt";
        /// <summary>
        /// The same short letters mean different things in the two formats: t is the service type
        /// here but the TID in bouquet files, and s is the encryption flag here but the value named
        /// PROVIDERID in bouquet files.
        /// </summary>
        private const string SERVICESXML_ATTRIBUTE_SERVICETYPE = "t";
        private const string SERVICESXML_ATTRIBUTE_ENCRYPTION = "s";

        /// <summary>
        /// Element names shared by ubouquets.xml and bouquets.xml: a zapit root, Bouquet elements,
        /// and S entries that refer to services by key values instead of repeating their PIDs.
        /// </summary>
        private const string BOUQUETSXML_ZAPIT = "zapit";
        private const string BOUQUETSXML_BOUQUET = "Bouquet";
        private const string BOUQUETSXML_SERVICE = "S";

        /// <summary>
        /// hidden and locked are only written, always as "0", and are never read back.
        /// </summary>
        private const string BOUQUETSXML_ATTRIBUTE_BOUQUETNAME = "name";
        private const string BOUQUETSXML_ATTRIBUTE_HIDDEN = "hidden";
        private const string BOUQUETSXML_ATTRIBUTE_LOCKED = "locked";
        private const string BOUQUETSXML_ATTRIBUTE_SID = "i";
        private const string BOUQUETSXML_ATTRIBUTE_SERVICENAME = "n";
        /// <summary>
        /// Bouquet entries identify a service by SID, name, TID, ONID and frequency; all five must
        /// agree with a loaded channel for the entry to resolve to it.
        /// </summary>
        private const string BOUQUETSXML_ATTRIBUTE_TID = "t";
        private const string BOUQUETSXML_ATTRIBUTE_ONID = "on";
        private const string BOUQUETSXML_ATTRIBUTE_PROVIDERID = "s";
        private const string BOUQUETSXML_ATTRIBUTE_FREQUENCY = "frq";

        /// <summary>
        /// One-character strings for character codes 134 and 135, removed from every service name
        /// read from any of the files; names are written back as stored, so removed characters are
        /// not restored on save.
        /// </summary>
        private static string m_DVBSeparatorChar134 = ((char)134).ToString();
        private static string m_DVBSeparatorChar135 = ((char)135).ToString();
        #endregion Constants

        #region Read from directory
        /// <summary>
        /// Builds a new ChannelList from the three files in strFolder and returns it; the call
        /// order matters, since both bouquet passes match against channels that ReadServicesXML has
        /// already added.
        /// </summary>
        public static ChannelList ReadChannelList(string strFolder, Configuration configuration)
        {
            ChannelList channelList = new ChannelList();

            // services.xml and ubouquets.xml are loaded without an existence check, so if either
            // is absent XmlDocument.Load throws and the exception leaves this method with no list
            // returned.
            ReadServicesXML(strFolder, channelList, configuration);
            ReadUBouquetsXML(strFolder, channelList);
            // Runs last so provider names are stamped onto channels that already exist; this is
            // the only one of the three files allowed to be missing.
            ReadBouquetsXML(strFolder, channelList);

            return channelList;
        }

        /// <summary>
        /// Walks services.xml top-down, creating one satellite per sat element, one transponder per
        /// TS element and one channel per S element whose service type the configuration classes as
        /// TV or radio. Each object is added to the ChannelList as soon as it is built and linked
        /// to its parent by reference.
        /// </summary>
        private static void ReadServicesXML(string strFolder, ChannelList channelList, Configuration configuration)
        {
            string strFilePath = System.IO.Path.Combine(strFolder, "services.xml");

            // Only direct children of the document are scanned for a zapit element, so the XML
            // declaration and any top-level comments are passed over by name.
            System.Xml.XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(strFilePath);

            foreach (System.Xml.XmlNode zapitNode in xmlDoc.ChildNodes)
            {
                if (zapitNode.Name == SERVICESXML_ZAPIT)
                {
                    foreach (System.Xml.XmlNode satellitesNode in zapitNode.ChildNodes)
                    {
                        if (satellitesNode.Name == SERVICESXML_SATELLITE)
                        {
                            // Defaults apply only when an attribute is absent; int.TryParse sets
                            // its out value to 0 on failure, so a present but unparsable diseqc or
                            // uncommited value becomes 0, not -1.
                            string satelliteName = string.Empty;
                            int longitude = 0;
                            int diseqc = -1;
                            int uncommitted = -1;

                            // The satellite name is looked up with a literal "name", the same text
                            // as SERVICESXML_ATTRIBUTE_NAME that the writer uses.
                            System.Xml.XmlNode nameNode = satellitesNode.Attributes.GetNamedItem("name");
                            if (nameNode != null)
                            {
                                satelliteName = nameNode.Value;
                            }

                            System.Xml.XmlNode positionNode = satellitesNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_POSITION);
                            if (positionNode != null)
                            {
                                string strValues = positionNode.Value;
                                // position is parsed as a signed decimal integer and stored as the
                                // satellite's longitude unchanged; the writer emits it again with
                                // ToString.
                                int.TryParse(strValues, out longitude);
                            }

                            System.Xml.XmlNode diseqcNode = satellitesNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_DISEQC);
                            if (diseqcNode != null)
                            {
                                string strValues = diseqcNode.Value;
                                int.TryParse(strValues, out diseqc);
                            }

                            System.Xml.XmlNode uncommittedNode = satellitesNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_UNCOMMITTED);
                            if (uncommittedNode != null)
                            {
                                string strValues = uncommittedNode.Value;
                                int.TryParse(strValues, out uncommitted);
                            }

                            // The index is the list count before Add, so satellites get 0, 1, 2 in
                            // document order; each transponder records it through satellite.Index.
                            Satellite_NeutrinoHD satellite = new Satellite_NeutrinoHD(channelList.Satellites.Count, satelliteName, longitude, diseqc, uncommitted);
                            channelList.Satellites.Add(satellite);

                            foreach (System.Xml.XmlNode transpondersNode in satellitesNode.ChildNodes)
                            {
                                if (transpondersNode.Name == SERVICESXML_TRANSPONDER)
                                {
                                    // Same rule as for satellites: these defaults survive only a
                                    // missing attribute, while a malformed one leaves 0; for
                                    // example inv="x" yields inversion 0 instead of 2.
                                    int tid = 0;
                                    int onid = 0;
                                    int frequency = 0;
                                    int inversion = 2;
                                    int symbolRate = 0;
                                    Transponder_NeutrinoHD.FEC_NHD fec = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                    char polarity = 'H';
                                    Transponder_NeutrinoHD.Polarization_NHD polarization = Transponder_NeutrinoHD.Polarization_NHD.Horizontal;

                                    System.Xml.XmlNode tidNode = transpondersNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_TID);
                                    if (tidNode != null)
                                    {
                                        string strValues = tidNode.Value;
                                        // HexNumber accepts hex digits without a "0x" prefix, so
                                        // id="13ef" yields 5103, while "0x13ef" fails to parse and
                                        // leaves 0.
                                        int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out tid);
                                    }

                                    System.Xml.XmlNode onidNode = transpondersNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_ONID);
                                    if (onidNode != null)
                                    {
                                        string strValues = onidNode.Value;
                                        int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out onid);
                                    }

                                    System.Xml.XmlNode frequencyNode = transpondersNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_FREQUENCY);
                                    if (frequencyNode != null)
                                    {
                                        string strValues = frequencyNode.Value;
                                        // frq is decimal; the bouquet readers compare
                                        // channel.Frequency divided by 1000 against their own frq,
                                        // so this value must stay in the unit that division
                                        // expects.
                                        int.TryParse(strValues, out frequency);
                                    }

                                    System.Xml.XmlNode inversionNode = transpondersNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_INVERSION);
                                    if (inversionNode != null)
                                    {
                                        string strValues = inversionNode.Value;
                                        int.TryParse(strValues, out inversion);
                                    }

                                    System.Xml.XmlNode symbolRateNode = transpondersNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_SYMBOLRATE);
                                    if (symbolRateNode != null)
                                    {
                                        string strValues = symbolRateNode.Value;
                                        int.TryParse(strValues, out symbolRate);
                                    }

                                    System.Xml.XmlNode fecNode = transpondersNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_FEC);
                                    if (fecNode != null)
                                    {
                                        string strValues = fecNode.Value;
                                        int iFec = 0;
                                        int.TryParse(strValues, out iFec);
                                        // The integer is cast to the enum without a range check,
                                        // so a number outside the defined FEC_NHD members is kept
                                        // as is and written back unchanged.
                                        fec = (Transponder_NeutrinoHD.FEC_NHD)iFec;
                                    }

                                    System.Xml.XmlNode polarizationNode = transpondersNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_POLARIZATION);
                                    if (polarizationNode != null)
                                    {
                                        string strValues = polarizationNode.Value;
                                        int iPolarity = 0;
                                        int.TryParse(strValues, out iPolarity);
                                        // Only the Vertical value maps to the 'V' character; every
                                        // other number, including undefined ones, maps to 'H',
                                        // while the raw enum value stays in polarization for
                                        // writing.
                                        polarization = (Transponder_NeutrinoHD.Polarization_NHD)iPolarity;
                                        if (polarization == Transponder_NeutrinoHD.Polarization_NHD.Vertical)
                                        {
                                            polarity = 'V';
                                        }
                                        else
                                        {
                                            polarity = 'H';
                                        }
                                    }

                                    // The transponder is registered even when it has no S
                                    // children, so empty transponders survive a load and are
                                    // written back.
                                    Transponder_NeutrinoHD transponder = new Transponder_NeutrinoHD(satellite.Index, frequency, symbolRate, tid, onid, polarity, polarization, fec);
                                    // ParentSatellite is what WriteServicesXML compares by
                                    // reference to nest this transponder under its sat element
                                    // again.
                                    transponder.ParentSatellite = satellite;
                                    channelList.Transponders.Add(transponder);

                                    foreach (System.Xml.XmlNode serviceNode in transpondersNode.ChildNodes)
                                    {
                                        if (serviceNode.Name == SERVICESXML_SERVICE)
                                        {
                                            // channelNumber stays 0 for every service, since no
                                            // number attribute is read from services.xml.
                                            int channelNumber = 0;
                                            int sid = 0;
                                            string serviceName = string.Empty;
                                            int vPID = 0;
                                            int aPID = 0;
                                            int pcrPID = 0;
                                            int pmtPID = 0;
                                            int vtxPID = 0;
                                            Channel_NeutrinoHD.VideoType_NHD videoType = Channel_NeutrinoHD.VideoType_NHD.SD;
                                            Channel_NeutrinoHD.ServiceType_NHD serviceType = Channel_NeutrinoHD.ServiceType_NHD.TV;
                                            bool encrypted = false;

                                            System.Xml.XmlNode sidNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_SID);
                                            if (sidNode != null)
                                            {
                                                string strValues = sidNode.Value;
                                                // The SID is hexadecimal, e.g. i="190b" gives 6411;
                                                // a missing or malformed i leaves 0.
                                                int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out sid);
                                            }

                                            System.Xml.XmlNode nNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_SERVICENAME);
                                            if (nNode != null)
                                            {
                                                serviceName = nNode.Value;
                                                // Both separator characters are stripped before the
                                                // name is stored; the bouquet readers strip them the
                                                // same way, so both sides of the later name
                                                // comparison are cleaned alike.
                                                serviceName = serviceName.Replace(m_DVBSeparatorChar134, string.Empty);
                                                serviceName = serviceName.Replace(m_DVBSeparatorChar135, string.Empty);
                                            }

                                            System.Xml.XmlNode vidNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_VPID);
                                            if (vidNode != null)
                                            {
                                                string strValues = vidNode.Value;
                                                // A PID attribute that is absent stays 0; the writer
                                                // omits PIDs equal to 0, so this absence
                                                // round-trips.
                                                int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out vPID);
                                            }

                                            System.Xml.XmlNode aNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_APID);
                                            if (aNode != null)
                                            {
                                                string strValues = aNode.Value;
                                                int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out aPID);
                                            }

                                            System.Xml.XmlNode pNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_PCRPID);
                                            if (pNode != null)
                                            {
                                                string strValues = pNode.Value;
                                                int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out pcrPID);
                                            }

                                            System.Xml.XmlNode pmtNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_PMTPID);
                                            if (pmtNode != null)
                                            {
                                                string strValues = pmtNode.Value;
                                                int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out pmtPID);
                                            }

                                            System.Xml.XmlNode txtNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_VIDEOTEXTPID);
                                            if (txtNode != null)
                                            {
                                                string strValues = txtNode.Value;
                                                int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out vtxPID);
                                            }

                                            System.Xml.XmlNode vtNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_VIDEOTYPE);
                                            if (vtNode != null)
                                            {
                                                int iVt = 0;
                                                string strValues = vtNode.Value;
                                                int.TryParse(strValues, out iVt);
                                                // vt is parsed as decimal while t below is
                                                // hexadecimal, matching the writer, which formats vt
                                                // with ToString() and t with ToString("x").
                                                videoType = (Channel_NeutrinoHD.VideoType_NHD)iVt;
                                            }

                                            System.Xml.XmlNode tNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_SERVICETYPE);
                                            if (tNode != null)
                                            {
                                                int iSt = 0;
                                                string strValues = tNode.Value;
                                                // For example t="a" yields service type 10 here, and
                                                // the writer emits 10 back as "a"; a decimal parse
                                                // of the same text would fail and leave 0.
                                                int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out iSt);
                                                serviceType = (Channel_NeutrinoHD.ServiceType_NHD)iSt;
                                            }

                                            System.Xml.XmlNode sNode = serviceNode.Attributes.GetNamedItem(SERVICESXML_ATTRIBUTE_ENCRYPTION);
                                            if (sNode != null)
                                            {
                                                int iEncrypted = 0;
                                                string strValues = sNode.Value;
                                                int.TryParse(strValues, out iEncrypted);
                                                // Only the exact value 1 marks the service
                                                // encrypted; 0, 2, a missing attribute or unparsable
                                                // text all give false.
                                                if (iEncrypted == 1)
                                                {
                                                    encrypted = true;
                                                }
                                                else
                                                {
                                                    encrypted = false;
                                                }
                                            }

                                            ChannelType channelType = ChannelType.TV;
                                            bool isOk = true;

                                            // The TV list is checked first, so a service type
                                            // present in both configuration lists is classed as
                                            // TV.
                                            if (configuration.NeutrinoHD_TVServiceTypes.Contains((int)serviceType))
                                            {
                                                channelType = ChannelType.TV;
                                            }
                                            else if (configuration.NeutrinoHD_RadioServiceTypes.Contains((int)serviceType))
                                            {
                                                channelType = ChannelType.Radio;
                                            }
                                            else
                                            {
                                                isOk = false;
                                            }

                                            // Services whose type is in neither list are dropped
                                            // here and never enter the ChannelList, so
                                            // WriteChannelList after a load does not reproduce
                                            // them.
                                            if (isOk)
                                            {
                                                // Frequency, SR, TID, ONID and polarity are taken
                                                // from the transponder rather than the S element, so
                                                // bouquet entries are later matched against
                                                // transponder values.
                                                Channel_NeutrinoHD channel = new Channel_NeutrinoHD(
                                                    channelNumber,
                                                    serviceName,
                                                    channelType,
                                                    satellite.Name,
                                                    satellite.Longitude,
                                                    string.Empty,
                                                    transponder.Pol,
                                                    encrypted,
                                                    false,
                                                    false,
                                                    transponder.Frequency,
                                                    transponder.SR,
                                                    sid,
                                                    transponder.ONID,
                                                    transponder.TID,
                                                    vPID,
                                                    aPID,
                                                    pcrPID,
                                                    pmtPID,
                                                    vtxPID,
                                                    videoType,
                                                    serviceType);
                                                // ParentTransponder is the reference
                                                // WriteServicesXML uses to place this channel under
                                                // its TS element again.
                                                channel.ParentTransponder = transponder;

                                                // channelType can only be TV or Radio at this point,
                                                // so this branch files the channel by the same
                                                // classification made above.
                                                if (channelType == ChannelType.TV)
                                                {
                                                    channelList.TVChannels.Add(channel);
                                                }
                                                else
                                                {
                                                    channelList.RadioChannels.Add(channel);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads favorite bouquets from ubouquets.xml and turns each Bouquet element into one
        /// Favorite, added to TVFavorites or RadioFavorites. Every entry is resolved by scanning
        /// all loaded channels, so the cost grows with entries times channels.
        /// </summary>
        private static void ReadUBouquetsXML(string strFolder, ChannelList channelList)
        {
            string filePath = System.IO.Path.Combine(strFolder, "ubouquets.xml");

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(filePath);

            foreach (XmlNode zapitNode in xmlDoc.ChildNodes)
            {
                // SERVICESXML_ZAPIT is used for the root here; it holds the same text as
                // BOUQUETSXML_ZAPIT.
                if (zapitNode.Name == SERVICESXML_ZAPIT)
                {
                    foreach (XmlNode bouquetNode in zapitNode.ChildNodes)
                    {
                        if (bouquetNode.Name == BOUQUETSXML_BOUQUET)
                        {
                            string bouquetName = string.Empty;

                            XmlNode nameNode = bouquetNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_BOUQUETNAME);
                            if (nameNode != null)
                            {
                                bouquetName = nameNode.Value;
                            }

                            // Matches are collected separately for TV and radio so the bouquet's
                            // type can be chosen once all its entries have been seen.
                            List<Channel_NeutrinoHD> tvChannelsInBouquet = new List<Channel_NeutrinoHD>();
                            List<Channel_NeutrinoHD> radioChannelsInBouquet = new List<Channel_NeutrinoHD>();

                            foreach (XmlNode serviceNode in bouquetNode.ChildNodes)
                            {
                                if (serviceNode.Name == SERVICESXML_SERVICE)
                                {
                                    int sid = 0;
                                    string name = string.Empty;
                                    int tid = 0;
                                    int onid = 0;
                                    int providerID = 0;
                                    int frequency = 0;

                                    XmlNode sidNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_SID);
                                    if (sidNode != null)
                                    {
                                        string strValues = sidNode.Value;
                                        int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out sid);
                                    }

                                    XmlNode nNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_SERVICENAME);
                                    if (nNode != null)
                                    {
                                        name = nNode.Value;
                                        name = name.Replace(m_DVBSeparatorChar134, string.Empty);
                                        name = name.Replace(m_DVBSeparatorChar135, string.Empty);
                                    }

                                    XmlNode tidNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_TID);
                                    if (tidNode != null)
                                    {
                                        string strValues = tidNode.Value;
                                        int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out tid);
                                    }

                                    XmlNode onidNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_ONID);
                                    if (onidNode != null)
                                    {
                                        string strValues = onidNode.Value;
                                        int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out onid);
                                    }

                                    XmlNode providerNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_PROVIDERID);
                                    if (providerNode != null)
                                    {
                                        string strValues = providerNode.Value;
                                        int.TryParse(strValues, out providerID);
                                    }

                                    XmlNode frequencyNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_FREQUENCY);
                                    if (frequencyNode != null)
                                    {
                                        string strValues = frequencyNode.Value;
                                        int.TryParse(strValues, out frequency);
                                    }

                                    // Each entry is compared against every channel; an entry that
                                    // matches several channels adds all of them, and an entry
                                    // listed twice adds its channel twice.
                                    foreach (Channel_NeutrinoHD channel in channelList.TVChannels)
                                    {
                                        // The name test is an exact, case-sensitive string
                                        // comparison, and SID, TID and ONID come from hex text, so
                                        // an entry resolves only when all five values agree with
                                        // what ReadServicesXML stored.
                                        if (channel.SID == sid
                                            && channel.Name == name
                                            && channel.TID == tid
                                            && channel.ONID == onid
                                            && (channel.Frequency / 1000) == frequency)
                                        {
                                            tvChannelsInBouquet.Add(channel);
                                        }
                                    }

                                    // Radio channels are searched with the same five-part test,
                                    // independently of any TV match for the same entry.
                                    foreach (Channel_NeutrinoHD channel in channelList.RadioChannels)
                                    {
                                        if (channel.SID == sid
                                            && channel.Name == name
                                            && channel.TID == tid
                                            && channel.ONID == onid
                                            && (channel.Frequency / 1000) == frequency)
                                        {
                                            radioChannelsInBouquet.Add(channel);
                                        }
                                    }
                                }
                            }

                            // Majority decides the bouquet type: 3 TV and 1 radio match gives a TV
                            // favorite holding only the 3 TV channels, while a tie, including 0
                            // and 0, gives a radio favorite, so an empty or unresolved bouquet
                            // still appears as an empty radio favorite.
                            if (tvChannelsInBouquet.Count > radioChannelsInBouquet.Count)
                            {
                                // The favorite is added to the list before it is filled, so it is
                                // present even when the loop adds nothing.
                                Favorite newFavoriteTVChannels = new Favorite(ChannelType.TV, bouquetName);
                                channelList.TVFavorites.Add(newFavoriteTVChannels);
                                foreach (Channel_NeutrinoHD channel in tvChannelsInBouquet)
                                {
                                    newFavoriteTVChannels.Channels.Add(channel);
                                }
                            }
                            else
                            {
                                // Matches of the losing type are discarded; a bouquet with 2 radio
                                // and 2 TV matches keeps only the 2 radio channels.
                                Favorite newFavoriteRadioChannels = new Favorite(ChannelType.Radio, bouquetName);
                                channelList.RadioFavorites.Add(newFavoriteRadioChannels);
                                foreach (Channel_NeutrinoHD channel in radioChannelsInBouquet)
                                {
                                    newFavoriteRadioChannels.Channels.Add(channel);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads provider bouquets and sets each matched channel's Provider to the bouquet name; no
        /// Favorite objects are created from this file.
        /// </summary>
        private static void ReadBouquetsXML(string strFolder, ChannelList channelList)
        {
            string filePath = System.IO.Path.Combine(strFolder, "bouquets.xml");
            // A missing bouquets.xml is allowed and leaves every channel's Provider untouched.
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(filePath);
            foreach (XmlNode zapitNode in xmlDoc.ChildNodes)
            {
                if (zapitNode.Name == SERVICESXML_ZAPIT)
                {
                    foreach (XmlNode bouquetNode in zapitNode.ChildNodes)
                    {
                        if (bouquetNode.Name == BOUQUETSXML_BOUQUET)
                        {
                            // A Bouquet element without a name attribute gives an empty
                            // bouquetName, which WriteBouquetsXML treats as having no provider.
                            string bouquetName = string.Empty;

                            XmlNode nameNode = bouquetNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_BOUQUETNAME);
                            if (nameNode != null)
                            {
                                bouquetName = nameNode.Value;
                            }

                            foreach (XmlNode serviceNode in bouquetNode.ChildNodes)
                            {
                                if (serviceNode.Name == SERVICESXML_SERVICE)
                                {
                                    int sid = 0;
                                    string name = string.Empty;
                                    int tid = 0;
                                    int onid = 0;
                                    int providerID = 0;
                                    int frequency = 0;

                                    XmlNode sidNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_SID);
                                    if (sidNode != null)
                                    {
                                        string strValues = sidNode.Value;
                                        int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out sid);
                                    }

                                    XmlNode nNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_SERVICENAME);
                                    if (nNode != null)
                                    {
                                        name = nNode.Value;
                                        name = name.Replace(m_DVBSeparatorChar134, string.Empty);
                                        name = name.Replace(m_DVBSeparatorChar135, string.Empty);
                                    }

                                    XmlNode tidNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_TID);
                                    if (tidNode != null)
                                    {
                                        string strValues = tidNode.Value;
                                        int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out tid);
                                    }

                                    XmlNode onidNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_ONID);
                                    if (onidNode != null)
                                    {
                                        string strValues = onidNode.Value;
                                        int.TryParse(strValues, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out onid);
                                    }

                                    XmlNode providerNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_PROVIDERID);
                                    if (providerNode != null)
                                    {
                                        string strValues = providerNode.Value;
                                        int.TryParse(strValues, out providerID);
                                    }

                                    XmlNode frequencyNode = serviceNode.Attributes.GetNamedItem(BOUQUETSXML_ATTRIBUTE_FREQUENCY);
                                    if (frequencyNode != null)
                                    {
                                        string strValues = frequencyNode.Value;
                                        int.TryParse(strValues, out frequency);
                                        // Like the favourites reader, the channel's frequency is
                                        // divided by 1000 for the comparison, so 10817500 matches
                                        // frq="10817".
                                    }

                                    foreach (Channel_NeutrinoHD channel in channelList.TVChannels)
                                    {
                                        if (channel.SID == sid
                                            && channel.Name == name
                                            && channel.TID == tid
                                            && channel.ONID == onid
                                            && (channel.Frequency / 1000) == frequency)
                                        {
                                            // A channel listed in several bouquets ends up with
                                            // the name of the last one in document order, since
                                            // each match overwrites Provider.
                                            channel.Provider = bouquetName;
                                        }
                                    }

                                    foreach (Channel_NeutrinoHD channel in channelList.RadioChannels)
                                    {
                                        if (channel.SID == sid
                                            && channel.Name == name
                                            && channel.TID == tid
                                            && channel.ONID == onid
                                            && (channel.Frequency / 1000) == frequency)
                                        {
                                            channel.Provider = bouquetName;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion Read from directory

        #region Write to directory
        /// <summary>
        /// Replaces the three files in strFolder with ones generated from channelList; all
        /// deletions happen before any writing starts, so a failure in a later writer leaves the
        /// folder without the files not yet written.
        /// </summary>
        public static void WriteChannelList(ChannelList channelList, string strFolder)
        {
            // When the folder does not exist nothing is deleted, and it is not created here
            // either, so the writers need an existing folder.
            if (System.IO.Directory.Exists(strFolder))
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(strFolder);
                System.IO.FileInfo[] fileInfos = di.GetFiles();

                foreach (System.IO.FileInfo fileInfo in fileInfos)
                {
                    // Names are lowered before comparison so "Services.XML" is also removed; other
                    // files in the folder are left alone.
                    string fileName = fileInfo.Name.ToLower();
                    if (fileName == "services.xml"
                        || fileName == "ubouquets.xml"
                        || fileName == "bouquets.xml")
                    {
                        fileInfo.Delete();
                    }
                }
            }

            // Each writer builds its own XmlDocument from channelList and does not depend on the
            // output of the others.
            WriteServicesXML(channelList, strFolder);
            WriteUBouquetsXML(channelList, strFolder);
            WriteBouquetsXML(channelList, strFolder);
        }

        /// <summary>
        /// Rebuilds services.xml by nesting: for each satellite, every transponder whose
        /// ParentSatellite is that object, and under it every TV then radio channel whose
        /// ParentTransponder is that transponder. Matching is by reference, so transponders or
        /// channels whose parent is not in the lists are not written. The nested scans cost
        /// satellites times transponders times channels.
        /// </summary>
        public static void WriteServicesXML(ChannelList channelList, string strFolder)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

            System.Xml.XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", string.Empty);
            // The declaration names UTF-8, and WriteFile encodes with UTF-8 as well, so header and
            // bytes agree.
            xmlDoc.AppendChild(xmldecl);

            System.Xml.XmlElement zapitElement = xmlDoc.CreateElement(SERVICESXML_ZAPIT);
            xmlDoc.AppendChild(zapitElement);
            // api="3" is set only on this root; the two bouquet files get a zapit root without
            // attributes.
            zapitElement.SetAttribute(SERVICESXML_ATTRIBUTE_API, "3");

            // Satellites are written in list order, which is also the order ReadServicesXML
            // assigns indices from on the next load.
            foreach (Satellite_NeutrinoHD satellite in channelList.Satellites)
            {
                System.Xml.XmlElement satelliteElement = xmlDoc.CreateElement(SERVICESXML_SATELLITE);
                zapitElement.AppendChild(satelliteElement);
                satelliteElement.SetAttribute(SERVICESXML_ATTRIBUTE_NAME, satellite.Name);
                satelliteElement.SetAttribute(SERVICESXML_ATTRIBUTE_POSITION, satellite.Longitude.ToString());
                satelliteElement.SetAttribute(SERVICESXML_ATTRIBUTE_DISEQC, satellite.Diseqc.ToString());
                satelliteElement.SetAttribute(SERVICESXML_ATTRIBUTE_UNCOMMITTED, satellite.Uncommitted.ToString());

                foreach (Transponder_NeutrinoHD transponder in channelList.Transponders)
                {
                    if (transponder.ParentSatellite == satellite)
                    {
                        System.Xml.XmlElement transponderElement = xmlDoc.CreateElement(SERVICESXML_TRANSPONDER);
                        satelliteElement.AppendChild(transponderElement);
                        // "x4" pads to at least four lowercase hex digits: 255 becomes "00ff" and
                        // 5103 becomes "13ef"; larger values get more digits.
                        transponderElement.SetAttribute(SERVICESXML_ATTRIBUTE_TID, transponder.TID.ToString("x4"));
                        transponderElement.SetAttribute(SERVICESXML_ATTRIBUTE_ONID, transponder.ONID.ToString("x4"));
                        transponderElement.SetAttribute(SERVICESXML_ATTRIBUTE_FREQUENCY, transponder.Frequency.ToString());
                        // Inversion is always written as "2", whatever the file held when it was
                        // read.
                        transponderElement.SetAttribute(SERVICESXML_ATTRIBUTE_INVERSION, "2");
                        transponderElement.SetAttribute(SERVICESXML_ATTRIBUTE_SYMBOLRATE, transponder.SR.ToString());
                        // FEC and polarization are written as the enum's integer value, the same
                        // number the reader casts back.
                        transponderElement.SetAttribute(SERVICESXML_ATTRIBUTE_FEC, ((int)transponder.FEC).ToString());
                        transponderElement.SetAttribute(SERVICESXML_ATTRIBUTE_POLARIZATION, ((int)transponder.Polarization).ToString());

                        // Within each transponder all TV services come before all radio services,
                        // whatever order the original file had.
                        foreach (Channel_NeutrinoHD channel in channelList.TVChannels)
                        {
                            if (channel.ParentTransponder == transponder)
                            {
                                AddServiceNodeToTransponderNode(xmlDoc, transponderElement, channel);
                            }
                        }

                        foreach (Channel_NeutrinoHD channel in channelList.RadioChannels)
                        {
                            if (channel.ParentTransponder == transponder)
                            {
                                AddServiceNodeToTransponderNode(xmlDoc, transponderElement, channel);
                            }
                        }
                    }
                }
            }

            // WriteFile creates the file at this path, replacing any existing one.
            string filePath = System.IO.Path.Combine(strFolder, "services.xml");
            WriteFile(filePath, xmlDoc);
        }

        /// <summary>
        /// Adds one S element for a channel, writing the SID and name always, each PID only when it
        /// is non-zero, then the video type, service type and encryption flag.
        /// </summary>
        private static void AddServiceNodeToTransponderNode(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode transponderNode, Channel_NeutrinoHD channel)
        {
            System.Xml.XmlElement serviceElement = xmlDoc.CreateElement(SERVICESXML_SERVICE);
            transponderNode.AppendChild(serviceElement);
            // The SID uses "x4", so 6411 is written as "190b".
            serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_SID, channel.SID.ToString("x4"));
            serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_SERVICENAME, channel.Name);

            // PIDs use "x" without padding, so a PID of 100 becomes "64"; a zero PID is left out
            // entirely, which the reader turns back into 0.
            if (channel.VPID != 0)
            {
                serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_VPID, channel.VPID.ToString("x"));
            }

            if (channel.APID != 0)
            {
                serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_APID, channel.APID.ToString("x"));
            }

            if (channel.PPID != 0)
            {
                serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_PCRPID, channel.PPID.ToString("x"));
            }

            if (channel.PMTPID != 0)
            {
                serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_PMTPID, channel.PMTPID.ToString("x"));
            }

            if (channel.VideoTextPID != 0)
            {
                serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_VIDEOTEXTPID, channel.VideoTextPID.ToString("x"));
            }

            // Video type is decimal and service type hexadecimal, mirroring how ReadServicesXML
            // parses vt and t.
            string strVideoType = ((int)channel.VideoType).ToString();
            serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_VIDEOTYPE, strVideoType);

            // For example a service type of 25 is written as "19".
            string strServiceType = ((int)channel.ServiceType).ToString("x");
            serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_SERVICETYPE, strServiceType);

            // Encryption maps to "1" or "0", the only distinction the reader makes.
            string strEncrypted = "0";
            if (channel.Encrypted)
            {
                strEncrypted = "1";
            }
            else
            {
                strEncrypted = "0";
            }

            serviceElement.SetAttribute(SERVICESXML_ATTRIBUTE_ENCRYPTION, strEncrypted);
        }

        /// <summary>
        /// Writes every TV favorite, then every radio favorite, as Bouquet elements in
        /// ubouquets.xml, each group in list order.
        /// </summary>
        public static void WriteUBouquetsXML(ChannelList channelList, string strFolder)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

            System.Xml.XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", string.Empty);
            xmlDoc.AppendChild(xmldecl);

            System.Xml.XmlElement zapitElement = xmlDoc.CreateElement(SERVICESXML_ZAPIT);
            xmlDoc.AppendChild(zapitElement);

            // The favorite's type is not written into the file; ReadUBouquetsXML re-derives it
            // from which channels match, so an empty TV favorite comes back as a radio favorite.
            foreach (Favorite tvFavorite in channelList.TVFavorites)
            {
                AddFavoriteNode(xmlDoc, zapitElement, tvFavorite);
            }
            foreach (Favorite radioFavorite in channelList.RadioFavorites)
            {
                AddFavoriteNode(xmlDoc, zapitElement, radioFavorite);
            }

            string filePath = System.IO.Path.Combine(strFolder, "ubouquets.xml");
            WriteFile(filePath, xmlDoc);
        }

        /// <summary>
        /// Appends one Bouquet element with the favorite's name and fixed hidden and locked values
        /// of "0", then one S entry per channel in the favorite's own order.
        /// </summary>
        private static void AddFavoriteNode(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode zapitNode, Favorite fav)
        {
            System.Xml.XmlElement bouquetElement = xmlDoc.CreateElement(BOUQUETSXML_BOUQUET);
            zapitNode.AppendChild(bouquetElement);
            bouquetElement.SetAttribute(BOUQUETSXML_ATTRIBUTE_BOUQUETNAME, fav.Name);
            bouquetElement.SetAttribute(BOUQUETSXML_ATTRIBUTE_HIDDEN, "0");
            bouquetElement.SetAttribute(BOUQUETSXML_ATTRIBUTE_LOCKED, "0");

            // The foreach casts each entry to Channel_NeutrinoHD, so the favorite must hold only
            // that type or the cast throws InvalidCastException.
            foreach (Channel_NeutrinoHD channel in fav.Channels)
            {
                AddServiceNodeToFavoriteNode(xmlDoc, bouquetElement, channel);
            }
        }

        /// <summary>
        /// Writes the five key values that the bouquet readers compare, plus an s value taken from
        /// channel.Position.
        /// </summary>
        private static void AddServiceNodeToFavoriteNode(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode favoriteNode, Channel_NeutrinoHD channel)
        {
            // <S i="190b" n="DAZN 2" t="13ef" on="2054" s="192" frq="10817"/>

            System.Xml.XmlElement serviceElement = xmlDoc.CreateElement(BOUQUETSXML_SERVICE);
            favoriteNode.AppendChild(serviceElement);
            // SID, TID and ONID are written as "x4" hex, matching the HexNumber parsing on read.
            serviceElement.SetAttribute(BOUQUETSXML_ATTRIBUTE_SID, channel.SID.ToString("x4"));
            serviceElement.SetAttribute(BOUQUETSXML_ATTRIBUTE_SERVICENAME, channel.Name);
            serviceElement.SetAttribute(BOUQUETSXML_ATTRIBUTE_TID, channel.TID.ToString("x4"));
            serviceElement.SetAttribute(BOUQUETSXML_ATTRIBUTE_ONID, channel.ONID.ToString("x4"));
            // s receives channel.Position as decimal text.
            serviceElement.SetAttribute(BOUQUETSXML_ATTRIBUTE_PROVIDERID, channel.Position.ToString());
            // Integer division truncates: 11494000 becomes "11494" and 11494999 also becomes
            // "11494", the same value the readers compute from channel.Frequency when matching.
            serviceElement.SetAttribute(BOUQUETSXML_ATTRIBUTE_FREQUENCY, (channel.Frequency / 1000).ToString());
        }

        /// <summary>
        /// Rebuilds bouquets.xml by grouping channels on their Provider string: each distinct
        /// non-empty Provider becomes one Bouquet element whose entries are its TV channels first,
        /// then its radio channels.
        /// </summary>
        public static void WriteBouquetsXML(ChannelList channelList, string strFolder)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

            System.Xml.XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", string.Empty);
            xmlDoc.AppendChild(xmldecl);

            System.Xml.XmlElement zapitElement = xmlDoc.CreateElement(SERVICESXML_ZAPIT);
            xmlDoc.AppendChild(zapitElement);

            // Keyed by the exact Provider text, so providers differing only in case form separate
            // bouquets.
            Dictionary<string, Favorite> bouquets = new Dictionary<string, Favorite>();
            foreach (Channel_NeutrinoHD channel in channelList.TVChannels)
            {
                // Channels with an empty Provider are left out of this file, so on the next read
                // their Provider is not set from it.
                if (channel.Provider != string.Empty)
                {
                    if (bouquets.ContainsKey(channel.Provider))
                    {
                        Favorite favorite = bouquets[channel.Provider];
                        favorite.Channels.Add(channel);
                    }
                    else
                    {
                        Favorite favorite = new Favorite(ChannelType.TV, channel.Provider);
                        favorite.Channels.Add(channel);
                        bouquets.Add(channel.Provider, favorite);
                    }
                }
            }
            // Radio channels join an existing group when a TV channel had the same Provider, so
            // one bouquet can mix both kinds.
            foreach (Channel_NeutrinoHD channel in channelList.RadioChannels)
            {
                if (channel.Provider != string.Empty)
                {
                    if (bouquets.ContainsKey(channel.Provider))
                    {
                        Favorite favorite = bouquets[channel.Provider];
                        favorite.Channels.Add(channel);
                    }
                    else
                    {
                        Favorite favorite = new Favorite(ChannelType.TV, channel.Provider);
                        favorite.Channels.Add(channel);
                        bouquets.Add(channel.Provider, favorite);
                    }
                }
            }

            // AddFavoriteNode is shared with the favorites writer, so these bouquets also get
            // hidden and locked set to "0".
            foreach (Favorite favorite in bouquets.Values)
            {
                AddFavoriteNode(xmlDoc, zapitElement, favorite);
            }

            string filePath = System.IO.Path.Combine(strFolder, "bouquets.xml");
            WriteFile(filePath, xmlDoc);
        }

        /// <summary>
        /// Serialises xmlDoc to strFilePath with tab indentation, "\n" line breaks and UTF-8,
        /// creating or overwriting the file.
        /// </summary>
        private static void WriteFile(string strFilePath, System.Xml.XmlDocument xmlDoc)
        {
            // false suppresses the byte order mark, so the file starts directly with the XML
            // declaration.
            System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding(false);

            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "\t";
            settings.NewLineChars = "\n";
            settings.Encoding = utf8;

            // The using block disposes the writer, closing the file even if WriteTo throws; Flush
            // pushes buffered output before that.
            using (XmlWriter writer = System.Xml.XmlWriter.Create(strFilePath, settings))
            {
                xmlDoc.WriteTo(writer);
                writer.Flush();
            }
        }
        #endregion Write to directory
    }
}
