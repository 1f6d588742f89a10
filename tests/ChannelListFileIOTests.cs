/*
 * Round-trip tests for four channel-list formats: UFS821 text, UFS922 XML, a NeutrinoHD folder of
 * XML files and UFS910 raw binary files. Each test writes a small hand-made sample into a private
 * temporary folder, reads it with the format's reader, writes it back and reads it again. Dump
 * flattens each result to text so AssertSame can compare the two reads. For the raw format, Record
 * and WriteDat build the binary files byte by byte. xUnit creates a fresh instance per test, so
 * each test gets its own folder, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SatChannelListEditor.Tests
{
    /// <summary>
    /// Each format: a small sample made here is read, written back and read again; both reads
    /// must give the same satellites, transponders, channels and favourites.
    /// </summary>
    public class ChannelListFileIOTests : IDisposable
    {
        /// <summary>
        /// The "N" GUID format gives 32 hex digits without dashes, so folders of concurrent runs
        /// never share a name.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "io_" + Guid.NewGuid().ToString("N"));

        public ChannelListFileIOTests() { Directory.CreateDirectory(m_Folder); }
        /// <summary>
        /// Recursive delete, because every test leaves the files it wrote in the folder.
        /// </summary>
        public void Dispose() { Directory.Delete(m_Folder, true); }

        /// <summary>
        /// One pipe-separated line per satellite, transponder, channel and favourite, in list
        /// order, with TV channels before radio channels; comparing two dumps as strings compares
        /// everything these lines carry. A channel without a parent transponder or satellite throws
        /// here, as both are dereferenced.
        /// </summary>
        private static string Dump(ChannelList list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Satellite s in list.Satellites)
            {
                sb.Append("S");
                // The satellite line uses whatever columns the satellite's own ToListViewItem
                // produces, so format-specific fields such as the raw LO and band-switch values
                // show up without extra code.
                foreach (ListViewItem.ListViewSubItem sub in s.ToListViewItem().SubItems)
                    sb.Append("|" + sub.Text);
                sb.Append("\n");
            }
            foreach (Transponder t in list.Transponders)
                sb.Append(string.Join("|", "T", t.Frequency, t.SR, t.TID, t.ONID, t.Pol, t.ParentSatellite?.Name) + "\n");
            List<Channel> channels = new List<Channel>(list.TVChannels);
            channels.AddRange(list.RadioChannels);
            foreach (Channel c in channels)
                sb.Append(string.Join("|", "C", c.Type, c.Name, c.Provider, c.SID, c.TID, c.ONID, c.VPID, c.APID, c.Lock, c.Skip,
                    c.ParentTransponder.Frequency, c.ParentTransponder.ParentSatellite.Name) + "\n");
            List<Favorite> favorites = new List<Favorite>(list.TVFavorites);
            favorites.AddRange(list.RadioFavorites);
            foreach (Favorite f in favorites)
            {
                sb.Append("F|" + f.Type + "|" + f.Name);
                // Members are named in their favourite order, so a reordering on write also
                // changes the dump.
                foreach (Channel c in f.Channels)
                    sb.Append("|" + c.Name);
                sb.Append("\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// expectedPart proves the first read actually parsed the sample; two empty dumps would
        /// otherwise pass the equality check.
        /// </summary>
        private static void AssertSame(ChannelList first, ChannelList second, string expectedPart)
        {
            string dump = Dump(first);
            Assert.Contains(expectedPart, dump);
            Assert.Equal(dump, Dump(second));
        }

        [Fact]
        public void ResourceImagesAndTextsLoad()
        {
            Assert.Equal(16, Properties.Resources.SatelliteIcon.Width);
            Assert.Equal(16, Properties.Resources.TVChannel.Width);
            Assert.Equal("OK", Properties.Resources.OK);
        }

        [Fact]
        public void UFS821ListIsReadWrittenAndReadBack()
        {
            string path = Path.Combine(m_Folder, "channels.lst");
            // Sections are delimited by @ markers and fields are separated by five spaces; the
            // file is written in code page 1252.
            File.WriteAllText(path, string.Join("\r\n",
                "@USER FAVORITES FILE", "",
                "@SATELLITE INFOMATION", "1     \"Astra\"     192     KU", "@END SATELLITE", "",
                "@TRANSPONDER INFOMATION", "1     11494     22000     1025     1     H", "@END TRANSPONDER", "",
                "@CHANNEL INFORMATION",
                "1     \"TV One\"     T     \"Astra\"     192     \"Prov\"     H     ____     U     N     11494     22000     1     1     1025     161     162     161",
                "1     \"Radio One\"     R     \"Astra\"     192     \"Prov\"     H     ____     L     S     11494     22000     2     1     1025     0     178     0",
                "@END CHANNEL", "",
                "@TV FAVORITE", "Fav", "1", "@END FAVORITE", "",
                "@RADIO FAVORITE", "RFav", "1", "@END FAVORITE", "",
                "@SATELLITE CONFIG", "1     1     1     0     0     1", "@END SATELLITE CONFIG", "",
                "@END FILE", ""), Encoding.GetEncoding(1252));

            ChannelList first = ChannelListFileIO_UFS821.ReadChannelList(path);
            // The list is written back over the same path, so the second read sees only what the
            // writer produced.
            ChannelListFileIO_UFS821.WriteChannelList(first, path);
            string written = File.ReadAllText(path);
            ChannelList second = ChannelListFileIO_UFS821.ReadChannelList(path);
            // The second write lets the test check below that writing a re-read list gives
            // byte-identical output.
            ChannelListFileIO_UFS821.WriteChannelList(second, path);

            // The radio row's L and S columns must read back as Lock True and Skip True, and each
            // favourite's member 1 resolves within its own TV or radio list.
            AssertSame(first, second, "C|Radio|Radio One|Prov|2|1025|1|0|178|True|True|11494|Astra\nF|TV|Fav|TV One\nF|Radio|RFav|Radio One");
            // The satellite configuration is written back once, however often the list is read.
            Assert.Contains("1     1     1     0     0     1", written);
            // If reading and writing duplicated the configuration block, the second write would
            // differ from the first.
            Assert.Equal(written, File.ReadAllText(path));
        }

        [Fact]
        public void UFS922ListIsReadWrittenAndReadBack()
        {
            string path = Path.Combine(m_Folder, "servicelist.xml");
            // Every service repeats the full carrier block of its transponder; the reader has to
            // match it against the satellite's transponder by these values.
            string carrier = "<Carrier><Longitude>192</Longitude><Band>1</Band><Frequency>11494</Frequency><SymbolRate>22000</SymbolRate><Pol>H</Pol><FEC>Auto</FEC></Carrier>";
            // The radio service omits Vpid, Locked and the other flags, so it is read with their
            // defaults. Both favourite groups use ChannelNo 1 and are told apart only by
            // ServiceType.
            File.WriteAllText(path, "<Servicelist><Satellitelist><Satellite><SatName>Astra</SatName><Longitude>192</Longitude><Band>1</Band>"
                + "<Transponder><Frequency>11494</Frequency><SymbolRate>22000</SymbolRate><Onid>1</Onid><Tsid>1025</Tsid><Nid>1</Nid><Pol>H</Pol><FEC>Auto</FEC></Transponder>"
                + "</Satellite><Configuration><Lnb>1</Lnb></Configuration></Satellitelist>"
                + "<Service><ChannelNo>1</ChannelNo><Name>TV One</Name><Sid>1</Sid><Tsid>1025</Tsid><Onid>1</Onid>" + carrier
                + "<Vpid>161</Vpid><Apid>162</Apid><PCRpid>161</PCRpid><Scrambled>false</Scrambled><Skipped>false</Skipped><Locked>true</Locked><ServiceType>TV</ServiceType></Service>"
                + "<Service><ChannelNo>1</ChannelNo><Name>Radio One</Name><Sid>2</Sid><Tsid>1025</Tsid><Onid>1</Onid>" + carrier
                + "<Apid>178</Apid><ServiceType>Radio</ServiceType></Service>"
                + "<Favoritelist><FavoriteGroup><Name>Fav</Name><ServiceType>TV</ServiceType><ChannelNo>1</ChannelNo></FavoriteGroup>"
                + "<FavoriteGroup><Name>RFav</Name><ServiceType>Radio</ServiceType><ChannelNo>1</ChannelNo></FavoriteGroup></Favoritelist></Servicelist>");

            ChannelList first = ChannelListFileIO_UFS922.ReadChannelList(path);
            ChannelListFileIO_UFS922.WriteChannelList(first, path);
            string written = File.ReadAllText(path);
            ChannelList second = ChannelListFileIO_UFS922.ReadChannelList(path);
            ChannelListFileIO_UFS922.WriteChannelList(second, path);

            // The Configuration element has no place in the dump, so its survival is checked in
            // the written text.
            Assert.Contains("<Configuration>", written);
            Assert.Equal(written, File.ReadAllText(path));

            // The empty field is the provider, which this format does not carry; Locked true and
            // Skipped false come straight from the XML.
            AssertSame(first, second, "C|TV|TV One||1|1025|1|161|162|True|False|11494|Astra\n");
            Assert.Contains("F|TV|Fav|TV One\n", Dump(second));
            Assert.Contains("F|Radio|RFav|Radio One\n", Dump(second));
        }

        [Fact]
        public void NeutrinoHDListIsReadWrittenAndReadBack()
        {
            // The transponder lies off a whole MHz; the bouquet files give the frequency in MHz.
            string service = "<S i=\"0001\" n=\"TV One\" t=\"0401\" on=\"0001\" frq=\"11494\"/>";
            // Ids and PIDs are hex: t="0401" becomes TID 1025, and v, a and p values a1, a2 and b2
            // become 161, 162 and 178 in the expected dump.
            File.WriteAllText(Path.Combine(m_Folder, "services.xml"), "<zapit api=\"3\"><sat name=\"Astra\" position=\"192\" diseqc=\"1\" uncommited=\"2\">"
                + "<TS id=\"0401\" on=\"0001\" frq=\"11494500\" inv=\"2\" sr=\"22000000\" fec=\"3\" pol=\"0\">"
                + "<S i=\"0001\" n=\"TV One\" v=\"a1\" a=\"a2\" p=\"a1\" vt=\"0\" t=\"1\" s=\"1\"/><S i=\"0002\" n=\"Radio One\" a=\"b2\" t=\"2\" s=\"0\"/>"
                + "</TS></sat></zapit>");
            // ubouquets.xml supplies the favourites, while bouquets.xml below supplies the
            // provider name, so only TV One, which appears there, gets provider Prov.
            File.WriteAllText(Path.Combine(m_Folder, "ubouquets.xml"), "<zapit><Bouquet name=\"Fav\" hidden=\"0\" locked=\"0\">" + service + "</Bouquet></zapit>");
            File.WriteAllText(Path.Combine(m_Folder, "bouquets.xml"), "<zapit><Bouquet name=\"Prov\">" + service + "</Bouquet></zapit>");
            // The service-type lists are set explicitly so that t="1" is read as TV and t="2" as
            // radio, whatever Configuration's defaults are.
            Configuration config = new Configuration();
            config.NeutrinoHD_TVServiceTypes.Clear();
            config.NeutrinoHD_TVServiceTypes.Add(1);
            config.NeutrinoHD_RadioServiceTypes.Clear();
            config.NeutrinoHD_RadioServiceTypes.Add(2);

            // Reader and writer take the folder rather than a file, because the list spans
            // services.xml and the bouquet files.
            ChannelList first = ChannelListFileIO_NeutrinoHD.ReadChannelList(m_Folder, config);
            ChannelListFileIO_NeutrinoHD.WriteChannelList(first, m_Folder);
            ChannelList second = ChannelListFileIO_NeutrinoHD.ReadChannelList(m_Folder, config);

            // The frequency stays in the services.xml unit, 11494500, even though the bouquets
            // refer to 11494.
            AssertSame(first, second, "C|TV|TV One|Prov|1|1025|1|161|162|False|False|11494500|Astra\nC|Radio|Radio One||2|1025|1|0|178|");
            // The Diseqc and uncommitted attributes do not appear in the dump, so they are checked
            // on the satellite object after the round trip.
            Satellite_NeutrinoHD satellite = (Satellite_NeutrinoHD)second.Satellites[0];
            Assert.Equal(1, satellite.Diseqc);
            Assert.Equal(2, satellite.Uncommitted);
            Assert.Contains("F|TV|Fav|TV One\n", Dump(second));
        }

        /// <summary>
        /// A raw record: bytes at the given offsets set, byte 0 = length - 5, and the record
        /// checksum in the last two bytes.
        /// </summary>
        private static byte[] Record(int iLength, string strName, int iNameOffset, params int[] offsetValuePairs)
        {
            byte[] name = Encoding.UTF8.GetBytes(strName);
            // The record holds iLength bytes plus the UTF-8 name. Example: Record(11, "Fav", 9,
            // ...) gives 14 bytes with the name at 9..11 and the checksum at 12..13. Every caller
            // passes iNameOffset = iLength - 2, placing the name just before the checksum.
            byte[] rec = new byte[iLength + name.Length];
            name.CopyTo(rec, iNameOffset);
            for (int i = 0; i < offsetValuePairs.Length; i += 2)
                rec[offsetValuePairs[i]] = (byte)offsetValuePairs[i + 1];
            // This is set after the pairs, so a pair aimed at offset 0 would be overwritten. For
            // the 14-byte favourite record, byte 0 is 9.
            rec[0] = (byte)(rec.Length - 5);
            int sum = 0;
            // The sum includes byte 0 and the name, so it has to come after both are in place.
            for (int i = 0; i < rec.Length - 2; i++)
                sum += rec[i];
            rec[rec.Length - 2] = (byte)(sum % 256);
            rec[rec.Length - 1] = (byte)(sum / 256);
            return rec;
        }

        /// <summary>
        /// A zero header (its checksum 0 is valid) followed by the records.
        /// </summary>
        private void WriteDat(string strFile, int iHeaderLength, params byte[][] records)
        {
            // The header is iHeaderLength zero bytes; the records follow it back to back.
            List<byte> bytes = new List<byte>(new byte[iHeaderLength]);
            foreach (byte[] rec in records)
                bytes.AddRange(rec);
            File.WriteAllBytes(Path.Combine(m_Folder, strFile), bytes.ToArray());
        }

        [Fact]
        public void UFS910RawListIsReadWrittenAndReadBack()
        {
            // favourite: list number, type (1 TV, 2 radio), sub-header size 4, name length
            WriteDat("favorite.dat", 45, Record(11, "Fav", 9, 3, 1, 4, 1, 5, 4, 7, 3), Record(11, "RFav", 9, 3, 2, 4, 2, 5, 4, 7, 4));
            // satellite: index 1, LO1 9750, LO2 10600, band switch 11700, name length; index 200 is left out of the list
            WriteDat("sat.dat", 57, Record(34, "Astra", 32, 4, 1, 7, 9750 % 256, 8, 9750 / 256, 9, 10600 % 256, 10, 10600 / 256,
                11, 11700 % 256, 12, 11700 / 256, 31, 5), Record(34, "Hidden", 32, 4, 200, 31, 6));
            // transponder: satellite 1, H, 11494 MHz, 22000 kSym/s, TID 1025, ONID 1, DVB-S; the same first on satellite 200
            int[] transponder = { 4, 1, 7, 11494 % 256, 8, 11494 / 256, 9, 22000 % 256, 10, 22000 / 256, 13, 1, 14, 4, 15, 1, 18, 0x40 };
            // Both records share the base bytes and differ only in the byte appended at offset 3.
            // The dump expects the first without a parent satellite and the second under Astra.
            WriteDat("carrier.dat", 56, Record(29, "", 0, new List<int>(transponder) { 3, 200 }.ToArray()), Record(29, "", 0, new List<int>(transponder) { 3, 1 }.ToArray()));
            // channel: flags (4 lock), number 1, type, favourite mask, SID, TID, ONID, APID, VPID, satellite 1, frequency
            int[] channel = { 5, 1, 11, 1, 13, 1, 14, 4, 15, 1, 17, 162, 23, 161, 32, 1, 33, 11494 % 256, 34, 11494 / 256 };
            // Byte 43 is the name length: "TV Öne" is 7 UTF-8 bytes, because Ö takes two, and
            // "Radio One" is 9.
            List<int> tv = new List<int>(channel) { 9, 1, 10, 1, 43, 7 };
            // Only the radio channel sets byte 3 to 4, the lock flag, so only its dump line shows
            // Lock True.
            List<int> radio = new List<int>(channel) { 3, 4, 9, 2, 10, 2, 43, 9 };
            WriteDat("service.dat", 74, Record(46, "TV Öne", 44, tv.ToArray()), Record(46, "Radio One", 44, radio.ToArray()));

            ChannelList first = ChannelListFileIO_UFS910_RAW.ReadChannelList(m_Folder);
            ChannelListFileIO_UFS910_RAW.WriteChannelList(first, m_Folder);
            ChannelList second = ChannelListFileIO_UFS910_RAW.ReadChannelList(m_Folder);

            // The index-200 satellite is missing from the dump, yet its transponder is still
            // listed, with an empty satellite name.
            AssertSame(first, second, "S|Astra|9750|10600|11700\nT|11494|22000|1025|1|H|\nT|11494|22000|1025|1|H|Astra\nC|TV|TV Öne||1|1025|1|161|162|False|False|11494|Astra\n");
            Assert.Contains("C|Radio|Radio One||1|1025|1|161|162|True|False|11494|Astra\nF|TV|Fav|TV Öne\nF|Radio|RFav|Radio One", Dump(second));
            // The writer keeps the satellite record it did not list, so "Hidden" is still in the
            // rewritten sat.dat.
            Assert.Contains("Hidden", File.ReadAllText(Path.Combine(m_Folder, "sat.dat")));
            // The stored name length is the count of UTF-8 bytes.
            Assert.Equal(7, File.ReadAllBytes(Path.Combine(m_Folder, "service.dat"))[74 + 43]);
        }
    }
}
