/*
 * Round-trip tests for the Titan folder format and for the UFS910 XML file, plus a check of the
 * Titan picon file name. Each test gets a unique temporary folder from the constructor, and
 * Dispose deletes it. The Titan test checks that the reader adds an EPG favourite for both channel
 * types and marks the EPG one as not renamable. The UFS910 test also converts what it reads to
 * UFS922, to check how favourite list numbers are mapped.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace SatChannelListEditor.Tests
{
    public class ChannelListFileIO_TitanTests : IDisposable
    {
        /// <summary>
        /// The prefix and GUID keep this folder apart from other test classes and from parallel
        /// runs.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "tiio_" + Guid.NewGuid().ToString("N"));

        public ChannelListFileIO_TitanTests() { Directory.CreateDirectory(m_Folder); }
        public void Dispose() { Directory.Delete(m_Folder, true); }

        [Fact]
        public void TitanListIsReadBackWithSatellitesTranspondersChannelsFavoritesAndPicons()
        {
            ChannelList list = new ChannelList();
            Satellite_Titan sat = new Satellite_Titan(1, "Astra", 192, Satellite_Titan.FeType_Ti.Satellite);
            list.Satellites.Add(sat);
            // The ONID 0x8001 has its top 16-bit bit set, the same value the picon test uses to
            // check unsigned handling.
            Transponder_Titan tp = new Transponder_Titan(1, 11494000, 22000000, 0x441, 0x8001, 'V', Transponder_Titan.Polarization_Ti.Vertical,
                2, 2, Transponder_Titan.Pilot_Ti.Unknown, Transponder_Titan.RollOff_Ti.alpha_0_35, Transponder_Titan.Inversion_Ti.Unknown, Transponder_Titan.System_Ti.DVB_S2);
            tp.ParentSatellite = sat;
            list.Transponders.Add(tp);
            // The three PIDs 5010, 5011 and 5010 are asserted back as VPID, APID and PPID.
            Channel_Titan tv = new Channel_Titan(1, "Das Erste HD", ChannelType.TV, "Astra", 192, "ARD", 'V', true, 11494000, 22000000, 0x2b66, 0x8001, 0x441, 5010, 5011, 5010);
            tv.ParentTransponder = tp;
            // A 4x4 bitmap is enough to make the writer store a picon. Only its presence is
            // checked after reading.
            tv.Picon = new Bitmap(4, 4);
            // The radio channel has no video or PPID, passed as 0.
            Channel_Titan radio = new Channel_Titan(1, "Bayern 3", ChannelType.Radio, "Astra", 192, "BR", 'V', false, 11494000, 22000000, 0x6f, 0x8001, 0x441, 0, 600, 0);
            radio.ParentTransponder = tp;
            list.TVChannels.Add(tv);
            list.RadioChannels.Add(radio);
            Favorite tvFav = new Favorite(ChannelType.TV, "Favourites");
            tvFav.Channels.Add(tv);
            // This radio favourite is named epgchannel and has EPGScan set. The reader returns it
            // as the only radio favourite, with NoRename set.
            Favorite epg = new Favorite(ChannelType.Radio, "epgchannel");
            epg.EPGScan = true;
            epg.Channels.Add(radio);
            list.TVFavorites.Add(tvFav);
            list.RadioFavorites.Add(epg);

            // The Titan reader and writer take only the folder, with no configuration.
            ChannelListFileIO_Titan.WriteChannelList(list, m_Folder);
            ChannelList read = ChannelListFileIO_Titan.ReadChannelList(m_Folder);

            Satellite_Titan rSat = Assert.IsType<Satellite_Titan>(Assert.Single(read.Satellites));
            Assert.Equal("Astra", rSat.Name);
            Assert.Equal(192, rSat.Longitude);
            Transponder_Titan rTp = Assert.IsType<Transponder_Titan>(Assert.Single(read.Transponders));
            Assert.Same(rSat, rTp.ParentSatellite);
            // The values are boxed into object arrays, and each element is compared with Equals.
            // The reader must therefore return int for the numbers and char for Pol, or the arrays
            // differ even when the numbers match.
            Assert.Equal(new object[] { 11494000, 22000000, 0x441, 0x8001, 'V', 2, 2, Transponder_Titan.System_Ti.DVB_S2 },
                new object[] { rTp.Frequency, rTp.SR, rTp.TID, rTp.ONID, rTp.Pol, rTp.Modulation, rTp.FEC, rTp.System });
            Channel_Titan rTv = Assert.IsType<Channel_Titan>(Assert.Single(read.TVChannels));
            Assert.Equal(new object[] { "Das Erste HD", "ARD", true, 0x2b66, 5010, 5011, 5010, "Astra" },
                new object[] { rTv.Name, rTv.Provider, rTv.Lock, rTv.SID, rTv.VPID, rTv.APID, rTv.PPID, rTv.Satellite });
            Assert.Same(rTp, rTv.ParentTransponder);
            Assert.NotNull(rTv.Picon);
            Channel_Titan rRadio = Assert.IsType<Channel_Titan>(Assert.Single(read.RadioChannels));
            Assert.Equal("Bayern 3", rRadio.Name);
            // The bouquet, then the EPG favourites the reader always adds for both types.
            Assert.Equal(new[] { "Favourites", "epgchannel" }, read.TVFavorites.ConvertAll(f => f.Name).ToArray());
            Assert.Same(rTv, Assert.Single(read.TVFavorites[0].Channels));
            // The TV EPG favourite comes back empty because only the radio channel was in an EPG
            // favourite.
            Assert.Empty(read.TVFavorites[1].Channels);
            Favorite rEpg = Assert.Single(read.RadioFavorites);
            Assert.True(rEpg.EPGScan && rEpg.NoRename);
            Assert.Same(rRadio, Assert.Single(rEpg.Channels));
        }

        [Fact]
        public void PiconNameUsesTheUnsignedTransponderIdWithTheCableBit()
        {
            // (0x8001 << 16 | 5) | 1 << 32 would overflow an int.
            Assert.Equal("300-6442516485", ChannelListFileIO_Titan.GetPiconFilename(300, 5, 0x8001, Transponder_Titan.System_Ti.DVB_C));
        }

        [Fact]
        public void UFS910XmlListIsReadBackWithSatellitesTranspondersChannelsAndFavorites()
        {
            ChannelList list = new ChannelList();
            Satellite_UFS910 sat = new Satellite_UFS910(3, "Astra", 9750, 10600, 11700, 192, 0);
            list.Satellites.Add(sat);
            // This format uses 11494 and 22000 where the Titan test used 11494000 and 22000000.
            Transponder_UFS910 tp = new Transponder_UFS910(3, 11494, 22000, 0x441, 1, 'H',
                new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_2_3), Transponder_UFS910.DVB_Type.DVB_S2);
            tp.ParentSatellite = sat;
            list.Transponders.Add(tp);
            // The index 7 and the final true come back as Index and HD. The second boolean reads
            // back as Lock.
            Channel_UFS910 tv = new Channel_UFS910(3, 7, "Das Erste HD", ChannelType.TV, "Astra", 192, "", 'H', "____",
                false, true, false, 11494, 22000, 0x2b66, 1, 0x441, 5010, 5011, 5010, true);
            tv.ParentTransponder = tp;
            list.TVChannels.Add(tv);
            // List 0 is the hidden full list. The visible favourite uses list index 1, which the
            // reader keeps as ListIndex.
            Favorite_UFS910 all = new Favorite_UFS910(ChannelType.TV, "Gesamtliste", 0);
            all.Invisible = true;
            Favorite_UFS910 fav = new Favorite_UFS910(ChannelType.TV, "Fav 1", 1);
            fav.Channels.Add(tv);
            list.TVFavorites.Add(all);
            list.TVFavorites.Add(fav);

            string file = Path.Combine(m_Folder, "list.xml");
            // Unlike Titan, the UFS910 XML reader and writer work on a single file path rather
            // than a folder.
            ChannelListFileIO_UFS910_XML.WriteChannelList(list, file);
            ChannelList read = ChannelListFileIO_UFS910_XML.ReadChannelList(file);

            Satellite_UFS910 rSat = Assert.IsType<Satellite_UFS910>(Assert.Single(read.Satellites));
            Assert.Equal(new object[] { 3, "Astra", 9750, 10600, 11700, 192 },
                new object[] { rSat.Index, rSat.Name, rSat.LO1Frequency, rSat.LO2Frequency, rSat.BandSwitchFrequency, rSat.Longitude });
            Transponder_UFS910 rTp = Assert.IsType<Transponder_UFS910>(Assert.Single(read.Transponders));
            Assert.Same(rSat, rTp.ParentSatellite);
            Assert.Equal(FEC_UFS910.FECEnum.DVBS2_8PSK_2_3, rTp.FEC.FEC_Enum);
            Assert.Equal(Transponder_UFS910.DVB_Type.DVB_S2, rTp.DVBType);
            Channel_UFS910 rTv = Assert.IsType<Channel_UFS910>(Assert.Single(read.TVChannels));
            Assert.Same(rTp, rTv.ParentTransponder);
            Assert.Equal(new object[] { 7, "Das Erste HD", true, true, 0x2b66, 5011, "Astra" },
                new object[] { rTv.Index, rTv.Name, rTv.Lock, rTv.HD, rTv.SID, rTv.APID, rTv.Satellite });
            Assert.Equal(2, read.TVFavorites.Count);
            Favorite_UFS910 rAll = Assert.IsType<Favorite_UFS910>(read.TVFavorites[0]);
            Assert.True(rAll.Invisible);
            Favorite_UFS910 rFav = Assert.IsType<Favorite_UFS910>(read.TVFavorites[1]);
            Assert.Equal(1, rFav.ListIndex);
            Assert.Same(rTv, Assert.Single(rFav.Channels));

            // Converted to UFS922, favourite list 1 becomes the first favourite, though the list has
            // fewer than nine.
            Favorite converted = ConvertChannelList.ConvertUFS910ToUFS922(read).TVFavorites[0];
            // Fav 1 is expected first in the converted list.
            Assert.Equal("Fav 1", converted.Name);
            Assert.Equal("Das Erste HD", Assert.Single(converted.Channels).Name);
        }
    }
}
