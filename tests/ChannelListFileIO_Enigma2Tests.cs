/*
 * Tests that Enigma2 channel lists survive a write and a read through a temporary folder, that
 * hand-written lamedb text in versions 3 and 4 is parsed into satellites, transponders and
 * services, and that entries read from lamedb pass the Enigma2 and UFS922 editors. xUnit creates a
 * new instance of the class for each test. The constructor makes a fresh folder, and Dispose
 * deletes it with its contents. The editors are driven by showing them, setting private controls
 * through reflection and clicking OK, so these tests depend on the names of those private fields.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SatChannelListEditor.Tests
{
    public class ChannelListFileIO_Enigma2Tests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format makes the folder name unique, so tests that run in parallel never
        /// read or overwrite each other's lamedb.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "e2io_" + Guid.NewGuid().ToString("N"));

        public ChannelListFileIO_Enigma2Tests() { Directory.CreateDirectory(m_Folder); }
        public void Dispose() { Directory.Delete(m_Folder, true); }

        /// <summary>
        /// Returns a default Configuration whose only change is the current receiver, which the
        /// Enigma2 reader and writer both receive.
        /// </summary>
        private static Configuration Config(Receiver receiver)
        {
            Configuration config = new Configuration();
            config.CurrentReceiver = receiver;
            return config;
        }

        [Fact]
        public void WrittenListIsReadBackWithSatellitesTranspondersChannelsAndFavorites()
        {
            ChannelList list = new ChannelList();
            Satellite_Enigma2 astra = new Satellite_Enigma2(1, "Astra 19.2E", 192, Satellite_Enigma2.Flags_E2.NetworkScan | Satellite_Enigma2.Flags_E2.UseNIT);
            Satellite_Enigma2 hispasat = new Satellite_Enigma2(2, "Hispasat 30.0W", -300, Satellite_Enigma2.Flags_E2.Default);
            list.Satellites.Add(astra);
            list.Satellites.Add(hispasat);
            // tp1 gets DVB-S2 and 8PSK through the setters below, not through the constructor. The
            // test later expects its Flags and RollOff to come back as 0 and -1, because neither
            // is ever set.
            Transponder_Enigma2 tp1 = new Transponder_Enigma2("00C00000", 1, 11494000, 22000000, 0x441, 1, 'H',
                Transponder_Enigma2.Polarization_E2.Horizontal, Transponder_Enigma2.FEC_E2.FEC_2_3, Transponder_Enigma2.Inversion_E2.Unknown);
            tp1.ParentSatellite = astra;
            tp1.System = Transponder_Enigma2.System_E2.DVB_S2;
            tp1.Modulation = Transponder_Enigma2.Modulation_E2.M8PSK;
            Transponder_Enigma2 tp2 = new Transponder_Enigma2("0ce40000", 2, 11096000, 30000000, 0x3f3, 0x22, 'V',
                Transponder_Enigma2.Polarization_E2.Vertical, Transponder_Enigma2.FEC_E2.FEC_3_4, Transponder_Enigma2.Inversion_E2.Off);
            tp2.ParentSatellite = hispasat;
            list.Transponders.Add(tp1);
            list.Transponders.Add(tp2);
            Channel_Enigma2 tv = new Channel_Enigma2(1, "Das Erste HD", ChannelType.TV, Channel_Enigma2.ServiceType_E2.HDTV, astra.Name, 192, "ARD", 'H', "____",
                true, false, true, false, 11494000, 22000000, 0x2b66, 1, 0x441, 0x1392, 0x1393, 0x1392, 0x1398, -1,
                Channel_Enigma2.VideoType_E2.MPEG4_H264, -1, -1, -1, -1);
            tv.ParentTransponder = tp1;
            Channel_Enigma2 radio = new Channel_Enigma2(1, "Radio Uno", ChannelType.Radio, Channel_Enigma2.ServiceType_E2.Radio, hispasat.Name, -300, "RNE", 'V', "____",
                false, true, false, false, 11096000, 30000000, 0x10, 0x22, 0x3f3, -1, 0x200, 0x200, -1, -1,
                (Channel_Enigma2.VideoType_E2)(-1), -1, -1, -1, -1);
            radio.ParentTransponder = tp2;
            list.TVChannels.Add(tv);
            list.RadioChannels.Add(radio);
            Favorite tvFav = new Favorite(ChannelType.TV, "Favourites");
            tvFav.Channels.Add(tv);
            Favorite radioFav = new Favorite(ChannelType.Radio, "Radio fav");
            radioFav.Channels.Add(radio);
            list.TVFavorites.Add(tvFav);
            list.RadioFavorites.Add(radioFav);

            // Enigma2_V4 is passed to both WriteChannelList and ReadChannelList.
            Configuration config = Config(Receiver.Enigma2_V4);
            // The read list is made of new objects, so the Assert.Same checks below prove that the
            // reader rebuilds the links from transponders to satellites, from channels to
            // transponders and from favourites to channels.
            ChannelListFileIO_Enigma2.WriteChannelList(list, m_Folder, config);
            ChannelList read = ChannelListFileIO_Enigma2.ReadChannelList(m_Folder, config);

            Assert.Equal(2, read.Satellites.Count);
            Satellite_Enigma2 sat = (Satellite_Enigma2)read.Satellites[0];
            Assert.Equal("Astra 19.2E", sat.Name);
            Assert.Equal(astra.Flags, sat.Flags);
            Assert.Equal(-300, read.Satellites[1].Longitude);
            Assert.Equal(2, read.Transponders.Count);
            Transponder_Enigma2 rtp1 = (Transponder_Enigma2)read.Transponders[0];
            Assert.Same(sat, rtp1.ParentSatellite);
            // Flags and RollOff were never set on tp1, so the writer and reader carry their
            // defaults: 0 for the flags and -1 for the roll-off.
            Assert.Equal(0, rtp1.Flags);
            Assert.Equal(Transponder_Enigma2.System_E2.DVB_S2, rtp1.System);
            Assert.Equal(Transponder_Enigma2.Modulation_E2.M8PSK, rtp1.Modulation);
            Assert.Equal(-1, (int)rtp1.RollOff);
            Transponder_Enigma2 rtp2 = (Transponder_Enigma2)read.Transponders[1];
            Assert.Equal('V', rtp2.Pol);
            Assert.Equal(0x22, rtp2.ONID);
            Assert.Same(read.Satellites[1], rtp2.ParentSatellite);

            Channel_Enigma2 rtv = (Channel_Enigma2)Assert.Single(read.TVChannels);
            Assert.Equal("Das Erste HD", rtv.DisplayName);
            Assert.Equal("ARD", rtv.Provider);
            Assert.True(rtv.HD && rtv.Lock && rtv.NoSDT && !rtv.Skip && !rtv.NoPMT);
            Assert.Equal(0x1398, rtv.TPID);
            // The AC3 PID was written as -1 (absent) and reads back as 0.
            Assert.Equal(0, rtv.AC3PID);
            Assert.Equal(Channel_Enigma2.VideoType_E2.MPEG4_H264, rtv.VideoType);
            Assert.Same(rtp1, rtv.ParentTransponder);
            Channel_Enigma2 rradio = (Channel_Enigma2)Assert.Single(read.RadioChannels);
            Assert.True(rradio.Skip && !rradio.Lock);
            Assert.Equal(0, rradio.VPID);
            Assert.Equal("Favourites", read.TVFavorites[0].Name);
            Assert.Same(rtv, Assert.Single(read.TVFavorites[0].Channels));
            Assert.Same(rradio, Assert.Single(Assert.Single(read.RadioFavorites).Channels));
        }

        /// <summary>
        /// Version 3 transponder lines have no flags field, so the reader reports -1. Version 4
        /// adds ":4" after the inversion field, and that value comes back as the flags.
        /// </summary>
        [Theory]
        [InlineData("3", "", -1)]
        [InlineData("4", ":4", 4)]
        public void LamedbIsReadInItsFormat(string version, string flags, int expectedFlags)
        {
            // The file has one satellite transponder, one cable ("c") transponder and services of
            // types 25, 2 and 12, with extra text after the last end. Only one transponder is
            // expected back, and one service each in the TV and radio lists. Each "c:" entry is a
            // two-digit type followed by a four-digit hex value. For example, c:001392 gives VPID
            // 0x1392 and c:010065 gives APID 0x65, as asserted below.
            File.WriteAllText(Path.Combine(m_Folder, "lamedb"),
                "eDVB services /" + version + "/\ntransponders\n00c00000:0441:0001\n\ts 11494000:22000000:1:2:192:2" + flags + ":1:2:0:2\n/\n"
                + "ffff0000:0001:0001\n\tc 346000:6900000:2:3:0\n/\nend\nservices\n"
                + "2b66:00c00000:0441:0001:25:0\nDas Erste HD\np:ARD,c:001392,c:050001,f:4\n"
                + "0064:00c00000:0441:0001:2:0\nRadio\np:ARD,c:010065,f:2\n"
                + "0001:00c00000:0441:0001:12:0\nData\np:X\nend\nHave a lot of bugs!\n");

            // The reader is given Enigma2_V3 for both theory rows, yet the "4" row yields flags 4.
            // This shows that the header's version decides the format, not the configured
            // receiver.
            ChannelList read = ChannelListFileIO_Enigma2.ReadChannelList(m_Folder, Config(Receiver.Enigma2_V3));

            Assert.Equal(192, Assert.Single(read.Satellites).Longitude);
            Transponder_Enigma2 tp = (Transponder_Enigma2)Assert.Single(read.Transponders);
            // The third field of the "s" line is 1, and it reads back as 'V'. No pilot value is
            // present, so Pilot stays Unknown.
            Assert.Equal('V', tp.Pol);
            Assert.Equal(expectedFlags, tp.Flags);
            Assert.Equal(Transponder_Enigma2.System_E2.DVB_S2, tp.System);
            Assert.Equal(Transponder_Enigma2.Modulation_E2.M8PSK, tp.Modulation);
            Assert.Equal(Transponder_Enigma2.Pilot_E2.Unknown, tp.Pilot);
            Channel_Enigma2 tv = (Channel_Enigma2)Assert.Single(read.TVChannels);
            Assert.Equal(0x1392, tv.VPID);
            Assert.Equal(Channel_Enigma2.VideoType_E2.MPEG4_H264, tv.VideoType);
            Assert.True(tv.NoPMT && tv.HD);
            Channel_Enigma2 radio = (Channel_Enigma2)Assert.Single(read.RadioChannels);
            Assert.Equal(0x65, radio.APID);
            Assert.True(radio.Skip);
        }

        // A service without delays and a transponder without optional values in lamedb pass their
        // editors' checks, and the service is written back without the delays.
        [Fact]
        public void ChannelAndTransponderReadFromLamedbAreEditedAndWrittenBack()
        {
            // The service text is kept so that the written lamedb can be compared with it after
            // the rename. It has no delay entries.
            string service = "2b66:00c00000:0441:0001:1:0\nDas Erste\np:ARD,c:001392,c:010065\n";
            File.WriteAllText(Path.Combine(m_Folder, "lamedb"), "eDVB services /4/\ntransponders\n00c00000:0441:0001\n"
                + "\ts 11494000:22000000:1:2:192:2:0\n/\nend\nservices\n" + service + "end\n");
            Configuration config = Config(Receiver.Enigma2_V4);
            ChannelList list = config.ChannelList = ChannelListFileIO_Enigma2.ReadChannelList(m_Folder, config);
            Channel_Enigma2 tv = (Channel_Enigma2)list.TVChannels[0];
            ListView view = new ListView();
            view.Items.Add(tv.ToListViewItem(list.TVFavorites));

            // The editor has to be shown so that its controls exist. The name box and the OK
            // button are private, so they are reached by field name, and renaming either field
            // breaks the test.
            using (ChannelEditor_Enigma2 editor = new ChannelEditor_Enigma2(tv, list, config, view.Items[0], view))
            {
                editor.Show();
                BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
                ((TextBox)editor.GetType().GetField("m_ChannelNameTextBox", field).GetValue(editor)).Text = "ARD";
                ((Button)editor.GetType().GetField("m_OKButton", field).GetValue(editor)).PerformClick();
            }

            // OK writes the new name into the same channel object that the list holds.
            Assert.Equal("ARD", tv.Name);

            // The DVB-S transponder has no optional values; its editor takes it as it is.
            view.Items.Clear();
            view.Items.Add(tv.ParentTransponder.ToListViewItem());
            // The two empty ListViews stand in for the channel lists, so no channel rows need
            // updating.
            TransponderEditor_Enigma2 transponderEditor = new TransponderEditor_Enigma2(config, list,
                (Transponder_Enigma2)tv.ParentTransponder, view.Items[0], view, new ListView(), new ListView());
            transponderEditor.Show();
            ((Button)transponderEditor.GetType().GetField("m_OKButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(transponderEditor)).PerformClick();
            // A disposed editor means OK passed the editor's checks and closed the form. A failed
            // check would have left the form open.
            Assert.True(transponderEditor.IsDisposed);

            ChannelListFileIO_Enigma2.WriteChannelList(list, m_Folder, config);
            // The written file has to contain the service block unchanged apart from the name, so
            // the writer adds no delay or other cache entries that the input lacked.
            Assert.Contains(service.Replace("Das Erste", "ARD"), File.ReadAllText(Path.Combine(m_Folder, "lamedb")));
        }

        // A service with AC3 audio only, converted to UFS922, takes the AC3 PID as audio and
        // passes that receiver's channel editor with its other PIDs absent.
        [Fact]
        public void ServiceWithoutPIDsPassesTheConvertedListsEditor()
        {
            // The service's only cache entry is c:040066, an AC3 PID of 0x66, with no video or
            // other audio PID.
            File.WriteAllText(Path.Combine(m_Folder, "lamedb"), "eDVB services /4/\ntransponders\n00c00000:0441:0001\n"
                + "\ts 11494000:22000000:1:2:192:2:0\n/\nend\nservices\n2b66:00c00000:0441:0001:1:0\nDas Erste\np:ARD,c:040066\nend\n");
            Configuration config = Config(Receiver.UFS_922);
            // The converted UFS922 list replaces the Enigma2 list on the configuration before the
            // UFS922 editor opens.
            ChannelList list = config.ChannelList = ConvertChannelList.ConvertEnigma2ToUFS922(ChannelListFileIO_Enigma2.ReadChannelList(m_Folder, config));
            Channel tv = list.TVChannels[0];
            // After conversion, the AC3 PID 0x66 has become the channel's audio PID.
            Assert.Equal(0x66, tv.APID);
            ListView view = new ListView();
            view.Items.Add(tv.ToListViewItem(list.TVFavorites));

            // The cast holds because the conversion produces Channel_UFS922 objects. The fields
            // are looked up on typeof(ChannelEditor_UFS922) directly, not through GetType.
            using (ChannelEditor_UFS922 editor = new ChannelEditor_UFS922((Channel_UFS922)tv, list, config, view.Items[0], view))
            {
                editor.Show();
                BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
                ((TextBox)typeof(ChannelEditor_UFS922).GetField("m_ChannelNameTextBox", field).GetValue(editor)).Text = "ARD";
                ((Button)typeof(ChannelEditor_UFS922).GetField("m_OKButton", field).GetValue(editor)).PerformClick();
            }
            // The rename reached the channel, so the editor accepted a channel whose other PIDs
            // are absent.
            Assert.Equal("ARD", tv.Name);
        }
    }
}
