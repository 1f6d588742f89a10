/*
 * Tests for the generic, UFS910, UFS922 and NeutrinoHD transponder editors: creating, editing,
 * rejecting a double or an out-of-range value, and updating the channels of an edited transponder.
 * Each editor is shown, its private input fields are reached by reflection and filled from name
 * and value pairs, and OK is clicked. The results are then checked on the transponder objects and
 * on the text of the first row of the view.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SatChannelListEditor.Tests
{
    public class TransponderEditorTests
    {
        /// <summary>
        /// Reads a private instance field by name. If the field is renamed, GetField returns null
        /// and the call throws.
        /// </summary>
        static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Types into the named text boxes or picks the combo entry with that text (pairs of name
        // and value), then clicks OK as the user would.
        static void EnterAndConfirm(Form editor, params string[] namesAndValues)
        {
            editor.Show();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                Control input = Field<Control>(editor, namesAndValues[i]);
                ComboBox combo = input as ComboBox;
                if (combo != null)
                    combo.SelectedIndex = combo.FindStringExact(namesAndValues[i + 1]);
                else
                    input.Text = namesAndValues[i + 1];
            }
            Field<Button>(editor, "m_OKButton").PerformClick();
            editor.Dispose();
        }

        /// <summary>
        /// The pairs fill in a valid transponder. The satellite combo is not set, so the editor
        /// keeps its default, and the rows below show Astra, the first satellite.
        /// </summary>
        static readonly string[] Values = { "m_FrequencyTextBox", "11778", "m_SymbolRateTextBox", "27500",
            "m_ONIDTextBox", "1", "m_TIDTextBox", "1079", "m_PolarizationComboBox", "V" };

        static ChannelList ListWithSatellites()
        {
            ChannelList list = new ChannelList();
            list.Satellites.Add(new Satellite(1, "Astra", 192, "Ku"));
            list.Satellites.Add(new Satellite(2, "Hotbird", 130, "Ku"));
            return list;
        }

        static string[] Row(ListView view)
        {
            // Returns the text of every column of the first row, in column order.
            return view.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void GenericEditorCreatesEditsAndRejectsDouble()
        {
            ChannelList list = ListWithSatellites();
            ListView view = new ListView();
            EnterAndConfirm(new TransponderEditor(new Configuration(), list, view), Values);

            Transponder tp = Assert.Single(list.Transponders);
            Assert.Equal(new[] { "Astra", "192", "V", "11778", "27500", "1", "1079" }, Row(view));
            Assert.True(view.Items[0].Selected);

            // The same values again make a double of the existing transponder, so OK is rejected
            // and nothing is added.
            EnterAndConfirm(new TransponderEditor(new Configuration(), list, view), Values);
            Assert.Single(list.Transponders);

            // Satellite combo entries read as the name and position, as in "Hotbird 130".
            EnterAndConfirm(new TransponderEditor(new Configuration(), list, tp, view.Items[0], view, new ListView(), new ListView()),
                "m_SatelliteComboBox", "Hotbird 130", "m_FrequencyTextBox", "12000");
            // Changing the satellite also moves SatelliteIndex to Hotbird's index, 2.
            Assert.Equal(new object[] { list.Satellites[1], 2, 12000 }, new object[] { tp.ParentSatellite, tp.SatelliteIndex, tp.Frequency });
            Assert.Equal(new[] { "Hotbird", "130", "V", "12000" }, Row(view).Take(4));
        }

        [Fact]
        public void ChannelsFollowTheEditWhenConfirmed()
        {
            ChannelList list = ListWithSatellites();
            Transponder tp = new Transponder(1, 11778, 27500, 1079, 1, 'V') { ParentSatellite = list.Satellites[0] };
            list.Transponders.Add(tp);
            Channel chan = new Channel(1, "Das Erste", ChannelType.TV, "Astra", 192, "ARD", 'V', "", false, false, 11778, 27500, 28106, 1, 1079, 101, 102, 104);
            chan.ParentTransponder = tp;
            list.TVChannels.Add(chan);
            ListView tv = new ListView(), view = new ListView();
            tv.Items.Add(chan.ToListViewItem(null));
            view.Items.Add(tp.ToListViewItem());

            // The confirmation opens modally; its OK keeps the default choice, apply to channels.
            MainFormTests.WhenShown<TransponderEditConfirmation>(confirmation => ((Button)confirmation.Controls.Find("m_OKButton", true)[0]).PerformClick());
            EnterAndConfirm(new TransponderEditor(new Configuration(), list, tp, view.Items[0], view, tv, new ListView()),
                "m_SatelliteComboBox", "Hotbird 130", "m_FrequencyTextBox", "12000");

            // The channel takes the transponder's new satellite name, position and frequency.
            Assert.Equal(new object[] { "Hotbird", 130, 12000 }, new object[] { chan.Satellite, chan.Position, chan.Frequency });
            // Column 9 of a channel row shows the frequency.
            Assert.Equal("12000", tv.Items[0].SubItems[9].Text);
            // The channel is updated in place, not replaced or removed from the list.
            Assert.Same(chan, Assert.Single(list.TVChannels));
        }

        [Fact]
        public void UFS910EditorCreatesAndEditsTransponder()
        {
            ChannelList list = ListWithSatellites();
            ListView view = new ListView();
            EnterAndConfirm(new TransponderEditor_UFS910(new Configuration(), list, view),
                Values.Concat(new[] { "m_DVBTypeComboBox", "DVB_S2", "m_FECComboBox", "QPSK 3/4" }).ToArray());

            Transponder_UFS910 tp = Assert.IsType<Transponder_UFS910>(Assert.Single(list.Transponders));
            Assert.Equal(Transponder_UFS910.DVB_Type.DVB_S2, tp.DVBType);
            // A UFS910 row shows the satellite name and position together in one column.
            Assert.Equal(new[] { "Astra 192", "V", "11778", "27500", "1", "1079", "QPSK 3/4" }, Row(view));

            EnterAndConfirm(new TransponderEditor_UFS910(new Configuration(), list, tp, view.Items[0], view, new ListView(), new ListView()),
                "m_DVBTypeComboBox", "DVB_S", "m_FECComboBox", "Auto", "m_TIDTextBox", "7");
            // The FEC "Auto" is stored as FEC_UNDEFINED.
            Assert.Equal(new object[] { Transponder_UFS910.DVB_Type.DVB_S, FEC_UFS910.FECEnum.FEC_UNDEFINED, 7 }, new object[] { tp.DVBType, tp.FEC.FEC_Enum, tp.TID });
            Assert.Equal("7", view.Items[0].SubItems[5].Text);
        }

        [Fact]
        public void UFS910EditorRejectsWhatTheRawRecordCannotHold()
        {
            ChannelList list = ListWithSatellites();
            EnterAndConfirm(new TransponderEditor_UFS910(new Configuration(), list, new ListView()),
                Values.Concat(new[] { "m_FrequencyTextBox", "65536" }).ToArray());
            Assert.Empty(list.Transponders);
        }

        [Fact]
        public void UFS922EditorCreatesAndEditsTransponderWithDVBTypeFromFEC()
        {
            ChannelList list = ListWithSatellites();
            ListView view = new ListView();
            EnterAndConfirm(new TransponderEditor_UFS922(new Configuration(), list, view),
                Values.Concat(new[] { "m_NIDTextBox", "5", "m_FECComboBox", "8PSK 3/4" }).ToArray());

            Transponder_UFS922 tp = Assert.IsType<Transponder_UFS922>(Assert.Single(list.Transponders));
            Assert.Equal(new object[] { 5, 1, 1079, Transponder_UFS922.DVB_Type.DVB_S2 }, new object[] { tp.NID, tp.ONID, tp.TID, tp.DVBType });
            // The UFS922 row has an NID column, at index 6, between ONID and TID.
            Assert.Equal(new[] { "Astra", "192", "V", "11778", "27500", "1", "5", "1079", "8PSK 3/4" }, Row(view));

            EnterAndConfirm(new TransponderEditor_UFS922(new Configuration(), list, tp, view.Items[0], view, new ListView(), new ListView()),
                "m_NIDTextBox", "6", "m_FECComboBox", "Auto");
            Assert.Equal(new object[] { 6, Transponder_UFS922.DVB_Type.DVB_S }, new object[] { tp.NID, tp.DVBType });
            Assert.Equal("6", view.Items[0].SubItems[6].Text);
        }

        [Fact]
        public void NeutrinoHDEditorSetsPolarizationLetterAndEnum()
        {
            ChannelList list = ListWithSatellites();
            ListView view = new ListView();
            EnterAndConfirm(new TransponderEditor_NeutrinoHD(new Configuration(), list, view),
                Values.Concat(new[] { "m_FECComboBox", "3/4 8PSK" }).ToArray());

            Transponder_NeutrinoHD tp = Assert.IsType<Transponder_NeutrinoHD>(Assert.Single(list.Transponders));
            Assert.Equal(Transponder_NeutrinoHD.Polarization_NHD.Vertical, tp.Polarization);
            Assert.Equal(new[] { "Astra", "V", "11778", "27500", "1", "1079", "3/4 8PSK", "DVB_S2" }, Row(view));

            EnterAndConfirm(new TransponderEditor_NeutrinoHD(new Configuration(), list, tp, view.Items[0], view, new ListView(), new ListView()),
                "m_PolarizationComboBox", "H");
            // Changing the polarization updates both the character Pol and the Polarization enum,
            // and the row's column 1.
            Assert.Equal(new object[] { 'H', Transponder_NeutrinoHD.Polarization_NHD.Horizontal }, new object[] { tp.Pol, tp.Polarization });
            Assert.Equal("H", view.Items[0].SubItems[1].Text);
        }
    }
}
