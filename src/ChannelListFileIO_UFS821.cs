/*
 * Reads and writes a plain-text channel list made of blocks, each opened and closed by an @
 * marker: satellites, transponders, channels, TV and radio favorite groups, and a satellite config
 * block. ReadChannelList loads the whole file and splits it into lines. ParseLines fills a
 * ChannelList section by section, and then SetParents links transponders to satellites and
 * channels to transponders by matching field values. WriteChannelList emits the same blocks and
 * headers, so its output reads back. Config lines pass unparsed through the static
 * Satellite.SatelliteConfigUFS822 list, so a write carries the config of the last file read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace SatChannelListEditor
{
    /// <summary>
    /// Every member is static, so the class holds no state of its own; the only state shared
    /// between a read and a later write is the static config list on Satellite.
    /// </summary>
    class ChannelListFileIO_UFS821
    {
        /// <summary>
        /// Markers are found with IndexOf, so a line containing one anywhere, not only at its
        /// start, opens or closes a section; reader and writer must use these texts character for
        /// character.
        /// </summary>
        private const string StartFile = "@USER FAVORITES FILE";
        private const string EndFile = "@END FILE";

        private const string StartSatelliteSection = "@SATELLITE INFOMATION";
        private const string EndSatelliteSection = "@END SATELLITE";

        /// <summary>
        /// Each header row starts with '#', which the section loops in ParseLines step over, so
        /// written headers are never parsed back as data.
        /// </summary>
        private const string SatelliteHeader = "##############################################################\r\n" +
            "# INDEX   SATELLITE NAME             LONGITUDE  BAND \r\n" +
            "##############################################################";
        
        private const string StartTransponderSection = "@TRANSPONDER INFOMATION";
        private const string EndTransponderSection = "@END TRANSPONDER";
        
        private const string TransponderHeader = "##############################################################\r\n" +
            "#SAT INDEX    FREQUENCY  SR        TID       NID       POL \r\n" +
            "##############################################################";

        private const string StartChannelSection = "@CHANNEL INFORMATION";
        private const string EndChannelSection = "@END CHANNEL";

        /// <summary>
        /// Lists the one-letter codes that ParseChannelLine and WriteChannelList share: T/R for
        /// type, L/U for lock, S/N for skip.
        /// </summary>
        private const string ChannelHeader = "########################################################################################################################################################################################\r\n" +
            "# TYPE : T(TV) R(RADIO)\r\n" +
            "# POL  : H(Horizontal) V(Vertical)\r\n" +
            "# LOCK : L(LOCK) U(UNLOCK)\r\n" +
            "# SKIP : S(SKIP) N(NONE)\r\n" +
            "#\r\n" +
            "# INDEX   CHANNEL NAME             TYPE  SATELLITE           POS      PROVIDER                        POL  CRYPT LOCK SKIP FREQ     SR     SID     NID    TID      VPID   APID    PPID\r\n" +
            "########################################################################################################################################################################################";

        private const string StartTVFavoriteSection = "@TV FAVORITE";
        private const string EndTVFavoriteSection = "@END FAVORITE";

        private const string StartRadioFavoriteSection = "@RADIO FAVORITE";
        private const string EndRadioFavoriteSection = "@END FAVORITE";

        private const string StartSatelliteConfig = "@SATELLITE CONFIG";
        private const string EndSatelliteConfig = "@END SATELLITE CONFIG";
        private const string SatConfigHeader = "# C-INDEX   T-INDEX   S-INDEX   FREQ      MODE      LNB       MOTOR     L-LNB     H-LNB     LNB-T     MOTOR-D";

        /// <summary>
        /// Returns null when the path does not exist; otherwise a linked list, with any Convert
        /// exception from a badly formed satellite, transponder or channel row passing to the
        /// caller.
        /// </summary>
        public static ChannelList ReadChannelList(string strFilePath)
        {
            if (File.Exists(strFilePath))
            {
                ChannelList channelList = new ChannelList();
                // Emptied before parsing so config lines from a previously read file do not mix
                // with this file's lines.
                Satellite.SatelliteConfigUFS822.Clear();

                string strFileContent = string.Empty;
                // Code page 1252 is single-byte and WriteChannelList uses it too, so names stay
                // the same across a read and a write as long as their characters exist in that
                // code page.
                using (StreamReader lst = new StreamReader(strFilePath, Encoding.GetEncoding(1252)))
                {
                    strFileContent = lst.ReadToEnd();
                }

                // Only CRLF separates lines; a lone LF stays inside a line, which is why the
                // favorite-name code strips one. A file ending in CRLF yields a final empty
                // string.
                string[] lines = strFileContent.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                
                ParseLines(channelList, lines);
                
                // Must follow ParseLines, because matching parents needs the complete satellite
                // and transponder lists.
                SetParents(channelList);

                return channelList;
            }
            
            return null;
        }

        /// <summary>
        /// Walks all lines with one shared index i; each section handler advances i itself until
        /// its end marker, leaving strLine on that marker. No end marker contains a start marker,
        /// so the later checks in the same pass fall through. Sections may come in any order and
        /// repeat, each occurrence appending. Text outside sections is ignored. Every opened
        /// section needs its end marker before the last line, because the inner loops read lines[i]
        /// without a bounds check.
        /// </summary>
        private static void ParseLines(ChannelList channelList,string[] lines)
        {
            for (int i = 0; i < lines.Length; ++i)
            {
                string strLine = lines[i];
                //Satellites
                if (strLine.IndexOf(StartSatelliteSection) != -1)
                {
                    // Moves past the start marker; inside the section, lines beginning with '#'
                    // are headers and are skipped without parsing.
                    ++i;
                    strLine = lines[i];
                    while (strLine.IndexOf(EndSatelliteSection) == -1)
                    {
                        if (strLine.StartsWith("#"))
                        {
                            ++i;
                            strLine = lines[i];
                        }
                        else
                        {
                            Satellite satellite = ParseSatelliteLine(strLine);
                            channelList.Satellites.Add(satellite);
                            
                            ++i;
                            strLine = lines[i];
                        }
                    }
                }
                
                if (strLine.IndexOf(StartTransponderSection) != -1)
                {
                    ++i;
                    strLine = lines[i];
                    while (strLine.IndexOf(EndTransponderSection) == -1)
                    {
                        if (strLine.StartsWith("#"))
                        {
                            ++i;
                            strLine = lines[i];
                        }
                        else
                        {
                            Transponder transponder = ParseTransponderLine(strLine);
                            channelList.Transponders.Add(transponder);

                            ++i;
                            strLine = lines[i];
                        }
                    }
                }
                if (strLine.IndexOf(StartChannelSection) != -1)
                {
                    ++i;
                    strLine = lines[i];
                    while (strLine.IndexOf(EndChannelSection) == -1)
                    {
                        if (strLine.StartsWith("#"))
                        {
                            ++i;
                            strLine = lines[i];
                        }
                        else
                        {
                            Channel channel = ParseChannelLine(strLine);
                            // ParseChannelLine returns null for a row without exactly three quoted
                            // fields and fifteen other tokens, and such rows are dropped. The type
                            // letter, not the place in the file, decides which list a channel
                            // joins.
                            if (channel != null && channel.Type == ChannelType.TV)
                            {
                                channelList.TVChannels.Add(channel);
                            }
                            if (channel != null && channel.Type == ChannelType.Radio)
                            {
                                channelList.RadioChannels.Add(channel);
                            }
                            
                            ++i;
                            strLine = lines[i];
                        }
                    }
                }
                if (strLine.IndexOf(StartTVFavoriteSection) != -1)
                {
                    ++i;
                    strLine = lines[i];
                    
                    // The line after the marker is always taken as the group name, even if empty
                    // or numeric; only its first stray LF is removed, so News followed by an LF
                    // becomes News.
                    string strName = strLine;
                    if (strName.IndexOf('\n') != -1)
                    {
                        int index = strName.IndexOf('\n');
                        strName = strName.Remove(index, 1);
                    }
                    Favorite favorite = new Favorite(ChannelType.TV, strName);
                    
                    ++i;
                    strLine = lines[i];

                    // Every line up to the end marker should be a channel index; lines that are
                    // not integers are skipped.
                    while (strLine.IndexOf(EndTVFavoriteSection) == -1)
                    {
                        int channelIndex;
                        // Members are resolved by Index against the TV channels read so far, so
                        // the channel section must come earlier in the file. Every channel with
                        // that index is added, and an index with no channel adds nothing.
                        if (Int32.TryParse(strLine, out channelIndex))
                        {
                            foreach (Channel channel in channelList.TVChannels)
                            {
                                if (channel.Index == channelIndex)
                                {
                                    favorite.Channels.Add(channel);
                                }
                            }
                        }

                        ++i;
                        strLine = lines[i];
                    }
                    channelList.TVFavorites.Add(favorite);
                }
                // Same handling as the TV block, but members are resolved against RadioChannels.
                if (strLine.IndexOf(StartRadioFavoriteSection) != -1)
                {
                    ++i;
                    strLine = lines[i];

                    string strName = strLine;
                    if (strName.IndexOf('\n') != -1)
                    {
                        int index = strName.IndexOf('\n');
                        strName = strName.Remove(index, 1);
                    }
                    Favorite favorite = new Favorite(ChannelType.Radio, strName);

                    ++i;
                    strLine = lines[i];
                    
                    while (strLine.IndexOf(EndRadioFavoriteSection) == -1)
                    {
                        int channelIndex;
                        if (Int32.TryParse(strLine, out channelIndex))
                        {
                            foreach (Channel channel in channelList.RadioChannels)
                            {
                                if (channel.Index == channelIndex)
                                {
                                    favorite.Channels.Add(channel);
                                }
                            }
                        }
                        ++i;
                        strLine = lines[i];
                    }
                    channelList.RadioFavorites.Add(favorite);
                }
                if (strLine.IndexOf(StartSatelliteConfig) != -1)
                {
                    ++i;
                    strLine = lines[i];
                    // Config lines, headers included, are kept verbatim and written back
                    // unchanged. ReadChannelList empties the static list first, so it holds only
                    // the lines of the last file read.
                    while (strLine.IndexOf(EndSatelliteConfig) == -1)
                    {
                        Satellite.SatelliteConfigUFS822.Add(strLine);

                        ++i;
                        strLine = lines[i];
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first quoted value as the name, removes every quoted value from the line, and
        /// reads the remaining tokens as index, longitude and band. Example: 1     "Astra 19.2E"
        /// 192     Ku gives index 1, name Astra 19.2E, longitude 192, band Ku.
        /// </summary>
        private static Satellite ParseSatelliteLine(string strLine)
        {
            int index = 0;
            string name = string.Empty;
            int longitude = 0;
            string band = string.Empty;

            List<string> strings = ParseLineForStrings(strLine);
            name = strings[0];
            // Removing the quoted text before splitting keeps spaces inside a name from producing
            // extra tokens.
            foreach (string str in strings)
            {
                string search = "\"";
                search += str;
                search += "\"";
                strLine = strLine.Replace(search, string.Empty);
            }

            // RemoveEmptyEntries collapses the runs of spaces WriteChannelList puts between
            // columns.
            string[] values = strLine.Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);

            index = Convert.ToInt32(values[0]);
            longitude = Convert.ToInt32(values[1]);
            band = values[2];

            Satellite satellite = new Satellite(index, name, longitude, band);

            return satellite;
        }

        /// <summary>
        /// Expects six space-separated tokens in header order: satellite index, frequency, SR, TID,
        /// NID and polarization. No quoted fields occur in this section.
        /// </summary>
        private static Transponder ParseTransponderLine(string strLine)
        {
            int index = 0;
            int frequency = 0;
            int sr = 0;
            int tid = 0;
            int nid = 0;
            char pol = ' ';

            string[] values = strLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            index = Convert.ToInt32(values[0]);
            frequency = Convert.ToInt32(values[1]);
            sr = Convert.ToInt32(values[2]);
            tid = Convert.ToInt32(values[3]);
            nid = Convert.ToInt32(values[4]);
            // Convert.ToChar throws unless the token is exactly one character, so the polarization
            // column must be a single letter.
            pol = Convert.ToChar(values[5]);

            Transponder transponder = new Transponder(index, frequency, sr, tid, nid, pol);

            return transponder;
        }

        /// <summary>
        /// Returns null when the quoted-field count or the token count is off, but a token that is
        /// not a number, or not a single character where one is expected, still throws from
        /// Convert.
        /// </summary>
        private static Channel ParseChannelLine(string strLine)
        {
            int index = 0;
            string name = string.Empty;
            ChannelType type = ChannelType.TV;
            char bType = ' ';
            string satellite = string.Empty;
            int position = 0;
            string provider = string.Empty;
            char pol = ' ';
            string crypt = string.Empty;
            bool bLock = false;
            bool bSkip = false;
            int frequency = 0;
            int sr = 0;
            int sid = 0;
            int onid = 0;
            int tid = 0;
            int vpid = 0;
            int apid = 0;
            int ppid = 0;

            List<string> strings = ParseLineForStrings(strLine);
            // Name, satellite and provider must be the three quoted fields, in that order; an odd
            // number of quotes makes ParseLineForStrings return an empty list, which also fails
            // this check.
            if (strings.Count != 3)
            {
                return null;
            }

            name = strings[0];
            satellite = strings[1];
            provider = strings[2];

            foreach (string str in strings)
            {
                string search = "\"";
                search += str;
                search += "\"";
                strLine = strLine.Replace(search, string.Empty);
            }

            string[] values = strLine.Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
            // With the quoted fields gone, fifteen tokens remain in header order: index, type,
            // position, polarization, crypt, lock, skip, frequency, SR, SID, NID, TID, VPID, APID
            // and PPID.
            if(values.Length != 15)
            {
                return null;
            }
            
            index = Convert.ToInt32(values[0]);
            bType = Convert.ToChar(values[1]);
            position = Convert.ToInt32(values[2]);
            pol = Convert.ToChar(values[3]);
            crypt = values[4];
            char bLockChar = Convert.ToChar(values[5]);
            char bSkipChar = Convert.ToChar(values[6]);
            frequency = Convert.ToInt32(values[7]);
            sr = Convert.ToInt32(values[8]);
            sid = Convert.ToInt32(values[9]);
            onid = Convert.ToInt32(values[10]);
            tid = Convert.ToInt32(values[11]);
            vpid = Convert.ToInt32(values[12]);
            apid = Convert.ToInt32(values[13]);
            ppid = Convert.ToInt32(values[14]);

            // Only R, L and S set the non-default state; any other letter reads as TV, unlocked
            // and not skipped.
            if (bType == 'R') { type = ChannelType.Radio; } else { type = ChannelType.TV; }
            if (bLockChar == 'L') { bLock = true; } else { bLock = false; }
            if (bSkipChar == 'S') { bSkip = true; } else { bSkip = false; }
            Channel channel = new Channel(index, name, type, satellite, position, provider, pol, crypt, bLock, bSkip, frequency, sr, sid, onid, tid, vpid, apid, ppid);

            return channel;
        }

        /// <summary>
        /// Pairs double-quote positions in order, first with second and third with fourth, and
        /// returns the text between each pair. Example: in 1     "Astra"     192 the quotes sit at
        /// 6 and 12, giving Substring(7, 5) = Astra. Quotes cannot be escaped, and an odd quote
        /// count returns an empty list.
        /// </summary>
        private static List<string> ParseLineForStrings(string strLine)
        {
            List<string> strings = new List<string>();

            if (strLine.Contains("\""))
            {
                List<int> lineIndex = IndexesOf(strLine, '"');
                if (lineIndex.Count % 2 == 0)
                {
                    // Steps by two, so i is always an opening quote and i + 1 its closing one; the
                    // even-count check keeps i + 1 in range.
                    for (int i = 0; i < lineIndex.Count; ++i,++i)
                    {
                        int start = lineIndex[i];
                        ++start;
                        int end = lineIndex[i + 1];
                        int offset = end - start;
                        string strValue = strLine.Substring(start, offset);
                        strings.Add(strValue);
                    }
                }
            }
            
            return strings;
        }

        private static List<int> IndexesOf(string strLine , char character)
        {
            List<int> lineIndex = new List<int>();
            // Collects positions from left to right; this ascending order is what lets
            // ParseLineForStrings pair them.
            for (int i = 0; i < strLine.Length;++i )
            {
                char ch = strLine[i];
                if (ch == character)
                {
                    lineIndex.Add(i);
                }
            }
            return lineIndex;
        }

        /// <summary>
        /// Links by value, since the file stores no references. Each transponder gets the first
        /// satellite whose Index equals its SatelliteIndex. Each channel gets the first transponder
        /// that agrees on frequency, SR, ONID, TID, polarization, satellite name and satellite
        /// longitude. Transponders must be linked first because the channel match reads
        /// ParentSatellite. An item with no match is left unassigned here.
        /// </summary>
        private static void SetParents(ChannelList channelList)
        {
            foreach (Transponder transponder in channelList.Transponders)
            {
                foreach (Satellite satellite in channelList.Satellites)
                {
                    if (transponder.SatelliteIndex == satellite.Index)
                    {
                        transponder.ParentSatellite = satellite;
                        break;
                    }
                }
            }

            foreach (Channel channel in channelList.TVChannels)
            {
                foreach (Transponder transponder in channelList.Transponders)
                {
                    if (channel.Frequency == transponder.Frequency && 
                        channel.SR == transponder.SR &&
                        channel.ONID == transponder.ONID &&
                        channel.TID == transponder.TID && 
                        channel.Polarization == transponder.Pol && 
                        channel.Satellite == transponder.ParentSatellite.Name &&
                        channel.Position == transponder.ParentSatellite.Longitude)
                    {
                        channel.ParentTransponder = transponder;
                        break;
                    }
                }
            }

            // Radio channels are matched the same way against the same transponder list.
            foreach (Channel channel in channelList.RadioChannels)
            {
                foreach (Transponder transponder in channelList.Transponders)
                {
                    if (channel.Frequency == transponder.Frequency &&
                        channel.SR == transponder.SR &&
                        channel.ONID == transponder.ONID &&
                        channel.TID == transponder.TID &&
                        channel.Polarization == transponder.Pol &&
                        channel.Satellite == transponder.ParentSatellite.Name &&
                        channel.Position == transponder.ParentSatellite.Longitude)
                    {
                        channel.ParentTransponder = transponder;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A null list writes nothing and leaves any existing file as it is; otherwise the file is
        /// created or overwritten, since append is false. Columns are separated by five spaces and
        /// text fields are quoted. Channels come before favorites, as the favorite lookup on read
        /// requires.
        /// </summary>
        public static void WriteChannelList(ChannelList channelList, string strFilePath)
        {
            if (channelList == null)
                return;

            using (StreamWriter lst = new StreamWriter(strFilePath,false, Encoding.GetEncoding(1252)))
            {
                // The reader splits on "\r\n", so every line ends with it, whatever the platform's
                // own line end is.
                lst.NewLine = "\r\n";
                lst.WriteLine(StartFile);
                lst.WriteLine("");
                //Satellites
                lst.WriteLine(StartSatelliteSection);
                lst.WriteLine(SatelliteHeader);
                foreach (Satellite satellite in channelList.Satellites)
                {
                    // The name is quoted so ParseSatelliteLine can take it whole. It must not
                    // contain a double quote, since quotes delimit it on read.
                    lst.WriteLine(satellite.Index + "     \"" + satellite.Name + "\"     " + satellite.Longitude + "     " + satellite.Band);
                }
                lst.WriteLine(EndSatelliteSection);
                
                lst.WriteLine("");
                //Transponders
                lst.WriteLine(StartTransponderSection);
                lst.WriteLine(TransponderHeader);
                foreach (Transponder transponder in channelList.Transponders)
                {
                    // Writes transponder.ONID in the NID column, which ParseTransponderLine reads
                    // back as its fifth token.
                    lst.WriteLine(transponder.SatelliteIndex + "     " + transponder.Frequency + "     " + transponder.SR + "     " + transponder.TID + "     " + transponder.ONID + "     " + transponder.Pol);
                }
                lst.WriteLine(EndTransponderSection);
                
                lst.WriteLine("");
                //Channels
                lst.WriteLine(StartChannelSection);
                lst.WriteLine(ChannelHeader);
                // Called right before the rows are written, so whatever order it leaves the TV and
                // radio lists in becomes the file order.
                channelList.SortChannelsByIndex();
                foreach (Channel channel in channelList.TVChannels)
                {
                    // The type letter comes from channel.Type, not from the list being written, so
                    // a radio channel held in TVChannels is written as R and lands in
                    // RadioChannels on the next read.
                    char bType = 'T';
                    if (channel.Type == ChannelType.Radio)
                    {
                        bType = 'R';
                    }
                    char bLock = 'U';
                    if (channel.Lock)
                    {
                        bLock = 'L';
                    }
                    char bSkip = 'N';
                    if (channel.Skip)
                    {
                        bSkip = 'S';
                    }

                    // Field order matches ParseChannelLine: once the three quoted fields are
                    // removed, fifteen tokens must remain, so Crypt must contain no spaces.
                    lst.WriteLine(channel.Index + "     \"" + channel.Name + "\"     " + bType + "     \"" + channel.Satellite + "\"     "
                        + channel.Position + "     \"" + channel.Provider + "\"     " + channel.Polarization + "     " + channel.Crypt
                        + "     " + bLock + "     " + bSkip + "     " + channel.Frequency + "     " + channel.SR + "     " + channel.SID + "     "
                        + channel.ONID + "     " + channel.TID + "     " + channel.VPID + "     " + channel.APID + "     " + channel.PPID);
                }
                // Radio rows follow the TV rows inside the same channel section.
                foreach (Channel channel in channelList.RadioChannels)
                {
                    char bType = 'T';
                    if (channel.Type == ChannelType.Radio)
                    {
                        bType = 'R';
                    }
                    char bLock = 'U';
                    if (channel.Lock)
                    {
                        bLock = 'L';
                    }
                    char bSkip = 'N';
                    if (channel.Skip)
                    {
                        bSkip = 'S';
                    }

                    lst.WriteLine(channel.Index + "     \"" + channel.Name + "\"     " + bType + "     \"" + channel.Satellite + "\"     "
                        + channel.Position + "     \"" + channel.Provider + "\"     " + channel.Polarization + "     " + channel.Crypt
                        + "     " + bLock + "     " + bSkip + "     " + channel.Frequency + "     " + channel.SR + "     " + channel.SID + "     "
                        + channel.ONID + "     " + channel.TID + "     " + channel.VPID + "     " + channel.APID + "     " + channel.PPID);
                }
                lst.WriteLine(EndChannelSection);

                lst.WriteLine("");

                //Favorites
                foreach (Favorite favorite in channelList.TVFavorites)
                {
                    // Each favorite gets its own block, with its name on the next line. Members
                    // are written by Index only, so on read they resolve to whichever channels
                    // carry that index.
                    lst.WriteLine(StartTVFavoriteSection);
                    lst.WriteLine(favorite.Name);

                    foreach (Channel channel in favorite.Channels)
                    {
                        lst.WriteLine(channel.Index);
                    }
                    lst.WriteLine(EndTVFavoriteSection);

                    lst.WriteLine("");
                }
                foreach (Favorite favorite in channelList.RadioFavorites)
                {
                    lst.WriteLine(StartRadioFavoriteSection);
                    lst.WriteLine(favorite.Name);

                    foreach (Channel channel in favorite.Channels)
                    {
                        lst.WriteLine(channel.Index);
                    }
                    lst.WriteLine(EndRadioFavoriteSection);

                    lst.WriteLine("");
                }

                // The config block follows @END FILE; ParseLines does not stop at that marker, so
                // it still finds the block on the next read.
                lst.WriteLine(EndFile);

                // Written only when the static list holds lines, normally those of the last file
                // read, each one written out exactly as it was stored.
                if (Satellite.SatelliteConfigUFS822.Count > 0)
                {
                    lst.WriteLine(StartSatelliteConfig);

                    foreach (string satellite in Satellite.SatelliteConfigUFS822)
                    {
                        lst.WriteLine(satellite);
                    }
                    lst.WriteLine(EndSatelliteConfig);
                }
            }
        }
    }
}
