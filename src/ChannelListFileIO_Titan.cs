using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace SatChannelListEditor
{
    /// <summary>
    /// Reads and writes a Titan channel list: the files satellites, transponder, provider, channel,
    /// bouquets.cfg with one bouquets.* file per bouquet, and epgchannel, all in one folder, plus
    /// the picons in its titanpicons subfolder. Every file holds one record a line with '#'
    /// between the fields.
    /// </summary>
    class ChannelListFileIO_Titan
    {
        #region Constants
        private const char SEPARATOR = '#';

        private const string FILE_SATELLITES = "satellites";
        private const string FILE_TRANSPONDER = "transponder";
        private const string FILE_PROVIDER = "provider";
        private const string FILE_CHANNEL = "channel";
        private const string FILE_BOUQUETS = "bouquets.cfg";
        private const string FILE_EPGCHANNEL = "epgchannel";
        private const string FOLDER_PICONS = "titanpicons";

        /// <summary>
        /// Name given to the favourites built from the epgchannel file.
        /// </summary>
        private const string EPGCHANNEL_FAVORITENAME = "epgchannel";
        #endregion Constants

        #region Static members
        /// <summary>
        /// Channel fields the model does not hold (flag, video codec, audio codec), kept by
        /// "serviceid#transponderid" from every read so a write gives them back: the receiver
        /// picks its decoders from the codecs. Entries are not cleared on a read, so channels
        /// imported from another list keep theirs and the open list does not lose its own.
        /// Channels not read before are written with 0.
        /// </summary>
        private static Dictionary<string, string> m_ChannelFields = new Dictionary<string, string>();

        /// <summary>
        /// Folder on the receiver written before each bouquet file name in bouquets.cfg. Taken
        /// from the last bouquets.cfg read; the default is the default remote folder of the
        /// Titan profile.
        /// </summary>
        private static string m_BouquetPathPrefix = "/mnt/settings/";
        #endregion Static members

        #region Picons
        /// <summary>
        /// Picon name without extension as the receiver looks it up: "serviceid-transponderid",
        /// both decimal.
        /// </summary>
        public static string GetPiconFilename(int iSID, int iTID, int iONID, Transponder_Titan.System_Ti eSystem)
        {
            return iSID.ToString() + "-" + GetTransponderID(iTID, iONID, eSystem).ToString();
        }

        /// <summary>
        /// Uses the channel's transponder. Without one, the channel's own TID and ONID are taken
        /// as a satellite transponder.
        /// </summary>
        public static string GetPiconFilename(Channel_Titan channel)
        {
            Transponder_Titan transponder = channel.ParentTransponder as Transponder_Titan;
            if (transponder != null)
            {
                return GetPiconFilename(channel.SID, transponder.TID, transponder.ONID, transponder.System);
            }
            return GetPiconFilename(channel.SID, channel.TID, channel.ONID, Transponder_Titan.System_Ti.DVB_S);
        }

        /// <summary>
        /// Saves the channel's picon as PNG under its picon name in the folder. A channel without a
        /// picon writes nothing.
        /// </summary>
        public static void SavePicon(Channel_Titan channel, string strFolder)
        {
            if (channel.Picon != null)
            {
                string strFilePath = Path.Combine(strFolder, GetPiconFilename(channel) + ".png");
                channel.Picon.Save(strFilePath, ImageFormat.Png);
            }
        }

        /// <summary>
        /// Transponder id of the files: ONID in the upper and TID in the lower 16 bits, plus 1 &lt;&lt; 32
        /// for cable and 2 &lt;&lt; 32 for terrestrial.
        /// </summary>
        private static ulong GetTransponderID(int iTID, int iONID, Transponder_Titan.System_Ti eSystem)
        {
            ulong id = (((ulong)(uint)iONID << 16) | (ulong)(uint)iTID) & 0xFFFFFFFF;
            if (eSystem == Transponder_Titan.System_Ti.DVB_C)
            {
                id |= 1UL << 32;
            }
            else if (eSystem == Transponder_Titan.System_Ti.DVB_T)
            {
                id |= 2UL << 32;
            }
            return id;
        }
        #endregion Picons

        #region Read from directory
        /// <summary>
        /// Builds a new ChannelList from the folder. satellites, transponder and channel must
        /// exist (the exception propagates); provider, bouquets.cfg, epgchannel and the picons
        /// are optional.
        /// </summary>
        public static ChannelList ReadChannelList(string strFolder)
        {
            ChannelList channelList = new ChannelList();

            // The order matters: each file refers to records of the files read before it.
            ReadSatellites(strFolder, channelList);
            Dictionary<ulong, Transponder_Titan> transponders = ReadTransponders(strFolder, channelList);
            Dictionary<string, string> providers = ReadProviders(strFolder);
            Dictionary<string, Channel_Titan> channels = ReadChannels(strFolder, channelList, transponders, providers);
            ReadBouquets(strFolder, channelList, channels);
            ReadEPGChannels(strFolder, channelList, channels);
            ReadPicons(strFolder, channelList);

            return channelList;
        }

        /// <summary>
        /// name#flag#orbitalpos#fetype. Satellites are numbered from 1 in file order; index 0 is
        /// kept free as in the satellite editor. The flag is not kept; the writer writes 0.
        /// </summary>
        private static void ReadSatellites(string strFolder, ChannelList channelList)
        {
            foreach (string[] fields in ReadRecords(Path.Combine(strFolder, FILE_SATELLITES), 4))
            {
                int iLongitude = 0;
                int.TryParse(fields[2], out iLongitude);
                int iFeType = 0;
                int.TryParse(fields[3], out iFeType);

                Satellite_Titan satellite = new Satellite_Titan(channelList.Satellites.Count + 1, fields[0], iLongitude, (Satellite_Titan.FeType_Ti)iFeType);
                channelList.Satellites.Add(satellite);
            }
        }

        /// <summary>
        /// id#fetype#frequency#polarization#orbitalpos#symbolrate#modulation#fec#pilot#rolloff#inversion#system.
        /// The parent satellite is the one at the same orbital position with the same front end
        /// type. Returns the transponders by id; the first of equal ids wins.
        /// </summary>
        private static Dictionary<ulong, Transponder_Titan> ReadTransponders(string strFolder, ChannelList channelList)
        {
            Dictionary<ulong, Transponder_Titan> transponders = new Dictionary<ulong, Transponder_Titan>();

            foreach (string[] fields in ReadRecords(Path.Combine(strFolder, FILE_TRANSPONDER), 12))
            {
                ulong id = 0;
                ulong.TryParse(fields[0], out id);
                int[] values = new int[12];
                for (int i = 1; i < 12; i++)
                {
                    int.TryParse(fields[i], out values[i]);
                }
                int iFeType = values[1];
                int iOrbitalPosition = values[4];

                // The system field only tells DVB-S from DVB-S2; cable and terrestrial come from
                // the front end type.
                Transponder_Titan.System_Ti system = (Transponder_Titan.System_Ti)values[11];
                if (iFeType == (int)Satellite_Titan.FeType_Ti.Cable)
                {
                    system = Transponder_Titan.System_Ti.DVB_C;
                }
                else if (iFeType == (int)Satellite_Titan.FeType_Ti.Terrestrial)
                {
                    system = Transponder_Titan.System_Ti.DVB_T;
                }

                Transponder_Titan.Polarization_Ti polarization = (Transponder_Titan.Polarization_Ti)values[3];
                char cPol = 'H';
                switch (polarization)
                {
                    case Transponder_Titan.Polarization_Ti.Vertical:
                        cPol = 'V'; break;
                    case Transponder_Titan.Polarization_Ti.CircularLeft:
                        cPol = 'L'; break;
                    case Transponder_Titan.Polarization_Ti.CircularRight:
                        cPol = 'R'; break;
                    default:
                        cPol = 'H'; break;
                }

                Satellite_Titan satellite = null;
                foreach (Satellite_Titan sat in channelList.Satellites)
                {
                    if (sat.Longitude == iOrbitalPosition && (int)sat.FeType == iFeType)
                    {
                        satellite = sat;
                        break;
                    }
                }

                int iTID = (int)(id & 0xFFFF);
                int iONID = (int)((id >> 16) & 0xFFFF);
                Transponder_Titan transponder = new Transponder_Titan(satellite != null ? satellite.Index : 0, values[2], values[5], iTID, iONID, cPol,
                    polarization, values[6], values[7], (Transponder_Titan.Pilot_Ti)values[8], (Transponder_Titan.RollOff_Ti)values[9],
                    (Transponder_Titan.Inversion_Ti)values[10], system);
                transponder.ParentSatellite = satellite;
                channelList.Transponders.Add(transponder);

                if (!transponders.ContainsKey(id))
                {
                    transponders.Add(id, transponder);
                }
            }

            return transponders;
        }

        /// <summary>
        /// providerid#name#flag. Returns the names by id. The flag is not kept; the writer writes 0.
        /// </summary>
        private static Dictionary<string, string> ReadProviders(string strFolder)
        {
            Dictionary<string, string> providers = new Dictionary<string, string>();
            string strFilePath = Path.Combine(strFolder, FILE_PROVIDER);
            if (File.Exists(strFilePath))
            {
                foreach (string[] fields in ReadRecords(strFilePath, 3))
                {
                    providers[fields[0]] = fields[1];
                }
            }
            return providers;
        }

        /// <summary>
        /// name#transponderid#providerid#serviceid#servicetype#flag#videocodec#audiocodec#videopid#audiopid#protect[#pcrpid].
        /// Service type 0 is TV and 1 radio; other types are skipped. Channels are numbered from 1
        /// per type in file order. Returns the channels by "serviceid#transponderid".
        /// </summary>
        private static Dictionary<string, Channel_Titan> ReadChannels(string strFolder, ChannelList channelList,
            Dictionary<ulong, Transponder_Titan> transponders, Dictionary<string, string> providers)
        {
            Dictionary<string, Channel_Titan> channels = new Dictionary<string, Channel_Titan>();

            foreach (string[] fields in ReadRecords(Path.Combine(strFolder, FILE_CHANNEL), 11))
            {
                ulong transponderID = 0;
                ulong.TryParse(fields[1], out transponderID);
                int iSID = 0;
                int.TryParse(fields[3], out iSID);
                int iServiceType = 0;
                int.TryParse(fields[4], out iServiceType);
                int iVPID = 0;
                int.TryParse(fields[8], out iVPID);
                int iAPID = 0;
                int.TryParse(fields[9], out iAPID);
                int iProtect = 0;
                int.TryParse(fields[10], out iProtect);
                int iPCRPID = 0;
                if (fields.Length > 11)
                {
                    int.TryParse(fields[11], out iPCRPID);
                }

                ChannelType type;
                List<Channel> list;
                if (iServiceType == (int)ChannelType.TV)
                {
                    type = ChannelType.TV;
                    list = channelList.TVChannels;
                }
                else if (iServiceType == (int)ChannelType.Radio)
                {
                    type = ChannelType.Radio;
                    list = channelList.RadioChannels;
                }
                else
                {
                    continue;
                }

                string strProvider = string.Empty;
                if (providers.ContainsKey(fields[2]))
                {
                    strProvider = providers[fields[2]];
                }

                Transponder_Titan transponder = null;
                transponders.TryGetValue(transponderID, out transponder);

                Channel_Titan channel;
                if (transponder != null)
                {
                    string strSatellite = string.Empty;
                    int iPosition = 0;
                    if (transponder.ParentSatellite != null)
                    {
                        strSatellite = transponder.ParentSatellite.Name;
                        iPosition = transponder.ParentSatellite.Longitude;
                    }
                    channel = new Channel_Titan(list.Count + 1, fields[0], type, strSatellite, iPosition, strProvider, transponder.Pol, iProtect != 0,
                        transponder.Frequency, transponder.SR, iSID, transponder.ONID, transponder.TID, iVPID, iAPID, iPCRPID);
                    channel.ParentTransponder = transponder;
                }
                else
                {
                    channel = new Channel_Titan(list.Count + 1, fields[0], type, string.Empty, 0, strProvider, 'H', iProtect != 0,
                        0, 0, iSID, (int)((transponderID >> 16) & 0xFFFF), (int)(transponderID & 0xFFFF), iVPID, iAPID, iPCRPID);
                }
                list.Add(channel);

                string strKey = iSID.ToString() + SEPARATOR + transponderID.ToString();
                m_ChannelFields[strKey] = fields[5] + SEPARATOR + fields[6] + SEPARATOR + fields[7];
                if (!channels.ContainsKey(strKey))
                {
                    channels.Add(strKey, channel);
                }
            }

            return channels;
        }

        /// <summary>
        /// bouquets.cfg: name#type#filename, type 0 TV and 1 radio. The file name is a path on the
        /// receiver; the file of that name in strFolder is read. A bouquet holds only channels of
        /// its own type.
        /// </summary>
        private static void ReadBouquets(string strFolder, ChannelList channelList, Dictionary<string, Channel_Titan> channels)
        {
            string strFilePath = Path.Combine(strFolder, FILE_BOUQUETS);
            if (!File.Exists(strFilePath))
            {
                return;
            }

            foreach (string[] fields in ReadRecords(strFilePath, 3))
            {
                int iType = 0;
                int.TryParse(fields[1], out iType);
                ChannelType type = (iType == (int)ChannelType.Radio) ? ChannelType.Radio : ChannelType.TV;

                string strFileName = fields[2];
                int iSlash = strFileName.LastIndexOf('/');
                if (iSlash >= 0)
                {
                    m_BouquetPathPrefix = strFileName.Substring(0, iSlash + 1);
                    strFileName = strFileName.Substring(iSlash + 1);
                }

                Favorite favorite = new Favorite(type, fields[0]);
                string strBouquetPath = Path.Combine(strFolder, strFileName);
                if (File.Exists(strBouquetPath))
                {
                    AddChannelsToFavorite(strBouquetPath, favorite, channels);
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
        }

        /// <summary>
        /// epgchannel: serviceid#transponderid, TV and radio channels mixed. Gives one TV and one
        /// radio favourite marked EPGScan and NoRename, added after the bouquets, also when the
        /// file is missing, so the EPG scan list can always be filled.
        /// </summary>
        private static void ReadEPGChannels(string strFolder, ChannelList channelList, Dictionary<string, Channel_Titan> channels)
        {
            Favorite tvFavorite = new Favorite(ChannelType.TV, EPGCHANNEL_FAVORITENAME);
            tvFavorite.EPGScan = true;
            tvFavorite.NoRename = true;
            Favorite radioFavorite = new Favorite(ChannelType.Radio, EPGCHANNEL_FAVORITENAME);
            radioFavorite.EPGScan = true;
            radioFavorite.NoRename = true;

            string strFilePath = Path.Combine(strFolder, FILE_EPGCHANNEL);
            if (File.Exists(strFilePath))
            {
                AddChannelsToFavorite(strFilePath, tvFavorite, channels);
                AddChannelsToFavorite(strFilePath, radioFavorite, channels);
            }

            channelList.TVFavorites.Add(tvFavorite);
            channelList.RadioFavorites.Add(radioFavorite);
        }

        /// <summary>
        /// Adds the channels listed as serviceid#transponderid that have the favourite's type.
        /// Unknown entries are skipped.
        /// </summary>
        private static void AddChannelsToFavorite(string strFilePath, Favorite favorite, Dictionary<string, Channel_Titan> channels)
        {
            foreach (string[] fields in ReadRecords(strFilePath, 2))
            {
                int iSID = 0;
                int.TryParse(fields[0], out iSID);
                ulong transponderID = 0;
                ulong.TryParse(fields[1], out transponderID);

                Channel_Titan channel;
                if (channels.TryGetValue(iSID.ToString() + SEPARATOR + transponderID.ToString(), out channel) && channel.Type == favorite.Type)
                {
                    favorite.Channels.Add(channel);
                }
            }
        }

        /// <summary>
        /// Loads titanpicons/&lt;picon name&gt;.png for every channel that has one. The image is copied
        /// from memory, so the file is not kept open.
        /// </summary>
        private static void ReadPicons(string strFolder, ChannelList channelList)
        {
            string strPiconFolder = Path.Combine(strFolder, FOLDER_PICONS);
            if (!Directory.Exists(strPiconFolder))
            {
                return;
            }

            List<Channel> allChannels = new List<Channel>(channelList.TVChannels);
            allChannels.AddRange(channelList.RadioChannels);
            foreach (Channel_Titan channel in allChannels)
            {
                string strFilePath = Path.Combine(strPiconFolder, GetPiconFilename(channel) + ".png");
                if (File.Exists(strFilePath))
                {
                    using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(strFilePath)))
                    using (Image image = Image.FromStream(stream))
                    {
                        channel.Picon = new Bitmap(image);
                    }
                }
            }
        }

        /// <summary>
        /// Splits every line at '#'. Lines with fewer than iMinFields fields, empty lines among
        /// them, are skipped.
        /// </summary>
        private static List<string[]> ReadRecords(string strFilePath, int iMinFields)
        {
            List<string[]> records = new List<string[]>();
            foreach (string strLine in File.ReadAllLines(strFilePath, Encoding.UTF8))
            {
                string[] fields = strLine.Split(SEPARATOR);
                if (fields.Length >= iMinFields)
                {
                    records.Add(fields);
                }
            }
            return records;
        }
        #endregion Read from directory

        #region Write to directory
        /// <summary>
        /// Writes every file the reader reads. Old list files and picons in the folder are deleted
        /// first, because the upload sends every matching local file. Channels are written TV
        /// first, in list order; channels without a transponder are written with their own TID
        /// and ONID as a satellite transponder.
        /// </summary>
        public static void WriteChannelList(ChannelList channelList, string strFolder)
        {
            if (Directory.Exists(strFolder))
            {
                foreach (FileInfo fileInfo in new DirectoryInfo(strFolder).GetFiles())
                {
                    string strFileName = fileInfo.Name.ToLower();
                    if (strFileName == FILE_SATELLITES
                        || strFileName == FILE_TRANSPONDER
                        || strFileName == FILE_PROVIDER
                        || strFileName == FILE_CHANNEL
                        || strFileName == FILE_EPGCHANNEL
                        || strFileName.StartsWith("bouquets."))
                    {
                        fileInfo.Delete();
                    }
                }
            }

            string strPiconFolder = Path.Combine(strFolder, FOLDER_PICONS);
            if (Directory.Exists(strPiconFolder))
            {
                Directory.Delete(strPiconFolder, true);
            }
            Directory.CreateDirectory(strPiconFolder);

            List<Channel> allChannels = new List<Channel>(channelList.TVChannels);
            allChannels.AddRange(channelList.RadioChannels);

            WriteSatellites(channelList, strFolder);
            WriteTransponders(channelList, strFolder);
            WriteProvidersAndChannels(allChannels, strFolder);
            WriteBouquets(channelList, strFolder);

            foreach (Channel_Titan channel in allChannels)
            {
                SavePicon(channel, strPiconFolder);
            }
        }

        private static void WriteSatellites(ChannelList channelList, string strFolder)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Satellite_Titan satellite in channelList.Satellites)
            {
                AppendRecord(sb, satellite.Name, 0, satellite.Longitude, (int)satellite.FeType);
            }
            WriteFile(Path.Combine(strFolder, FILE_SATELLITES), sb);
        }

        /// <summary>
        /// The id is built again from ONID, TID and system, and the front end type from the
        /// system; the orbital position is the parent satellite's longitude.
        /// </summary>
        private static void WriteTransponders(ChannelList channelList, string strFolder)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Transponder_Titan transponder in channelList.Transponders)
            {
                int iFeType = (int)Satellite_Titan.FeType_Ti.Satellite;
                int iSystem = 0;
                if (transponder.System == Transponder_Titan.System_Ti.DVB_C)
                {
                    iFeType = (int)Satellite_Titan.FeType_Ti.Cable;
                }
                else if (transponder.System == Transponder_Titan.System_Ti.DVB_T)
                {
                    iFeType = (int)Satellite_Titan.FeType_Ti.Terrestrial;
                }
                else if (transponder.System == Transponder_Titan.System_Ti.DVB_S2)
                {
                    iSystem = 1;
                }
                int iOrbitalPosition = transponder.ParentSatellite != null ? transponder.ParentSatellite.Longitude : 0;

                AppendRecord(sb, GetTransponderID(transponder.TID, transponder.ONID, transponder.System), iFeType, transponder.Frequency,
                    (int)transponder.Polarization, iOrbitalPosition, transponder.SR, transponder.Modulation, transponder.FEC,
                    (int)transponder.Pilot, (int)transponder.RollOff, (int)transponder.Inversion, iSystem);
            }
            WriteFile(Path.Combine(strFolder, FILE_TRANSPONDER), sb);
        }

        /// <summary>
        /// Providers are numbered from 1 in the order their name first appears among the channels.
        /// </summary>
        private static void WriteProvidersAndChannels(List<Channel> allChannels, string strFolder)
        {
            Dictionary<string, int> providerIDs = new Dictionary<string, int>();
            StringBuilder sbProviders = new StringBuilder();
            StringBuilder sbChannels = new StringBuilder();

            foreach (Channel_Titan channel in allChannels)
            {
                string strProvider = channel.Provider ?? string.Empty;
                if (!providerIDs.ContainsKey(strProvider))
                {
                    providerIDs.Add(strProvider, providerIDs.Count + 1);
                    AppendRecord(sbProviders, providerIDs[strProvider], strProvider, 0);
                }

                string strFields;
                if (!m_ChannelFields.TryGetValue(GetChannelKey(channel), out strFields))
                {
                    strFields = "0#0#0";
                }
                string[] fields = strFields.Split(SEPARATOR);

                AppendRecord(sbChannels, channel.Name, GetChannelTransponderID(channel), providerIDs[strProvider], channel.SID, (int)channel.Type,
                    fields[0], fields[1], fields[2], channel.VPID, channel.APID, channel.Lock ? 1 : 0, channel.PPID);
            }

            WriteFile(Path.Combine(strFolder, FILE_PROVIDER), sbProviders);
            WriteFile(Path.Combine(strFolder, FILE_CHANNEL), sbChannels);
        }

        /// <summary>
        /// One file bouquets.tv.N or bouquets.radio.N per favourite (N from 1), named in
        /// bouquets.cfg with the receiver folder in front. The EPGScan favourites of both types go
        /// together into epgchannel.
        /// </summary>
        private static void WriteBouquets(ChannelList channelList, string strFolder)
        {
            StringBuilder sbBouquets = new StringBuilder();
            StringBuilder sbEPGChannels = new StringBuilder();

            List<Favorite> allFavorites = new List<Favorite>(channelList.TVFavorites);
            allFavorites.AddRange(channelList.RadioFavorites);
            int iTVCount = 0;
            int iRadioCount = 0;
            foreach (Favorite favorite in allFavorites)
            {
                if (favorite.EPGScan)
                {
                    AppendChannelReferences(sbEPGChannels, favorite);
                    continue;
                }

                string strFileName;
                if (favorite.Type == ChannelType.TV)
                {
                    strFileName = "bouquets.tv." + (++iTVCount).ToString();
                }
                else
                {
                    strFileName = "bouquets.radio." + (++iRadioCount).ToString();
                }
                AppendRecord(sbBouquets, favorite.Name, (int)favorite.Type, m_BouquetPathPrefix + strFileName);

                StringBuilder sbBouquet = new StringBuilder();
                AppendChannelReferences(sbBouquet, favorite);
                WriteFile(Path.Combine(strFolder, strFileName), sbBouquet);
            }

            WriteFile(Path.Combine(strFolder, FILE_BOUQUETS), sbBouquets);
            WriteFile(Path.Combine(strFolder, FILE_EPGCHANNEL), sbEPGChannels);
        }

        private static void AppendChannelReferences(StringBuilder sb, Favorite favorite)
        {
            foreach (Channel_Titan channel in favorite.Channels)
            {
                AppendRecord(sb, channel.SID, GetChannelTransponderID(channel));
            }
        }

        private static ulong GetChannelTransponderID(Channel_Titan channel)
        {
            Transponder_Titan transponder = channel.ParentTransponder as Transponder_Titan;
            if (transponder != null)
            {
                return GetTransponderID(transponder.TID, transponder.ONID, transponder.System);
            }
            return GetTransponderID(channel.TID, channel.ONID, Transponder_Titan.System_Ti.DVB_S);
        }

        private static string GetChannelKey(Channel_Titan channel)
        {
            return channel.SID.ToString() + SEPARATOR + GetChannelTransponderID(channel).ToString();
        }

        /// <summary>
        /// Appends the values joined with '#' and a "\n".
        /// </summary>
        private static void AppendRecord(StringBuilder sb, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(SEPARATOR);
                }
                sb.Append(values[i]);
            }
            sb.Append('\n');
        }

        /// <summary>
        /// UTF-8 without byte-order mark, as the receiver reads it.
        /// </summary>
        private static void WriteFile(string strFilePath, StringBuilder sb)
        {
            File.WriteAllText(strFilePath, sb.ToString(), new UTF8Encoding(false));
        }
        #endregion Write to directory
    }
}
