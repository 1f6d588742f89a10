/*
 * Tests for the UFS922, NeutrinoHD and Enigma2 satellite editors and for the double transponder
 * search form. Controls are found by their Name through Controls.Find, searching nested
 * containers, and are then filled and clicked as a user would. The editors that create a satellite
 * take the list and the satellites view. The editors that change one also take the satellite, its
 * row and the transponder and channel views. The tests check that edits reach the satellite
 * object, its row and the rows of its transponders.
 */
using System.Windows.Forms;
using Xunit;

namespace SatChannelListEditor.Tests
{
    public class SatelliteEditorTests
    {
        // Fills the named text boxes and clicks OK, as the user would.
        static void EnterAndConfirm(Form editor, string name, string position, string band)
        {
            editor.Show();
            editor.Controls.Find("m_NameTextBox", true)[0].Text = name;
            editor.Controls.Find("m_LongitudeTextBox", true)[0].Text = position;
            if (band != null)
                editor.Controls.Find("m_BandTextBox", true)[0].Text = band;
            ((Button)editor.Controls.Find("m_OKButton", true)[0]).PerformClick();
            editor.Dispose();
        }

        static ListView TransponderRowOf(Satellite sat, ChannelList list)
        {
            Transponder tp = new Transponder(sat.Index, 11778, 27500, 1, 2, 'V') { ParentSatellite = sat };
            list.Transponders.Add(tp);
            ListView transponders = new ListView();
            transponders.Items.Add(tp.ToListViewItem());
            return transponders;
        }

        [Fact]
        public void UFS922EditorCreatesAndEditsSatellite()
        {
            ChannelList list = new ChannelList();
            ListView satellites = new ListView();
            EnterAndConfirm(new SatelliteEditor_UFS922(list, satellites), "Astra", "192", "Ku");

            Satellite_UFS922 sat = Assert.IsType<Satellite_UFS922>(Assert.Single(list.Satellites));
            Assert.Equal(new[] { "Astra", "192", "Ku" }, new[] { sat.Name, sat.Longitude.ToString(), sat.Band });
            // The new satellite's row is left selected.
            Assert.True(satellites.Items[0].Selected);

            ListView transponders = TransponderRowOf(sat, list);
            EnterAndConfirm(new SatelliteEditor_UFS922(list, sat, satellites.Items[0], satellites, transponders,
                new ListView(), new ListView()), "Hotbird", "130", "C");

            Assert.Equal(new[] { "Hotbird", "130", "C" }, new[] { sat.Name, sat.Longitude.ToString(), sat.Band });
            // Column 2 of a UFS922 satellite row holds the band.
            Assert.Equal("C", satellites.Items[0].SubItems[2].Text);
            // The transponder row's first column carries the satellite name, so renaming the
            // satellite updates it.
            Assert.Equal("Hotbird", transponders.Items[0].Text);
        }

        [Fact]
        public void NeutrinoHDEditorCreatesAndEditsSatelliteKeepingDiseqc()
        {
            ChannelList list = new ChannelList();
            ListView satellites = new ListView();
            EnterAndConfirm(new SatelliteEditor_NeutrinoHD(list, satellites), "Astra", "192", null);

            Satellite_NeutrinoHD sat = Assert.IsType<Satellite_NeutrinoHD>(Assert.Single(list.Satellites));
            // A NeutrinoHD satellite row has two columns, name and position, with no band.
            Assert.Equal(2, satellites.Items[0].SubItems.Count);
            // Diseqc is set directly, not through the editor, so the edit below must keep the
            // value.
            sat.Diseqc = 3;

            EnterAndConfirm(new SatelliteEditor_NeutrinoHD(list, sat, satellites.Items[0], satellites, TransponderRowOf(sat, list),
                new ListView(), new ListView()), "Astra", "-50", null);

            Assert.Equal(-50, sat.Longitude);
            Assert.Equal(3, sat.Diseqc);
            Assert.Equal("-50", satellites.Items[0].SubItems[1].Text);
        }

        // A satellites.xml gives its satellites the indexes 1 to N, and a receiver's stock file has well over 99.
        [Fact]
        public void Enigma2EditorAddsASatellitePastTheIndexesRead()
        {
            ChannelList list = new ChannelList();
            for (int i = 1; i <= 120; i++)
                list.Satellites.Add(new Satellite_Enigma2(i, "Sat " + i, i, Satellite_Enigma2.Flags_E2.Default));
            ListView satellites = new ListView();
            EnterAndConfirm(new SatelliteEditor_Enigma2(list, satellites), "Sat New", "235", null);

            Assert.Equal(121, list.Satellites[120].Index);
            Assert.Equal("Sat New", satellites.Items[0].Text);
        }

        [Fact]
        public void DuplicateSatelliteIsRejected()
        {
            ChannelList list = new ChannelList();
            list.Satellites.Add(new Satellite_UFS922(1, "Astra", 192, "Ku"));
            // Name, position and band all match the existing entry, so OK is rejected and the list
            // keeps one satellite.
            EnterAndConfirm(new SatelliteEditor_UFS922(list, new ListView()), "Astra", "192", "Ku");
            Assert.Single(list.Satellites);
        }

        [Fact]
        public void SearchSelectsDoublesAndSwitchesToTransponderTab()
        {
            Satellite sat = new Satellite(1, "Astra", 192, "Ku");
            ListView transponders = new ListView();
            // 11778 appears twice, so rows 0 and 2 are doubles and row 1 is not.
            foreach (int freq in new[] { 11778, 12603, 11778 })
                transponders.Items.Add(new Transponder(1, freq, 27500, 1, 2, 'V') { ParentSatellite = sat }.ToListViewItem());
            TabControl tabs = new TabControl();
            TabPage page = new TabPage();
            tabs.TabPages.Add(new TabPage());
            tabs.TabPages.Add(page);

            SearchDoubleTranspondersForm search = new SearchDoubleTranspondersForm(tabs, page, transponders);
            search.Show();
            ((Button)search.Controls.Find("m_SearchButton", true)[0]).PerformClick();

            Assert.Same(page, tabs.SelectedTab);
            Assert.Equal(new[] { true, false, true },
                new[] { transponders.Items[0].Selected, transponders.Items[1].Selected, transponders.Items[2].Selected });
            search.Close();
        }
    }
}
