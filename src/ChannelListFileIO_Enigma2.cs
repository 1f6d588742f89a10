/*
 * Converts between an Enigma2 settings folder and a ChannelList in both directions. Reading runs
 * in a fixed chain. satellites.xml seeds the satellites by orbital position, and lamedb
 * transponders attach to them, creating any that are missing. lamedb services then attach to
 * transponders through a namespace:tid:onid key, and bouquet and blacklist service references are
 * resolved to channels through a sid:tid:onid:ns key. Writing deletes the old list files and
 * rebuilds lamedb, the bouquet files, satellites.xml and blacklist from the model. Keys from
 * lamedb and from service references must come out of the same GetServiceKey format, or favourites
 * and locks silently find nothing.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace SatChannelListEditor
{
    /// <summary>
    /// Reads and writes an Enigma2 channel list in one folder. lamedb holds transponders and
    /// services (format 3 or 4), bouquets.tv and bouquets.radio name the userbouquet files that hold
    /// the favourites, satellites.xml holds satellite names, positions and scan flags, and blacklist
    /// holds the locked services. All methods are static and keep no state between calls.
    /// </summary>
    class ChannelListFileIO_Enigma2
    {
        #region Constants
        public const string LAMEDB_FILENAME = "lamedb";
        public const string BOUQUETS_TV_FILENAME = "bouquets.tv";
        public const string BOUQUETS_RADIO_FILENAME = "bouquets.radio";
        /// <summary>
        /// Start of the names of the files that hold the favourites, e.g. "userbouquet.fav1.tv".
        /// </summary>
        public const string USERBOUQUET_PREFIX = "userbouquet.";
        public const string SATELLITESXML_FILENAME = "satellites.xml";
        public const string BLACKLIST_FILENAME = "blacklist";

        /// <summary>
        /// Element names of satellites.xml, used both for the XPath on read and for creating the
        /// elements on write.
        /// </summary>
        private const string SATELLITESXML_SATELLITES = "satellites";
        private const string SATELLITESXML_SAT = "sat";
        private const string SATELLITESXML_TRANSPONDER = "transponder";

        /// <summary>
        /// lamedb cache ids 0..9: VPID, APID, TPID, PCR PID, AC3 PID, video type, audio channel,
        /// AC3 delay, PCM delay, subtitle PID.
        /// </summary>
        private const int CACHE_COUNT = 10;

        /// <summary>
        /// Value of an absent cache entry: 0 for the PIDs and delays, as a new channel starts in the
        /// channel editor, as the converters take a missing PID and as the UFS editors accept it;
        /// -1 ("unknown") for video type and audio channel.
        /// </summary>
        private static readonly int[] m_AbsentCacheValues = new int[] { 0, 0, 0, 0, 0, -1, -1, 0, 0, 0 };

        /// <summary>
        /// Service flags in lamedb: 1 no SDT, 2 don't show (skip), 4 no PMT (use cached PIDs).
        /// </summary>
        private const int FLAG_NOSDT = 0x01;
        private const int FLAG_SKIP = 0x02;
        private const int FLAG_NOPMT = 0x04;

        /// <summary>
        /// Indexed by the lamedb polarization number, so only 0 to 3 are accepted; any other number
        /// makes the array access throw while reading.
        /// </summary>
        private static readonly char[] m_Polarizations = new char[] { 'H', 'V', 'L', 'R' };
        #endregion Constants

        #region Read from directory
        /// <summary>
        /// Builds a new ChannelList from the folder. satellites.xml, blacklist and the bouquet files
        /// may be missing; a missing lamedb throws. Services whose type is in neither service-type
        /// list of the configuration are not loaded, and cable/terrestrial transponders are skipped.
        /// </summary>
        public static ChannelList ReadChannelList(string strFolder, Configuration configuration)
        {
            // Satellites are keyed by orbital position in tenths of a degree, negative for west,
            // and channels by the key from GetServiceKey.
            ChannelList channelList = new ChannelList();
            Dictionary<int, Satellite_Enigma2> dicSatellites = new Dictionary<int, Satellite_Enigma2>();
            Dictionary<string, Channel_Enigma2> dicChannels = new Dictionary<string, Channel_Enigma2>();

            // satellites.xml must come first so that lamedb transponders find the named
            // satellites, and lamedb must come before the bouquets because favourites are looked
            // up in dicChannels.
            ReadSatellitesXml(strFolder, channelList, dicSatellites);
            ReadLamedb(strFolder, channelList, configuration, dicSatellites, dicChannels);
            ReadBouquets(Path.Combine(strFolder, BOUQUETS_TV_FILENAME), ChannelType.TV, channelList.TVFavorites, dicChannels);
            ReadBouquets(Path.Combine(strFolder, BOUQUETS_RADIO_FILENAME), ChannelType.Radio, channelList.RadioFavorites, dicChannels);

            return channelList;
        }

        private static void ReadSatellitesXml(string strFolder, ChannelList channelList, Dictionary<int, Satellite_Enigma2> dicSatellites)
        {
            // Without satellites.xml no satellites are created here, and ReadLamedb names every
            // satellite after its position instead.
            string strFilePath = Path.Combine(strFolder, SATELLITESXML_FILENAME);
            if (!File.Exists(strFilePath))
            {
                return;
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(strFilePath);
            foreach (XmlNode satNode in xmlDoc.SelectNodes("/" + SATELLITESXML_SATELLITES + "/" + SATELLITESXML_SAT))
            {
                int flags = 0;
                int position = 0;
                XmlElement satElement = (XmlElement)satNode;
                // TryParse leaves 0 on text it cannot parse, so a bad flags or position attribute
                // becomes 0 instead of throwing.
                int.TryParse(satElement.GetAttribute("flags"), out flags);
                int.TryParse(satElement.GetAttribute("position"), out position);

                // Index is Count + 1, so satellites are numbered from 1 in file order.
                Satellite_Enigma2 satellite = new Satellite_Enigma2(channelList.Satellites.Count + 1, satElement.GetAttribute("name"), position, (Satellite_Enigma2.Flags_E2)flags);
                channelList.Satellites.Add(satellite);
                // On duplicate positions every satellite is listed, but only the first one is
                // found by transponders.
                if (!dicSatellites.ContainsKey(position))
                {
                    dicSatellites.Add(position, satellite);
                }
            }
        }

        private static void ReadLamedb(string strFolder, ChannelList channelList, Configuration configuration,
            Dictionary<int, Satellite_Enigma2> dicSatellites, Dictionary<string, Channel_Enigma2> dicChannels)
        {
            // File.ReadAllLines throws when lamedb is missing, which makes the whole read fail.
            string[] lines = File.ReadAllLines(Path.Combine(strFolder, LAMEDB_FILENAME), Encoding.UTF8);
            // Format 3 has no flags field after the inversion; format 4 has it.
            bool bVersion3 = lines.Length > 0 && lines[0].Contains("/3/");
            List<string> blacklist = ReadBlacklist(strFolder);
            Dictionary<string, Transponder_Enigma2> dicTransponders = new Dictionary<string, Transponder_Enigma2>();

            int i = 0;
            // Skips the header up to the "transponders" line; without that line i reaches the end
            // and no transponders or services are read.
            while (i < lines.Length && lines[i].Trim() != "transponders")
            {
                i++;
            }
            i++;
            // Each transponder needs a key line "ns:tid:onid" and a data line, and is closed by a
            // "/" line.
            while (i + 1 < lines.Length && lines[i].Trim() != "end")
            {
                string[] key = lines[i].Trim().Split(':');
                string data = lines[i + 1].Trim();
                i++;
                // Moves past the closing "/", so any extra lines of a transponder after its first
                // data line are ignored.
                while (i < lines.Length && lines[i].Trim() != "/")
                {
                    i++;
                }
                i++;
                // Only satellite ("s ") transponders are read. Services on other transponders then
                // find no transponder and are dropped further down.
                if (!data.StartsWith("s "))
                {
                    continue;
                }

                // Fields are frequency, symbol rate, polarization, FEC, orbital position and
                // inversion, followed by the optional values handled from next on.
                string[] values = data.Substring(2).Split(':');
                int orbitalPosition = int.Parse(values[4]);
                // West positions are stored as 3600 minus the degrees. For example, 3300 becomes
                // -300, which GetPositionText shows as "30.0W".
                if (orbitalPosition > 1800)
                {
                    orbitalPosition -= 3600;
                }
                Satellite_Enigma2 satellite;
                // A position that is missing from satellites.xml gets a new satellite with Default
                // flags, which later transponders at the same position reuse.
                if (!dicSatellites.TryGetValue(orbitalPosition, out satellite))
                {
                    satellite = new Satellite_Enigma2(channelList.Satellites.Count + 1, GetPositionText(orbitalPosition), orbitalPosition, Satellite_Enigma2.Flags_E2.Default);
                    channelList.Satellites.Add(satellite);
                    dicSatellites.Add(orbitalPosition, satellite);
                }

                int polarization = int.Parse(values[2]);
                // The namespace is kept as the raw text from the key line, while TID and ONID are
                // parsed from hex.
                Transponder_Enigma2 transponder = new Transponder_Enigma2(key[0], satellite.Index,
                    int.Parse(values[0]), int.Parse(values[1]), ParseHex(key[1]), ParseHex(key[2]),
                    m_Polarizations[polarization], (Transponder_Enigma2.Polarization_E2)polarization,
                    (Transponder_Enigma2.FEC_E2)int.Parse(values[3]), (Transponder_Enigma2.Inversion_E2)int.Parse(values[5]));
                transponder.ParentSatellite = satellite;

                // next points past the inversion. In format 4 the flags come next, then system,
                // modulation, roll-off and pilot, each read only if present. A format 3 line with
                // 8 values sets System and Modulation only.
                int next = 6;
                if (!bVersion3 && values.Length > next)
                {
                    transponder.Flags = int.Parse(values[next++]);
                }
                if (values.Length > next)
                {
                    transponder.System = (Transponder_Enigma2.System_E2)int.Parse(values[next++]);
                }
                if (values.Length > next)
                {
                    transponder.Modulation = (Transponder_Enigma2.Modulation_E2)int.Parse(values[next++]);
                }
                if (values.Length > next)
                {
                    transponder.RollOff = (Transponder_Enigma2.RollOff_E2)int.Parse(values[next++]);
                }
                if (values.Length > next)
                {
                    transponder.Pilot = (Transponder_Enigma2.Pilot_E2)int.Parse(values[next++]);
                }

                channelList.Transponders.Add(transponder);
                // Keys are unpadded lowercase hex, so "00c00000" and "c00000" match. With a
                // duplicate key both transponders stay in the list, but the last one wins the
                // lookup.
                dicTransponders[GetTransponderKey(ParseHex(key[0]), transponder.TID, transponder.ONID)] = transponder;
            }

            while (i < lines.Length && lines[i].Trim() != "services")
            {
                i++;
            }
            i++;
            // Each service takes three lines: key, name and a comma-separated data line.
            while (i + 2 < lines.Length && lines[i].Trim() != "end")
            {
                string[] key = lines[i].Trim().Split(':');
                // The name is taken untrimmed, unlike the key and transponder lines.
                string name = lines[i + 1];
                string[] data = lines[i + 2].Split(',');
                i += 3;

                // Key fields are sid:ns:tid:onid:type in hex, except the service type, which is
                // parsed as decimal.
                int sid = ParseHex(key[0]);
                int ns = ParseHex(key[1]);
                int serviceType = int.Parse(key[4]);
                Transponder_Enigma2 transponder;
                if (!dicTransponders.TryGetValue(GetTransponderKey(ns, ParseHex(key[2]), ParseHex(key[3])), out transponder))
                {
                    continue;
                }

                ChannelType channelType;
                // The TV list is checked first, so a type listed in both lists becomes TV.
                if (configuration.Enigma2_TVServiceTypes.Contains(serviceType))
                {
                    channelType = ChannelType.TV;
                }
                else if (configuration.Enigma2_RadioServiceTypes.Contains(serviceType))
                {
                    channelType = ChannelType.Radio;
                }
                else
                {
                    continue;
                }

                string provider = string.Empty;
                int flags = 0;
                // Each service gets its own copy, and cache ids it does not list keep the absent
                // value.
                int[] cache = (int[])m_AbsentCacheValues.Clone();
                foreach (string entry in data)
                {
                    // With several "p:" entries the last one is kept.
                    if (entry.StartsWith("p:"))
                    {
                        provider = entry.Substring(2);
                    }
                    else if (entry.StartsWith("c:") && entry.Length > 4)
                    {
                        // "c:" is followed by a two-digit decimal id and a hex value. For example,
                        // "c:0001ff" gives id 0 (VPID) = 511. A non-numeric id throws, and ids of
                        // 10 or more are ignored.
                        int id = int.Parse(entry.Substring(2, 2));
                        if (id < CACHE_COUNT)
                        {
                            cache[id] = ParseHex(entry.Substring(4));
                        }
                    }
                    else if (entry.StartsWith("f:"))
                    {
                        // Hex bit mask. For example, "f:3" sets both no-SDT and skip.
                        flags = ParseHex(entry.Substring(2));
                    }
                }

                Satellite satellite = transponder.ParentSatellite;
                List<Channel> channels = (channelType == ChannelType.TV) ? channelList.TVChannels : channelList.RadioChannels;
                string serviceKey = GetServiceKey(sid, transponder.TID, transponder.ONID, ns);
                // The writer maps VPID, APID, TPID and PPID back to cache ids 0, 1, 2 and 3, so
                // ids 2 and 3 are passed here in the constructor's order rather than in id order.
                Channel_Enigma2 channel = new Channel_Enigma2(channels.Count + 1, name, channelType,
                    (Channel_Enigma2.ServiceType_E2)serviceType, satellite.Name, satellite.Longitude, provider,
                    transponder.Pol, "____", blacklist.Contains(serviceKey), (flags & FLAG_SKIP) != 0,
                    (flags & FLAG_NOSDT) != 0, (flags & FLAG_NOPMT) != 0, transponder.Frequency, transponder.SR,
                    sid, transponder.ONID, transponder.TID, cache[0], cache[1], cache[3], cache[2], cache[4],
                    (Channel_Enigma2.VideoType_E2)cache[5], cache[6], cache[7], cache[8], cache[9]);
                // The writer needs this link: a channel without an Enigma2 transponder is left out
                // of lamedb, the bouquets and the blacklist.
                channel.ParentTransponder = transponder;
                channel.DisplayName = name;
                channels.Add(channel);
                // With duplicate service keys both channels are listed, but bouquets and the
                // blacklist resolve to the last one.
                dicChannels[serviceKey] = channel;
            }
        }

        /// <summary>
        /// Returns the keys of the services in the blacklist file, or an empty list without it.
        /// </summary>
        private static List<string> ReadBlacklist(string strFolder)
        {
            List<string> keys = new List<string>();
            string strFilePath = Path.Combine(strFolder, BLACKLIST_FILENAME);
            if (File.Exists(strFilePath))
            {
                // Lines that are not plain service references, markers among them, give a null key
                // and are skipped.
                foreach (string line in File.ReadAllLines(strFilePath, Encoding.UTF8))
                {
                    string key = GetServiceKeyFromReference(line.Trim());
                    if (key != null)
                    {
                        keys.Add(key);
                    }
                }
            }
            return keys;
        }

        /// <summary>
        /// Each "FROM BOUQUET" line of bouquets.tv / bouquets.radio names a userbouquet file, which
        /// becomes one favourite. Markers, sub-bouquets, streams, unknown services and services of
        /// the other type are left out.
        /// </summary>
        private static void ReadBouquets(string strFilePath, ChannelType type, List<Favorite> favorites, Dictionary<string, Channel_Enigma2> dicChannels)
        {
            if (!File.Exists(strFilePath))
            {
                return;
            }

            foreach (string line in File.ReadAllLines(strFilePath, Encoding.UTF8))
            {
                // Only "#SERVICE" lines that name a file with FROM BOUQUET "..." are followed.
                // Anything else in the index is skipped.
                int start = line.IndexOf("FROM BOUQUET \"");
                if (!line.StartsWith("#SERVICE") || start < 0)
                {
                    continue;
                }
                start += "FROM BOUQUET \"".Length;
                // A line without a closing quote makes end -1, and the Substring call then throws.
                int end = line.IndexOf('"', start);
                // The userbouquet file is looked up next to the index file, and a missing one is
                // skipped without a favourite.
                string strUserBouquet = Path.Combine(Path.GetDirectoryName(strFilePath), line.Substring(start, end - start));
                if (!File.Exists(strUserBouquet))
                {
                    continue;
                }

                Favorite favorite = null;
                foreach (string entry in File.ReadAllLines(strUserBouquet, Encoding.UTF8))
                {
                    // The favourite is created at the first "#NAME" line. Services before it and
                    // later "#NAME" lines are ignored, and a file without "#NAME" adds no
                    // favourite.
                    if (favorite == null && entry.StartsWith("#NAME "))
                    {
                        favorite = new Favorite(type, entry.Substring(6).Trim());
                        favorites.Add(favorite);
                    }
                    else if (favorite != null && entry.StartsWith("#SERVICE "))
                    {
                        // Substring(9) drops "#SERVICE ". The type check keeps a radio service out
                        // of a TV favourite even when its key is known.
                        string key = GetServiceKeyFromReference(entry.Substring(9).Trim());
                        Channel_Enigma2 channel;
                        if (key != null && dicChannels.TryGetValue(key, out channel) && channel.Type == type)
                        {
                            favorite.Channels.Add(channel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a DVB service reference "1:0:type:sid:tsid:onid:ns:0:0:0:" into the key used to
        /// find the channel; null for markers (flags 64), bouquets and anything else.
        /// </summary>
        private static string GetServiceKeyFromReference(string strReference)
        {
            string[] fields = strReference.Split(':');
            // Field 0 must be "1" and field 1, the flags, must be "0". Markers ("1:64:...") and
            // sub-bouquets ("1:7:...") fail this check.
            if (fields.Length < 7 || fields[0] != "1" || fields[1] != "0")
            {
                return null;
            }
            // For example, "1:0:19:1A:2B:1:C00000:0:0:0:" yields "1a:2b:1:c00000", the same key
            // GetServiceKey builds from lamedb.
            return GetServiceKey(ParseHex(fields[3]), ParseHex(fields[4]), ParseHex(fields[5]), ParseHex(fields[6]));
        }

        private static string GetTransponderKey(int ns, int tid, int onid)
        {
            // Unpadded lowercase hex makes the key the same whether the numbers came from padded
            // lamedb text or from unpadded uppercase references.
            return string.Format("{0:x}:{1:x}:{2:x}", ns, tid, onid);
        }

        private static string GetServiceKey(int sid, int tid, int onid, int ns)
        {
            // The field order here is sid:tid:onid:ns, which differs from the order in a service
            // reference.
            return string.Format("{0:x}:{1:x}:{2:x}:{3:x}", sid, tid, onid, ns);
        }

        /// <summary>
        /// Hex without prefix, as lamedb and service references write it; 8 digits fit even when
        /// the top bit is set (e.g. "ffff0000").
        /// </summary>
        private static int ParseHex(string strValue)
        {
            // A value with the top bit set becomes negative ("ffff0000" gives -65536). The x8
            // format writes the same digits back, so namespaces round-trip.
            return int.Parse(strValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Name of a satellite that is in lamedb but not in satellites.xml, e.g. "19.2E" or "30.0W".
        /// </summary>
        private static string GetPositionText(int iLongitude)
        {
            // For example, -300 gives 30 and 0 with "W", and 192 gives 19 and 2 with "E".
            int value = System.Math.Abs(iLongitude);
            return string.Format("{0}.{1}{2}", value / 10, value % 10, iLongitude < 0 ? "W" : "E");
        }
        #endregion Read from directory

        #region Write to directory
        /// <summary>
        /// Replaces the files of an Enigma2 list in the folder. lamedb is written in format 3 when
        /// the current receiver is Enigma2_V3, else in format 4. Transponders without a satellite
        /// and channels without an Enigma2 transponder are not written.
        /// </summary>
        public static void WriteChannelList(ChannelList channelList, string strFolder, Configuration configuration)
        {
            if (Directory.Exists(strFolder))
            {
                // Only files directly in the folder are checked, in lowercase, so "LameDB" is also
                // deleted. This clears userbouquets left over from earlier, larger lists, since
                // the new ones are numbered only up to the current favourite count.
                foreach (FileInfo fileInfo in new DirectoryInfo(strFolder).GetFiles())
                {
                    string fileName = fileInfo.Name.ToLower();
                    if (fileName == LAMEDB_FILENAME
                        || fileName == BOUQUETS_TV_FILENAME
                        || fileName == BOUQUETS_RADIO_FILENAME
                        || fileName == SATELLITESXML_FILENAME
                        || fileName == BLACKLIST_FILENAME
                        || fileName.StartsWith(USERBOUQUET_PREFIX))
                    {
                        fileInfo.Delete();
                    }
                }
            }

            // Each file is built from the model alone, so the order of these writes does not
            // matter.
            WriteLamedb(channelList, strFolder, configuration.CurrentReceiver == Receiver.Enigma2_V3);
            // The numbers 1 and 2 are the bouquet types written into each "1:7:type:..." line of
            // the index.
            WriteBouquets(channelList.TVFavorites, strFolder, "tv", 1, "User - bouquets (TV)");
            WriteBouquets(channelList.RadioFavorites, strFolder, "radio", 2, "User - bouquets (Radio)");
            WriteSatellitesXml(channelList, strFolder);
            WriteBlacklist(channelList, strFolder);
        }

        private static void WriteLamedb(ChannelList channelList, string strFolder, bool bVersion3)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(bVersion3 ? "eDVB services /3/\n" : "eDVB services /4/\n");
            sb.Append("transponders\n");
            foreach (Transponder t in channelList.Transponders)
            {
                Transponder_Enigma2 transponder = t as Transponder_Enigma2;
                if (transponder == null || transponder.ParentSatellite == null)
                {
                    continue;
                }
                // The stored namespace text is parsed again so it is written padded to 8 digits,
                // with TID and ONID padded to 4.
                sb.AppendFormat("{0:x8}:{1:x4}:{2:x4}\n", ParseHex(transponder.Namespace), transponder.TID, transponder.ONID);
                sb.AppendFormat("\ts {0}:{1}:{2}:{3}:{4}:{5}", transponder.Frequency, transponder.SR,
                    (int)transponder.Polarization, (int)transponder.FEC, transponder.ParentSatellite.Longitude, (int)transponder.Inversion);
                if (!bVersion3)
                {
                    // -1 counts as unset and is written as 0, because format 4 always has this
                    // field.
                    sb.Append(":" + (transponder.Flags == -1 ? 0 : transponder.Flags));
                }
                // Each optional value needs all earlier ones, so writing stops at the first unset one.
                foreach (int value in new int[] { (int)transponder.System, (int)transponder.Modulation, (int)transponder.RollOff, (int)transponder.Pilot })
                {
                    if (value == -1)
                    {
                        break;
                    }
                    sb.Append(":" + value);
                }
                sb.Append("\n/\n");
            }
            sb.Append("end\nservices\n");

            // TV channels are written first, then radio, each in list order.
            List<Channel> channels = new List<Channel>(channelList.TVChannels);
            channels.AddRange(channelList.RadioChannels);
            foreach (Channel c in channels)
            {
                Channel_Enigma2 channel = c as Channel_Enigma2;
                Transponder_Enigma2 transponder = (channel == null) ? null : channel.ParentTransponder as Transponder_Enigma2;
                if (transponder == null)
                {
                    continue;
                }
                // Key line sid:ns:tid:onid:type:0, with the service type in decimal as the reader
                // parses it.
                sb.AppendFormat("{0:x4}:{1:x8}:{2:x4}:{3:x4}:{4}:0\n", channel.SID, ParseHex(transponder.Namespace), transponder.TID, transponder.ONID, (int)channel.ServiceType);
                sb.Append(channel.Name + "\n");
                sb.Append("p:" + channel.Provider);
                // The array position is the cache id written, so the order must match
                // CACHE_COUNT's id list.
                int[] cache = new int[] { channel.VPID, channel.APID, channel.TPID, channel.PPID, channel.AC3PID,
                    (int)channel.VideoType, channel.AudioChannel, channel.AC3Delay, channel.PCMDelay, channel.SubtitlePID };
                // Absent values are left out, and so is the -1 other lists give an unknown PID.
                for (int i = 0; i < CACHE_COUNT; i++)
                {
                    if (cache[i] > m_AbsentCacheValues[i])
                    {
                        // For example, VPID 511 gives ",c:0001ff" and video type 0 gives
                        // ",c:050000". Values above 0xffff simply take more digits.
                        sb.AppendFormat(",c:{0:00}{1:x4}", i, cache[i]);
                    }
                }
                // These are the same bits the reader decodes, and the field is left out entirely
                // when no flag is set.
                int flags = (channel.NoSDT ? FLAG_NOSDT : 0) | (channel.Skip ? FLAG_SKIP : 0) | (channel.NoPMT ? FLAG_NOPMT : 0);
                if (flags != 0)
                {
                    sb.AppendFormat(",f:{0:x}", flags);
                }
                sb.Append("\n");
            }
            // The reader stops at the first "end" of the services section and reads nothing after
            // it.
            sb.Append("end\nHave a lot of bugs!\n");

            WriteFile(Path.Combine(strFolder, LAMEDB_FILENAME), sb.ToString());
        }

        /// <summary>
        /// Writes bouquets.tv or bouquets.radio and one userbouquet file per favourite, named by its
        /// position, e.g. "userbouquet.fav1.tv".
        /// </summary>
        private static void WriteBouquets(List<Favorite> favorites, string strFolder, string strExtension, int iBouquetType, string strName)
        {
            StringBuilder sb = new StringBuilder();
            // Header line of bouquets.tv or bouquets.radio. The reader skips it because it only
            // follows "#SERVICE" lines.
            sb.Append("#NAME " + strName + "\n");
            for (int i = 0; i < favorites.Count; i++)
            {
                // Files are named by position, so reordering favourites renames their files. The
                // reader follows the names in the index, so the renaming does not matter.
                string strFileName = USERBOUQUET_PREFIX + "fav" + (i + 1) + "." + strExtension;
                // This is the FROM BOUQUET line that ReadBouquets parses back to find the file.
                sb.AppendFormat("#SERVICE 1:7:{0}:0:0:0:0:0:0:0:FROM BOUQUET \"{1}\" ORDER BY bouquet\n", iBouquetType, strFileName);

                StringBuilder sbFavorite = new StringBuilder();
                sbFavorite.Append("#NAME " + favorites[i].Name + "\n");
                foreach (Channel channel in favorites[i].Channels)
                {
                    // Channels without an Enigma2 transponder have no reference and are left out
                    // of the favourite.
                    string strReference = GetServiceReference(channel as Channel_Enigma2);
                    if (strReference != null)
                    {
                        sbFavorite.Append("#SERVICE " + strReference + "\n");
                    }
                }
                WriteFile(Path.Combine(strFolder, strFileName), sbFavorite.ToString());
            }
            WriteFile(Path.Combine(strFolder, "bouquets." + strExtension), sb.ToString());
        }

        private static void WriteBlacklist(ChannelList channelList, string strFolder)
        {
            // The file is written even when no channel is locked, so an empty blacklist replaces
            // the deleted one.
            StringBuilder sb = new StringBuilder();
            List<Channel> channels = new List<Channel>(channelList.TVChannels);
            channels.AddRange(channelList.RadioChannels);
            foreach (Channel channel in channels)
            {
                string strReference = GetServiceReference(channel as Channel_Enigma2);
                // Only locked channels with a reference are written, one reference per line, as
                // ReadBlacklist expects.
                if (channel.Lock && strReference != null)
                {
                    sb.Append(strReference + "\n");
                }
            }
            WriteFile(Path.Combine(strFolder, BLACKLIST_FILENAME), sb.ToString());
        }

        /// <summary>
        /// "1:0:type:sid:tsid:onid:ns:0:0:0:" in uppercase hex, or null for a channel without an
        /// Enigma2 transponder.
        /// </summary>
        private static string GetServiceReference(Channel_Enigma2 channel)
        {
            Transponder_Enigma2 transponder = (channel == null) ? null : channel.ParentTransponder as Transponder_Enigma2;
            if (transponder == null)
            {
                return null;
            }
            // Uppercase unpadded hex. ParseHex reads either case, and GetServiceKey lowercases it
            // again, so written references resolve on the next read.
            return string.Format("1:0:{0:X}:{1:X}:{2:X}:{3:X}:{4:X}:0:0:0:", (int)channel.ServiceType, channel.SID,
                transponder.TID, transponder.ONID, ParseHex(transponder.Namespace));
        }

        private static void WriteSatellitesXml(ChannelList channelList, string strFolder)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", string.Empty));
            XmlElement satellitesElement = xmlDoc.CreateElement(SATELLITESXML_SATELLITES);
            xmlDoc.AppendChild(satellitesElement);

            // Satellites that are not Satellite_Enigma2 are skipped. Transponders are nested under
            // their satellite by reference, so a transponder without a listed parent does not
            // appear in the file.
            foreach (Satellite s in channelList.Satellites)
            {
                Satellite_Enigma2 satellite = s as Satellite_Enigma2;
                if (satellite == null)
                {
                    continue;
                }
                XmlElement satElement = xmlDoc.CreateElement(SATELLITESXML_SAT);
                satellitesElement.AppendChild(satElement);
                satElement.SetAttribute("name", satellite.Name);
                satElement.SetAttribute("flags", ((int)satellite.Flags).ToString());
                satElement.SetAttribute("position", satellite.Longitude.ToString());

                // Every transponder is scanned once per satellite.
                foreach (Transponder t in channelList.Transponders)
                {
                    Transponder_Enigma2 transponder = t as Transponder_Enigma2;
                    if (transponder == null || transponder.ParentSatellite != satellite)
                    {
                        continue;
                    }
                    XmlElement transponderElement = xmlDoc.CreateElement(SATELLITESXML_TRANSPONDER);
                    satElement.AppendChild(transponderElement);
                    transponderElement.SetAttribute("frequency", transponder.Frequency.ToString());
                    transponderElement.SetAttribute("symbol_rate", transponder.SR.ToString());
                    transponderElement.SetAttribute("polarization", ((int)transponder.Polarization).ToString());
                    transponderElement.SetAttribute("fec_inner", ((int)transponder.FEC).ToString());
                    // System and modulation are only written when defined; frequency, symbol rate,
                    // polarization and FEC are always written.
                    if (transponder.System != Transponder_Enigma2.System_E2.Undefined)
                    {
                        transponderElement.SetAttribute("system", ((int)transponder.System).ToString());
                    }
                    if (transponder.Modulation != Transponder_Enigma2.Modulation_E2.Undefined)
                    {
                        transponderElement.SetAttribute("modulation", ((int)transponder.Modulation).ToString());
                    }
                }
            }

            // Tab indents, "\n" line ends and UTF-8 without a byte-order mark, matching the
            // declaration and the other files written here.
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "\t";
            settings.NewLineChars = "\n";
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(strFolder, SATELLITESXML_FILENAME), settings))
            {
                xmlDoc.WriteTo(writer);
                writer.Flush();
            }
        }

        /// <summary>
        /// UTF-8 without byte-order mark; the text already uses "\n" line ends.
        /// </summary>
        private static void WriteFile(string strFilePath, string strText)
        {
            // File.WriteAllText overwrites any existing file of that name.
            File.WriteAllText(strFilePath, strText, new UTF8Encoding(false));
        }
        #endregion Write to directory
    }
}
