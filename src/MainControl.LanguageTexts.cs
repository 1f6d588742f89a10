/*
 * Sets the texts that the editor's main control shows, all read from the generated Resources
 * class: tab page captions, the column headers of the TV, radio, transponder, satellite and log
 * list views, the fixed favorites nodes of the tree, and the context-menu items of the lists and
 * the tree. The column layouts of the four data list views depend on
 * m_Configuration.CurrentReceiver. Each layout is rebuilt only when the view's current column
 * count differs from the count that layout needs; otherwise the existing headers are renamed by
 * index. Because of that count test, one call both lays out columns after a receiver change and
 * re-reads the texts of columns that already fit. When m_Configuration is null, the four
 * receiver-dependent views are skipped and everything else is still relabeled.
 */
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using SatChannelListEditor.Properties;
namespace SatChannelListEditor{
	public partial class MainControl : System.Windows.Forms.UserControl
	{
        #region Methods

        /// <summary>
        /// Takes no arguments and returns nothing; every input comes from fields. The work runs in
        /// this order: tab captions, then the TV, radio, transponder and satellite list views, each
        /// under its own m_Configuration null check, then the log list, the favorites tree and both
        /// context menus. Each receiver-dependent view follows one pattern. It compares
        /// Columns.Count with the count the receiver's layout needs. If they differ, it clears the
        /// columns and re-adds them in layout order; if they match, it renames each existing header
        /// by index. No exception is caught here, so a throw partway through leaves the later texts
        /// as they were.
        /// </summary>
        private void InitLanguageTexts()
        {
            //The Tabpages
            m_TabPageTV.Text = Resources.TV;
            // Tab captions are set before any null check, so they are relabeled even when
            // m_Configuration is null.
            m_TabPageRadio.Text = Resources.Radio;
            m_TabPageTransponders.Text = Resources.Transponders;
            m_TabPageSatellites.Text = Resources.Satellites;
            m_TabPageLogs.Text = Resources.Messages;

            //ListViewTV
            if (m_Configuration != null)
            {
                // The receiver picks the TV column layout. A receiver value with no case in this
                // switch matches nothing, so m_ListViewTV keeps whatever columns and texts it
                // already had.
                switch (m_Configuration.CurrentReceiver)
                {
                    case Receiver.UFS_821:
                        // Only the column count decides whether the current layout belongs to this
                        // receiver; header texts are never compared. Example: coming from
                        // NeutrinoHD, which has 15 columns, 15 != 17, so the columns are rebuilt.
                        // A second call with UFS_821 still set finds 17 and only rewrites the
                        // texts.
                        if (m_ListViewTV.Columns.Count != 17)
                        {
                            // Clearing first and then adding in order makes the Add order the
                            // index order: Number lands at index 0 and PCRPID at index 16, which
                            // is the order the else branch relies on. A change to this list needs
                            // the same change in the else branch and in the count 17. If the Add
                            // list grows to 18 but the test still reads 17, every call sees 18 !=
                            // 17 and rebuilds the columns instead of relabeling them.
                            this.m_ListViewTV.Columns.Clear();
                            this.m_ListViewTV.Columns.Add(Resources.Number);
                            this.m_ListViewTV.Columns.Add(Resources.Name);
                            this.m_ListViewTV.Columns.Add(Resources.Encryption);
                            this.m_ListViewTV.Columns.Add(Resources.Lock);
                            this.m_ListViewTV.Columns.Add(Resources.Skip);
                            this.m_ListViewTV.Columns.Add(Resources.Provider);
                            this.m_ListViewTV.Columns.Add(Resources.Satellite);
                            this.m_ListViewTV.Columns.Add(Resources.Position);
                            this.m_ListViewTV.Columns.Add(Resources.Polarization);
                            this.m_ListViewTV.Columns.Add(Resources.Frequency);
                            this.m_ListViewTV.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewTV.Columns.Add(Resources.SID);
                            this.m_ListViewTV.Columns.Add(Resources.ONID);
                            this.m_ListViewTV.Columns.Add(Resources.TID);
                            this.m_ListViewTV.Columns.Add(Resources.VPID);
                            this.m_ListViewTV.Columns.Add(Resources.APID);
                            this.m_ListViewTV.Columns.Add(Resources.PCRPID);
                        }
                        else
                        {
                            // Reached whenever exactly 17 columns exist. Each header is renamed in
                            // place by index, so the ColumnHeader objects stay and only their text
                            // changes.
                            m_ListViewTV.Columns[0].Text = Resources.Number;
                            m_ListViewTV.Columns[1].Text = Resources.Name;
                            m_ListViewTV.Columns[2].Text = Resources.Encryption;
                            m_ListViewTV.Columns[3].Text = Resources.Lock;
                            m_ListViewTV.Columns[4].Text = Resources.Skip;
                            m_ListViewTV.Columns[5].Text = Resources.Provider;
                            m_ListViewTV.Columns[6].Text = Resources.Satellite;
                            m_ListViewTV.Columns[7].Text = Resources.Position;
                            m_ListViewTV.Columns[8].Text = Resources.Polarization;
                            m_ListViewTV.Columns[9].Text = Resources.Frequency;
                            m_ListViewTV.Columns[10].Text = Resources.SymbolRate;
                            m_ListViewTV.Columns[11].Text = Resources.SID;
                            m_ListViewTV.Columns[12].Text = Resources.ONID;
                            m_ListViewTV.Columns[13].Text = Resources.TID;
                            m_ListViewTV.Columns[14].Text = Resources.VPID;
                            m_ListViewTV.Columns[15].Text = Resources.APID;
                            m_ListViewTV.Columns[16].Text = Resources.PCRPID;
                        }
                        break;
                    // UFS_910_RAW and UFS_910_XML share one case, so both show the same 16 TV
                    // columns. Unlike UFS_821, this layout uses Encrypted rather than Encryption,
                    // adds HD after it, and has neither Provider nor Position.
                    case Receiver.UFS_910_RAW:
                    case Receiver.UFS_910_XML:
                        // 16 is also the TV count for UFS_922 and Titan, so switching among these
                        // three receivers never rebuilds; the else branch overwrites the existing
                        // headers by index. Example: after Titan, index 0 reads Picon and becomes
                        // Number, and index 3 reads Lock and becomes HD.
                        if (m_ListViewTV.Columns.Count != 16)
                        {
                            this.m_ListViewTV.Columns.Clear();
                            this.m_ListViewTV.Columns.Add(Resources.Number);
                            this.m_ListViewTV.Columns.Add(Resources.Name);
                            this.m_ListViewTV.Columns.Add(Resources.Encrypted);
                            this.m_ListViewTV.Columns.Add(Resources.HD);
                            this.m_ListViewTV.Columns.Add(Resources.Lock);
                            this.m_ListViewTV.Columns.Add(Resources.Skip);
                            this.m_ListViewTV.Columns.Add(Resources.Satellite);
                            this.m_ListViewTV.Columns.Add(Resources.Polarization);
                            this.m_ListViewTV.Columns.Add(Resources.Frequency);
                            this.m_ListViewTV.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewTV.Columns.Add(Resources.SID);
                            this.m_ListViewTV.Columns.Add(Resources.ONID);
                            this.m_ListViewTV.Columns.Add(Resources.TID);
                            this.m_ListViewTV.Columns.Add(Resources.VPID);
                            this.m_ListViewTV.Columns.Add(Resources.APID);
                            this.m_ListViewTV.Columns.Add(Resources.PCRPID);
                        }
                        else
                        {
                            // Same index order as the Add calls above: Encrypted at 2, HD at 3,
                            // and PCRPID last at 15.
                            m_ListViewTV.Columns[0].Text = Resources.Number;
                            m_ListViewTV.Columns[1].Text = Resources.Name;
                            m_ListViewTV.Columns[2].Text = Resources.Encrypted;
                            m_ListViewTV.Columns[3].Text = Resources.HD;
                            m_ListViewTV.Columns[4].Text = Resources.Lock;
                            m_ListViewTV.Columns[5].Text = Resources.Skip;
                            m_ListViewTV.Columns[6].Text = Resources.Satellite;
                            m_ListViewTV.Columns[7].Text = Resources.Polarization;
                            m_ListViewTV.Columns[8].Text = Resources.Frequency;
                            m_ListViewTV.Columns[9].Text = Resources.SymbolRate;
                            m_ListViewTV.Columns[10].Text = Resources.SID;
                            m_ListViewTV.Columns[11].Text = Resources.ONID;
                            m_ListViewTV.Columns[12].Text = Resources.TID;
                            m_ListViewTV.Columns[13].Text = Resources.VPID;
                            m_ListViewTV.Columns[14].Text = Resources.APID;
                            m_ListViewTV.Columns[15].Text = Resources.PCRPID;
                        }
                        break;
                    // Both Enigma2 versions share the widest TV layout, 22 columns. No other TV
                    // case uses 22, so switching from any other receiver always goes through the
                    // rebuild.
                    case Receiver.Enigma2_V3:
                    case Receiver.Enigma2_V4:
                        if (m_ListViewTV.Columns.Count != 22)
                        {
                            this.m_ListViewTV.Columns.Clear();
                            this.m_ListViewTV.Columns.Add(Resources.Number);
                            this.m_ListViewTV.Columns.Add(Resources.Name);
                            this.m_ListViewTV.Columns.Add(Resources.HD);
                            this.m_ListViewTV.Columns.Add(Resources.Lock);
                            this.m_ListViewTV.Columns.Add(Resources.Skip);
                            // NoSDT and NoPMT sit at indices 5 and 6. The blank line after them
                            // splits the layout into indices 0 to 6 and 7 to 21, and the else
                            // branch keeps the same split.
                            this.m_ListViewTV.Columns.Add(Resources.NoSDT);
                            this.m_ListViewTV.Columns.Add(Resources.NoPMT);

                            this.m_ListViewTV.Columns.Add(Resources.Provider);
                            this.m_ListViewTV.Columns.Add(Resources.Satellite);
                            this.m_ListViewTV.Columns.Add(Resources.Position);
                            this.m_ListViewTV.Columns.Add(Resources.Polarization);
                            this.m_ListViewTV.Columns.Add(Resources.Frequency);
                            this.m_ListViewTV.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewTV.Columns.Add(Resources.SID);
                            this.m_ListViewTV.Columns.Add(Resources.ONID);
                            this.m_ListViewTV.Columns.Add(Resources.TID);
                            this.m_ListViewTV.Columns.Add(Resources.VPID);
                            this.m_ListViewTV.Columns.Add(Resources.APID);
                            // AC3PID and TPID, at indices 18 and 19, appear only in the Enigma2
                            // layouts. They push PCRPID to index 20, and ServiceType closes the
                            // layout at 21.
                            this.m_ListViewTV.Columns.Add(Resources.AC3PID);
                            this.m_ListViewTV.Columns.Add(Resources.TPID);
                            this.m_ListViewTV.Columns.Add(Resources.PCRPID);
                            this.m_ListViewTV.Columns.Add(Resources.ServiceType);
                        }
                        else
                        {
                            // Renames all 22 headers in the same index order as the Add calls
                            // above. An index written here must stay below 22, or the indexer
                            // throws.
                            this.m_ListViewTV.Columns[0].Text = Resources.Number;
                            this.m_ListViewTV.Columns[1].Text = Resources.Name;
                            this.m_ListViewTV.Columns[2].Text = Resources.HD;
                            this.m_ListViewTV.Columns[3].Text = Resources.Lock;
                            this.m_ListViewTV.Columns[4].Text = Resources.Skip;
                            this.m_ListViewTV.Columns[5].Text = Resources.NoSDT;
                            this.m_ListViewTV.Columns[6].Text = Resources.NoPMT;

                            this.m_ListViewTV.Columns[7].Text = Resources.Provider;
                            this.m_ListViewTV.Columns[8].Text = Resources.Satellite;
                            this.m_ListViewTV.Columns[9].Text = Resources.Position;
                            this.m_ListViewTV.Columns[10].Text = Resources.Polarization;
                            this.m_ListViewTV.Columns[11].Text = Resources.Frequency;
                            this.m_ListViewTV.Columns[12].Text = Resources.SymbolRate;
                            this.m_ListViewTV.Columns[13].Text = Resources.SID;
                            this.m_ListViewTV.Columns[14].Text = Resources.ONID;
                            this.m_ListViewTV.Columns[15].Text = Resources.TID;
                            this.m_ListViewTV.Columns[16].Text = Resources.VPID;
                            this.m_ListViewTV.Columns[17].Text = Resources.APID;
                            this.m_ListViewTV.Columns[18].Text = Resources.AC3PID;
                            this.m_ListViewTV.Columns[19].Text = Resources.TPID;
                            this.m_ListViewTV.Columns[20].Text = Resources.PCRPID;
                            this.m_ListViewTV.Columns[21].Text = Resources.ServiceType;
                        }
                        break;
                    // UFS_922 has its own 16-column TV layout. Like UFS_910 it has Encrypted, Lock
                    // and Skip, but it has no HD and places Position right after Satellite.
                    case Receiver.UFS_922:
                        // Same count as UFS_910 and Titan, so switching from either keeps the
                        // existing columns and only swaps texts. From UFS_910, index 3 changes
                        // from HD to Lock and index 6 from Satellite to Position.
                        if (m_ListViewTV.Columns.Count != 16)
                        {
                            this.m_ListViewTV.Columns.Clear();
                            this.m_ListViewTV.Columns.Add(Resources.Number);
                            this.m_ListViewTV.Columns.Add(Resources.Name);
                            this.m_ListViewTV.Columns.Add(Resources.Encrypted);
                            this.m_ListViewTV.Columns.Add(Resources.Lock);
                            this.m_ListViewTV.Columns.Add(Resources.Skip);
                            this.m_ListViewTV.Columns.Add(Resources.Satellite);
                            this.m_ListViewTV.Columns.Add(Resources.Position);
                            this.m_ListViewTV.Columns.Add(Resources.Polarization);
                            this.m_ListViewTV.Columns.Add(Resources.Frequency);
                            this.m_ListViewTV.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewTV.Columns.Add(Resources.SID);
                            this.m_ListViewTV.Columns.Add(Resources.ONID);
                            this.m_ListViewTV.Columns.Add(Resources.TID);
                            this.m_ListViewTV.Columns.Add(Resources.VPID);
                            this.m_ListViewTV.Columns.Add(Resources.APID);
                            this.m_ListViewTV.Columns.Add(Resources.PCRPID);
                        }
                        else
                        {
                            m_ListViewTV.Columns[0].Text = Resources.Number;
                            m_ListViewTV.Columns[1].Text = Resources.Name;
                            m_ListViewTV.Columns[2].Text = Resources.Encrypted;
                            m_ListViewTV.Columns[3].Text = Resources.Lock;
                            m_ListViewTV.Columns[4].Text = Resources.Skip;
                            m_ListViewTV.Columns[5].Text = Resources.Satellite;
                            m_ListViewTV.Columns[6].Text = Resources.Position;
                            m_ListViewTV.Columns[7].Text = Resources.Polarization;
                            m_ListViewTV.Columns[8].Text = Resources.Frequency;
                            m_ListViewTV.Columns[9].Text = Resources.SymbolRate;
                            m_ListViewTV.Columns[10].Text = Resources.SID;
                            m_ListViewTV.Columns[11].Text = Resources.ONID;
                            m_ListViewTV.Columns[12].Text = Resources.TID;
                            m_ListViewTV.Columns[13].Text = Resources.VPID;
                            m_ListViewTV.Columns[14].Text = Resources.APID;
                            m_ListViewTV.Columns[15].Text = Resources.PCRPID;
                        }
                        break;
                    // Titan is the only receiver whose first TV column is Picon, so Number and
                    // Name sit at indices 1 and 2 instead of 0 and 1.
                    case Receiver.Titan:
                        // 16 again; the UFS_910 case shows what happens when switching between
                        // receivers that share this count.
                        if (m_ListViewTV.Columns.Count != 16)
                        {
                            this.m_ListViewTV.Columns.Clear();
                            this.m_ListViewTV.Columns.Add(Resources.Picon);
                            this.m_ListViewTV.Columns.Add(Resources.Number);
                            this.m_ListViewTV.Columns.Add(Resources.Name);
                            this.m_ListViewTV.Columns.Add(Resources.Lock);
                            this.m_ListViewTV.Columns.Add(Resources.Provider);
                            this.m_ListViewTV.Columns.Add(Resources.Satellite);
                            this.m_ListViewTV.Columns.Add(Resources.Position);
                            this.m_ListViewTV.Columns.Add(Resources.Polarization);
                            this.m_ListViewTV.Columns.Add(Resources.Frequency);
                            this.m_ListViewTV.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewTV.Columns.Add(Resources.SID);
                            this.m_ListViewTV.Columns.Add(Resources.ONID);
                            this.m_ListViewTV.Columns.Add(Resources.TID);
                            this.m_ListViewTV.Columns.Add(Resources.VPID);
                            this.m_ListViewTV.Columns.Add(Resources.APID);
                            this.m_ListViewTV.Columns.Add(Resources.PCRPID);
                        }
                        else
                        {
                            // Relabels by index with Picon at 0. Switching from UFS_922 turns its
                            // Number at index 0 into Picon here.
                            this.m_ListViewTV.Columns[0].Text = Resources.Picon;
                            this.m_ListViewTV.Columns[1].Text = Resources.Number;
                            this.m_ListViewTV.Columns[2].Text = Resources.Name;
                            this.m_ListViewTV.Columns[3].Text = Resources.Lock;
                            this.m_ListViewTV.Columns[4].Text = Resources.Provider;
                            this.m_ListViewTV.Columns[5].Text = Resources.Satellite;
                            this.m_ListViewTV.Columns[6].Text = Resources.Position;
                            this.m_ListViewTV.Columns[7].Text = Resources.Polarization;
                            this.m_ListViewTV.Columns[8].Text = Resources.Frequency;
                            this.m_ListViewTV.Columns[9].Text = Resources.SymbolRate;
                            this.m_ListViewTV.Columns[10].Text = Resources.SID;
                            this.m_ListViewTV.Columns[11].Text = Resources.ONID;
                            this.m_ListViewTV.Columns[12].Text = Resources.TID;
                            this.m_ListViewTV.Columns[13].Text = Resources.VPID;
                            this.m_ListViewTV.Columns[14].Text = Resources.APID;
                            this.m_ListViewTV.Columns[15].Text = Resources.PCRPID;
                        }
                        break;
                    // NeutrinoHD has the shortest TV layout, 15 columns. It has no Lock, Skip or
                    // Position, and it ends with ServiceType instead of PCRPID.
                    case Receiver.NeutrinoHD:
                        // No other TV layout in this switch has 15 columns, so switching from any
                        // other receiver clears and rebuilds. Later calls with NeutrinoHD still
                        // set only relabel.
                        if (m_ListViewTV.Columns.Count != 15)
                        {
                            this.m_ListViewTV.Columns.Clear();
                            this.m_ListViewTV.Columns.Add(Resources.Number);
                            this.m_ListViewTV.Columns.Add(Resources.Name);
                            this.m_ListViewTV.Columns.Add(Resources.Encrypted);
                            this.m_ListViewTV.Columns.Add(Resources.HD);
                            this.m_ListViewTV.Columns.Add(Resources.Provider);
                            this.m_ListViewTV.Columns.Add(Resources.Satellite);
                            this.m_ListViewTV.Columns.Add(Resources.Polarization);
                            this.m_ListViewTV.Columns.Add(Resources.Frequency);
                            this.m_ListViewTV.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewTV.Columns.Add(Resources.SID);
                            this.m_ListViewTV.Columns.Add(Resources.ONID);
                            this.m_ListViewTV.Columns.Add(Resources.TID);
                            this.m_ListViewTV.Columns.Add(Resources.VPID);
                            this.m_ListViewTV.Columns.Add(Resources.APID);
                            this.m_ListViewTV.Columns.Add(Resources.ServiceType);
                        }
                        else
                        {
                            // Index 14 is ServiceType here, where most other layouts have PCRPID
                            // in their last slot.
                            m_ListViewTV.Columns[0].Text = Resources.Number;
                            m_ListViewTV.Columns[1].Text = Resources.Name;
                            m_ListViewTV.Columns[2].Text = Resources.Encrypted;
                            m_ListViewTV.Columns[3].Text = Resources.HD;
                            m_ListViewTV.Columns[4].Text = Resources.Provider;
                            m_ListViewTV.Columns[5].Text = Resources.Satellite;
                            m_ListViewTV.Columns[6].Text = Resources.Polarization;
                            m_ListViewTV.Columns[7].Text = Resources.Frequency;
                            m_ListViewTV.Columns[8].Text = Resources.SymbolRate;
                            m_ListViewTV.Columns[9].Text = Resources.SID;
                            m_ListViewTV.Columns[10].Text = Resources.ONID;
                            m_ListViewTV.Columns[11].Text = Resources.TID;
                            m_ListViewTV.Columns[12].Text = Resources.VPID;
                            m_ListViewTV.Columns[13].Text = Resources.APID;
                            m_ListViewTV.Columns[14].Text = Resources.ServiceType;
                        }
                        break;
                }


            }

            //ListViewRadio
            if (m_Configuration != null)
            {
                // The radio list repeats the TV logic on m_ListViewRadio, with the same switch on
                // CurrentReceiver, the same counts and the same column order for each receiver.
                // Changing a receiver's TV layout without the matching change here makes the two
                // lists differ.
                switch (m_Configuration.CurrentReceiver)
                {
                    case Receiver.UFS_821:
                        // Same 17-column test as the TV list: any other count clears and rebuilds,
                        // and exactly 17 relabels in place.
                        if (m_ListViewRadio.Columns.Count != 17)
                        {
                            this.m_ListViewRadio.Columns.Clear();
                            this.m_ListViewRadio.Columns.Add(Resources.Number);
                            this.m_ListViewRadio.Columns.Add(Resources.Name);
                            this.m_ListViewRadio.Columns.Add(Resources.Encryption);
                            this.m_ListViewRadio.Columns.Add(Resources.Lock);
                            this.m_ListViewRadio.Columns.Add(Resources.Skip);
                            this.m_ListViewRadio.Columns.Add(Resources.Provider);
                            this.m_ListViewRadio.Columns.Add(Resources.Satellite);
                            this.m_ListViewRadio.Columns.Add(Resources.Position);
                            this.m_ListViewRadio.Columns.Add(Resources.Polarization);
                            this.m_ListViewRadio.Columns.Add(Resources.Frequency);
                            this.m_ListViewRadio.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewRadio.Columns.Add(Resources.SID);
                            this.m_ListViewRadio.Columns.Add(Resources.ONID);
                            this.m_ListViewRadio.Columns.Add(Resources.TID);
                            this.m_ListViewRadio.Columns.Add(Resources.VPID);
                            this.m_ListViewRadio.Columns.Add(Resources.APID);
                            this.m_ListViewRadio.Columns.Add(Resources.PCRPID);
                        }
                        else
                        {
                            m_ListViewRadio.Columns[0].Text = Resources.Number;
                            m_ListViewRadio.Columns[1].Text = Resources.Name;
                            m_ListViewRadio.Columns[2].Text = Resources.Encryption;
                            m_ListViewRadio.Columns[3].Text = Resources.Lock;
                            m_ListViewRadio.Columns[4].Text = Resources.Skip;
                            m_ListViewRadio.Columns[5].Text = Resources.Provider;
                            m_ListViewRadio.Columns[6].Text = Resources.Satellite;
                            m_ListViewRadio.Columns[7].Text = Resources.Position;
                            m_ListViewRadio.Columns[8].Text = Resources.Polarization;
                            m_ListViewRadio.Columns[9].Text = Resources.Frequency;
                            m_ListViewRadio.Columns[10].Text = Resources.SymbolRate;
                            m_ListViewRadio.Columns[11].Text = Resources.SID;
                            m_ListViewRadio.Columns[12].Text = Resources.ONID;
                            m_ListViewRadio.Columns[13].Text = Resources.TID;
                            m_ListViewRadio.Columns[14].Text = Resources.VPID;
                            m_ListViewRadio.Columns[15].Text = Resources.APID;
                            m_ListViewRadio.Columns[16].Text = Resources.PCRPID;
                        }
                        break;
                    case Receiver.UFS_910_RAW:
                    case Receiver.UFS_910_XML:
                        // 16 is shared with UFS_922 and Titan here too, so switching among them
                        // only relabels the existing radio headers by index.
                        if (m_ListViewRadio.Columns.Count != 16)
                        {
                            this.m_ListViewRadio.Columns.Clear();
                            this.m_ListViewRadio.Columns.Add(Resources.Number);
                            this.m_ListViewRadio.Columns.Add(Resources.Name);
                            this.m_ListViewRadio.Columns.Add(Resources.Encrypted);
                            this.m_ListViewRadio.Columns.Add(Resources.HD);
                            this.m_ListViewRadio.Columns.Add(Resources.Lock);
                            this.m_ListViewRadio.Columns.Add(Resources.Skip);
                            this.m_ListViewRadio.Columns.Add(Resources.Satellite);
                            this.m_ListViewRadio.Columns.Add(Resources.Polarization);
                            this.m_ListViewRadio.Columns.Add(Resources.Frequency);
                            this.m_ListViewRadio.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewRadio.Columns.Add(Resources.SID);
                            this.m_ListViewRadio.Columns.Add(Resources.ONID);
                            this.m_ListViewRadio.Columns.Add(Resources.TID);
                            this.m_ListViewRadio.Columns.Add(Resources.VPID);
                            this.m_ListViewRadio.Columns.Add(Resources.APID);
                            this.m_ListViewRadio.Columns.Add(Resources.PCRPID);
                        }
                        else
                        {
                            m_ListViewRadio.Columns[0].Text = Resources.Number;
                            m_ListViewRadio.Columns[1].Text = Resources.Name;
                            m_ListViewRadio.Columns[2].Text = Resources.Encrypted;
                            m_ListViewRadio.Columns[3].Text = Resources.HD;
                            m_ListViewRadio.Columns[4].Text = Resources.Lock;
                            m_ListViewRadio.Columns[5].Text = Resources.Skip;
                            m_ListViewRadio.Columns[6].Text = Resources.Satellite;
                            m_ListViewRadio.Columns[7].Text = Resources.Polarization;
                            m_ListViewRadio.Columns[8].Text = Resources.Frequency;
                            m_ListViewRadio.Columns[9].Text = Resources.SymbolRate;
                            m_ListViewRadio.Columns[10].Text = Resources.SID;
                            m_ListViewRadio.Columns[11].Text = Resources.ONID;
                            m_ListViewRadio.Columns[12].Text = Resources.TID;
                            m_ListViewRadio.Columns[13].Text = Resources.VPID;
                            m_ListViewRadio.Columns[14].Text = Resources.APID;
                            m_ListViewRadio.Columns[15].Text = Resources.PCRPID;
                        }
                        break;
                    case Receiver.Enigma2_V3:
                    case Receiver.Enigma2_V4:
                        // 22 columns, used only by the Enigma2 versions, matching the TV layout
                        // including AC3PID and TPID.
                        if (m_ListViewRadio.Columns.Count != 22)
                        {
                            this.m_ListViewRadio.Columns.Clear();
                            this.m_ListViewRadio.Columns.Add(Resources.Number);
                            this.m_ListViewRadio.Columns.Add(Resources.Name);

                            this.m_ListViewRadio.Columns.Add(Resources.HD);
                            this.m_ListViewRadio.Columns.Add(Resources.Lock);
                            this.m_ListViewRadio.Columns.Add(Resources.Skip);
                            this.m_ListViewRadio.Columns.Add(Resources.NoSDT);
                            this.m_ListViewRadio.Columns.Add(Resources.NoPMT);

                            this.m_ListViewRadio.Columns.Add(Resources.Provider);
                            this.m_ListViewRadio.Columns.Add(Resources.Satellite);
                            this.m_ListViewRadio.Columns.Add(Resources.Position);
                            this.m_ListViewRadio.Columns.Add(Resources.Polarization);
                            this.m_ListViewRadio.Columns.Add(Resources.Frequency);
                            this.m_ListViewRadio.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewRadio.Columns.Add(Resources.SID);
                            this.m_ListViewRadio.Columns.Add(Resources.ONID);
                            this.m_ListViewRadio.Columns.Add(Resources.TID);
                            this.m_ListViewRadio.Columns.Add(Resources.VPID);
                            this.m_ListViewRadio.Columns.Add(Resources.APID);
                            this.m_ListViewRadio.Columns.Add(Resources.AC3PID);
                            this.m_ListViewRadio.Columns.Add(Resources.TPID);
                            this.m_ListViewRadio.Columns.Add(Resources.PCRPID);
                            this.m_ListViewRadio.Columns.Add(Resources.ServiceType);
                        }
                        else
                        {
                            // Same index order as the Add calls above; the blank lines mark the
                            // same grouping as in the TV block.
                            this.m_ListViewRadio.Columns[0].Text = Resources.Number;
                            this.m_ListViewRadio.Columns[1].Text = Resources.Name;

                            this.m_ListViewRadio.Columns[2].Text = Resources.HD;
                            this.m_ListViewRadio.Columns[3].Text = Resources.Lock;
                            this.m_ListViewRadio.Columns[4].Text = Resources.Skip;
                            this.m_ListViewRadio.Columns[5].Text = Resources.NoSDT;
                            this.m_ListViewRadio.Columns[6].Text = Resources.NoPMT;

                            this.m_ListViewRadio.Columns[7].Text = Resources.Provider;
                            this.m_ListViewRadio.Columns[8].Text = Resources.Satellite;
                            this.m_ListViewRadio.Columns[9].Text = Resources.Position;
                            this.m_ListViewRadio.Columns[10].Text = Resources.Polarization;
                            this.m_ListViewRadio.Columns[11].Text = Resources.Frequency;
                            this.m_ListViewRadio.Columns[12].Text = Resources.SymbolRate;
                            this.m_ListViewRadio.Columns[13].Text = Resources.SID;
                            this.m_ListViewRadio.Columns[14].Text = Resources.ONID;
                            this.m_ListViewRadio.Columns[15].Text = Resources.TID;
                            this.m_ListViewRadio.Columns[16].Text = Resources.VPID;
                            this.m_ListViewRadio.Columns[17].Text = Resources.APID;
                            this.m_ListViewRadio.Columns[18].Text = Resources.AC3PID;
                            this.m_ListViewRadio.Columns[19].Text = Resources.TPID;
                            this.m_ListViewRadio.Columns[20].Text = Resources.PCRPID;
                            this.m_ListViewRadio.Columns[21].Text = Resources.ServiceType;
                        }
                        break;
                    case Receiver.UFS_922:
                        // UFS_922's radio layout matches its TV layout column for column, with the
                        // same 16 count.
                        if (m_ListViewRadio.Columns.Count != 16)
                        {
                            this.m_ListViewRadio.Columns.Clear();
                            this.m_ListViewRadio.Columns.Add(Resources.Number);
                            this.m_ListViewRadio.Columns.Add(Resources.Name);
                            this.m_ListViewRadio.Columns.Add(Resources.Encrypted);
                            this.m_ListViewRadio.Columns.Add(Resources.Lock);
                            this.m_ListViewRadio.Columns.Add(Resources.Skip);
                            this.m_ListViewRadio.Columns.Add(Resources.Satellite);
                            this.m_ListViewRadio.Columns.Add(Resources.Position);
                            this.m_ListViewRadio.Columns.Add(Resources.Polarization);
                            this.m_ListViewRadio.Columns.Add(Resources.Frequency);
                            this.m_ListViewRadio.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewRadio.Columns.Add(Resources.SID);
                            this.m_ListViewRadio.Columns.Add(Resources.ONID);
                            this.m_ListViewRadio.Columns.Add(Resources.TID);
                            this.m_ListViewRadio.Columns.Add(Resources.VPID);
                            this.m_ListViewRadio.Columns.Add(Resources.APID);
                            this.m_ListViewRadio.Columns.Add(Resources.PCRPID);
                        }
                        else
                        {
                            m_ListViewRadio.Columns[0].Text = Resources.Number;
                            m_ListViewRadio.Columns[1].Text = Resources.Name;
                            m_ListViewRadio.Columns[2].Text = Resources.Encrypted;
                            m_ListViewRadio.Columns[3].Text = Resources.Lock;
                            m_ListViewRadio.Columns[4].Text = Resources.Skip;
                            m_ListViewRadio.Columns[5].Text = Resources.Satellite;
                            m_ListViewRadio.Columns[6].Text = Resources.Position;
                            m_ListViewRadio.Columns[7].Text = Resources.Polarization;
                            m_ListViewRadio.Columns[8].Text = Resources.Frequency;
                            m_ListViewRadio.Columns[9].Text = Resources.SymbolRate;
                            m_ListViewRadio.Columns[10].Text = Resources.SID;
                            m_ListViewRadio.Columns[11].Text = Resources.ONID;
                            m_ListViewRadio.Columns[12].Text = Resources.TID;
                            m_ListViewRadio.Columns[13].Text = Resources.VPID;
                            m_ListViewRadio.Columns[14].Text = Resources.APID;
                            m_ListViewRadio.Columns[15].Text = Resources.PCRPID;
                        }
                        break;
                    case Receiver.Titan:
                        // Titan's radio layout also starts with Picon, so Number is at index 1.
                        if (m_ListViewRadio.Columns.Count != 16)
                        {
                            this.m_ListViewRadio.Columns.Clear();
                            this.m_ListViewRadio.Columns.Add(Resources.Picon);
                            this.m_ListViewRadio.Columns.Add(Resources.Number);
                            this.m_ListViewRadio.Columns.Add(Resources.Name);
                            this.m_ListViewRadio.Columns.Add(Resources.Lock);
                            this.m_ListViewRadio.Columns.Add(Resources.Provider);
                            this.m_ListViewRadio.Columns.Add(Resources.Satellite);
                            this.m_ListViewRadio.Columns.Add(Resources.Position);
                            this.m_ListViewRadio.Columns.Add(Resources.Polarization);
                            this.m_ListViewRadio.Columns.Add(Resources.Frequency);
                            this.m_ListViewRadio.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewRadio.Columns.Add(Resources.SID);
                            this.m_ListViewRadio.Columns.Add(Resources.ONID);
                            this.m_ListViewRadio.Columns.Add(Resources.TID);
                            this.m_ListViewRadio.Columns.Add(Resources.VPID);
                            this.m_ListViewRadio.Columns.Add(Resources.APID);
                            this.m_ListViewRadio.Columns.Add(Resources.PCRPID);
                        }
                        else
                        {
                            this.m_ListViewRadio.Columns[0].Text = Resources.Picon;
                            this.m_ListViewRadio.Columns[1].Text = Resources.Number;
                            this.m_ListViewRadio.Columns[2].Text = Resources.Name;
                            this.m_ListViewRadio.Columns[3].Text = Resources.Lock;
                            this.m_ListViewRadio.Columns[4].Text = Resources.Provider;
                            this.m_ListViewRadio.Columns[5].Text = Resources.Satellite;
                            this.m_ListViewRadio.Columns[6].Text = Resources.Position;
                            this.m_ListViewRadio.Columns[7].Text = Resources.Polarization;
                            this.m_ListViewRadio.Columns[8].Text = Resources.Frequency;
                            this.m_ListViewRadio.Columns[9].Text = Resources.SymbolRate;
                            this.m_ListViewRadio.Columns[10].Text = Resources.SID;
                            this.m_ListViewRadio.Columns[11].Text = Resources.ONID;
                            this.m_ListViewRadio.Columns[12].Text = Resources.TID;
                            this.m_ListViewRadio.Columns[13].Text = Resources.VPID;
                            this.m_ListViewRadio.Columns[14].Text = Resources.APID;
                            this.m_ListViewRadio.Columns[15].Text = Resources.PCRPID;
                        }
                        break;
                    case Receiver.NeutrinoHD:
                        // NeutrinoHD's 15-column radio layout ends with ServiceType, as its TV
                        // layout does.
                        if (m_ListViewRadio.Columns.Count != 15)
                        {
                            this.m_ListViewRadio.Columns.Clear();
                            this.m_ListViewRadio.Columns.Add(Resources.Number);
                            this.m_ListViewRadio.Columns.Add(Resources.Name);
                            this.m_ListViewRadio.Columns.Add(Resources.Encrypted);
                            this.m_ListViewRadio.Columns.Add(Resources.HD);
                            this.m_ListViewRadio.Columns.Add(Resources.Provider);
                            this.m_ListViewRadio.Columns.Add(Resources.Satellite);
                            this.m_ListViewRadio.Columns.Add(Resources.Polarization);
                            this.m_ListViewRadio.Columns.Add(Resources.Frequency);
                            this.m_ListViewRadio.Columns.Add(Resources.SymbolRate);
                            this.m_ListViewRadio.Columns.Add(Resources.SID);
                            this.m_ListViewRadio.Columns.Add(Resources.ONID);
                            this.m_ListViewRadio.Columns.Add(Resources.TID);
                            this.m_ListViewRadio.Columns.Add(Resources.VPID);
                            this.m_ListViewRadio.Columns.Add(Resources.APID);
                            this.m_ListViewRadio.Columns.Add(Resources.ServiceType);
                        }
                        else
                        {
                            m_ListViewRadio.Columns[0].Text = Resources.Number;
                            m_ListViewRadio.Columns[1].Text = Resources.Name;
                            m_ListViewRadio.Columns[2].Text = Resources.Encrypted;
                            m_ListViewRadio.Columns[3].Text = Resources.HD;
                            m_ListViewRadio.Columns[4].Text = Resources.Provider;
                            m_ListViewRadio.Columns[5].Text = Resources.Satellite;
                            m_ListViewRadio.Columns[6].Text = Resources.Polarization;
                            m_ListViewRadio.Columns[7].Text = Resources.Frequency;
                            m_ListViewRadio.Columns[8].Text = Resources.SymbolRate;
                            m_ListViewRadio.Columns[9].Text = Resources.SID;
                            m_ListViewRadio.Columns[10].Text = Resources.ONID;
                            m_ListViewRadio.Columns[11].Text = Resources.TID;
                            m_ListViewRadio.Columns[12].Text = Resources.VPID;
                            m_ListViewRadio.Columns[13].Text = Resources.APID;
                            m_ListViewRadio.Columns[14].Text = Resources.ServiceType;
                        }
                        break;
                }

            }

            //ListViewTransponders
            if (m_Configuration != null)
            {
                // Transponder layouts are shorter and differ more. Only UFS_821 and UFS_922 show
                // Position, only Enigma2 and Titan show Modulation, and NeutrinoHD shows System
                // without Modulation. Every layout starts with Satellite at index 0.
                switch (m_Configuration.CurrentReceiver)
                {
                    case Receiver.UFS_821:
                        // UFS_821 and UFS_910 both use 7 transponder columns with different
                        // layouts, and the count test cannot tell them apart. Example: switching
                        // from UFS_910 leaves 7 columns, so the else branch relabels them; index 1
                        // changes from Polarization to Position, and index 6 from FEC to TID.
                        if (m_ListViewTransponders.Columns.Count != 7)
                        {
                            m_ListViewTransponders.Columns.Clear();
                            m_ListViewTransponders.Columns.Add(Resources.Satellite);
                            m_ListViewTransponders.Columns.Add(Resources.Position);
                            m_ListViewTransponders.Columns.Add(Resources.Polarization);
                            m_ListViewTransponders.Columns.Add(Resources.Frequency);
                            m_ListViewTransponders.Columns.Add(Resources.SymbolRate);
                            m_ListViewTransponders.Columns.Add(Resources.ONID);
                            m_ListViewTransponders.Columns.Add(Resources.TID);
                        }
                        else
                        {
                            m_ListViewTransponders.Columns[0].Text = Resources.Satellite;
                            m_ListViewTransponders.Columns[1].Text = Resources.Position;
                            m_ListViewTransponders.Columns[2].Text = Resources.Polarization;
                            m_ListViewTransponders.Columns[3].Text = Resources.Frequency;
                            m_ListViewTransponders.Columns[4].Text = Resources.SymbolRate;
                            m_ListViewTransponders.Columns[5].Text = Resources.ONID;
                            m_ListViewTransponders.Columns[6].Text = Resources.TID;
                        }
                        break;
                    case Receiver.Enigma2_V3:
                    case Receiver.Enigma2_V4:
                        // Nine columns, a count shared with UFS_922 and Titan. Enigma2 and Titan
                        // have identical transponder layouts, so moving between them rewrites the
                        // same texts. From UFS_922 the nine headers are renamed by index; for
                        // example, index 1 changes from Position to Polarization.
                        if (m_ListViewTransponders.Columns.Count != 9)
                        {
                            m_ListViewTransponders.Columns.Clear();
                            m_ListViewTransponders.Columns.Add(Resources.Satellite);
                            m_ListViewTransponders.Columns.Add(Resources.Polarization);
                            m_ListViewTransponders.Columns.Add(Resources.Frequency);
                            m_ListViewTransponders.Columns.Add(Resources.SymbolRate);
                            m_ListViewTransponders.Columns.Add(Resources.ONID);
                            m_ListViewTransponders.Columns.Add(Resources.TID);
                            m_ListViewTransponders.Columns.Add(Resources.FEC);
                            m_ListViewTransponders.Columns.Add(Resources.Modulation);
                            m_ListViewTransponders.Columns.Add(Resources.System);
                        }
                        else
                        {
                            m_ListViewTransponders.Columns[0].Text = Resources.Satellite;
                            m_ListViewTransponders.Columns[1].Text = Resources.Polarization;
                            m_ListViewTransponders.Columns[2].Text = Resources.Frequency;
                            m_ListViewTransponders.Columns[3].Text = Resources.SymbolRate;
                            m_ListViewTransponders.Columns[4].Text = Resources.ONID;
                            m_ListViewTransponders.Columns[5].Text = Resources.TID;
                            m_ListViewTransponders.Columns[6].Text = Resources.FEC;
                            m_ListViewTransponders.Columns[7].Text = Resources.Modulation;
                            m_ListViewTransponders.Columns[8].Text = Resources.System;
                        }
                        break;

                    // Both UFS_910 formats use seven columns that end with FEC and have no
                    // Position. See the UFS_821 case for what the shared count of 7 means when
                    // switching.
                    case Receiver.UFS_910_RAW:
                    case Receiver.UFS_910_XML:
                        if (m_ListViewTransponders.Columns.Count != 7)
                        {
                            m_ListViewTransponders.Columns.Clear();
                            m_ListViewTransponders.Columns.Add(Resources.Satellite);
                            m_ListViewTransponders.Columns.Add(Resources.Polarization);
                            m_ListViewTransponders.Columns.Add(Resources.Frequency);
                            m_ListViewTransponders.Columns.Add(Resources.SymbolRate);
                            m_ListViewTransponders.Columns.Add(Resources.ONID);
                            m_ListViewTransponders.Columns.Add(Resources.TID);
                            m_ListViewTransponders.Columns.Add(Resources.FEC);
                        }
                        else
                        {
                            m_ListViewTransponders.Columns[0].Text = Resources.Satellite;
                            m_ListViewTransponders.Columns[1].Text = Resources.Polarization;
                            m_ListViewTransponders.Columns[2].Text = Resources.Frequency;
                            m_ListViewTransponders.Columns[3].Text = Resources.SymbolRate;
                            m_ListViewTransponders.Columns[4].Text = Resources.ONID;
                            m_ListViewTransponders.Columns[5].Text = Resources.TID;
                            m_ListViewTransponders.Columns[6].Text = Resources.FEC;
                        }
                        break;
                    case Receiver.UFS_922:
                        // UFS_922 is the only receiver with an NID column. It sits at index 6
                        // between ONID and TID, which moves TID to 7 and FEC to 8.
                        if (m_ListViewTransponders.Columns.Count != 9)
                        {
                            m_ListViewTransponders.Columns.Clear();
                            m_ListViewTransponders.Columns.Add(Resources.Satellite);
                            m_ListViewTransponders.Columns.Add(Resources.Position);
                            m_ListViewTransponders.Columns.Add(Resources.Polarization);
                            m_ListViewTransponders.Columns.Add(Resources.Frequency);
                            m_ListViewTransponders.Columns.Add(Resources.SymbolRate);
                            m_ListViewTransponders.Columns.Add(Resources.ONID);
                            m_ListViewTransponders.Columns.Add(Resources.NID);
                            m_ListViewTransponders.Columns.Add(Resources.TID);
                            m_ListViewTransponders.Columns.Add(Resources.FEC);
                        }
                        else
                        {
                            m_ListViewTransponders.Columns[0].Text = Resources.Satellite;
                            m_ListViewTransponders.Columns[1].Text = Resources.Position;
                            m_ListViewTransponders.Columns[2].Text = Resources.Polarization;
                            m_ListViewTransponders.Columns[3].Text = Resources.Frequency;
                            m_ListViewTransponders.Columns[4].Text = Resources.SymbolRate;
                            m_ListViewTransponders.Columns[5].Text = Resources.ONID;
                            m_ListViewTransponders.Columns[6].Text = Resources.NID;
                            m_ListViewTransponders.Columns[7].Text = Resources.TID;
                            m_ListViewTransponders.Columns[8].Text = Resources.FEC;
                        }
                        break;
                    case Receiver.Titan:
                        // Titan's nine transponder columns match the Enigma2 layout index for
                        // index.
                        if (m_ListViewTransponders.Columns.Count != 9)
                        {
                            m_ListViewTransponders.Columns.Clear();
                            m_ListViewTransponders.Columns.Add(Resources.Satellite);
                            m_ListViewTransponders.Columns.Add(Resources.Polarization);
                            m_ListViewTransponders.Columns.Add(Resources.Frequency);
                            m_ListViewTransponders.Columns.Add(Resources.SymbolRate);
                            m_ListViewTransponders.Columns.Add(Resources.ONID);
                            m_ListViewTransponders.Columns.Add(Resources.TID);
                            m_ListViewTransponders.Columns.Add(Resources.FEC);
                            m_ListViewTransponders.Columns.Add(Resources.Modulation);
                            m_ListViewTransponders.Columns.Add(Resources.System);
                        }
                        else
                        {
                            m_ListViewTransponders.Columns[0].Text = Resources.Satellite;
                            m_ListViewTransponders.Columns[1].Text = Resources.Polarization;
                            m_ListViewTransponders.Columns[2].Text = Resources.Frequency;
                            m_ListViewTransponders.Columns[3].Text = Resources.SymbolRate;
                            m_ListViewTransponders.Columns[4].Text = Resources.ONID;
                            m_ListViewTransponders.Columns[5].Text = Resources.TID;
                            m_ListViewTransponders.Columns[6].Text = Resources.FEC;
                            m_ListViewTransponders.Columns[7].Text = Resources.Modulation;
                            m_ListViewTransponders.Columns[8].Text = Resources.System;
                        }
                        break;
                    case Receiver.NeutrinoHD:
                        // Only NeutrinoHD uses eight transponder columns, so any switch to it
                        // rebuilds. Its layout is Titan's without Modulation, which puts System at
                        // index 7.
                        if (m_ListViewTransponders.Columns.Count != 8)
                        {
                            m_ListViewTransponders.Columns.Clear();
                            m_ListViewTransponders.Columns.Add(Resources.Satellite);
                            m_ListViewTransponders.Columns.Add(Resources.Polarization);
                            m_ListViewTransponders.Columns.Add(Resources.Frequency);
                            m_ListViewTransponders.Columns.Add(Resources.SymbolRate);
                            m_ListViewTransponders.Columns.Add(Resources.ONID);
                            m_ListViewTransponders.Columns.Add(Resources.TID);
                            m_ListViewTransponders.Columns.Add(Resources.FEC);
                            m_ListViewTransponders.Columns.Add(Resources.System);
                        }
                        else
                        {
                            m_ListViewTransponders.Columns[0].Text = Resources.Satellite;
                            m_ListViewTransponders.Columns[1].Text = Resources.Polarization;
                            m_ListViewTransponders.Columns[2].Text = Resources.Frequency;
                            m_ListViewTransponders.Columns[3].Text = Resources.SymbolRate;
                            m_ListViewTransponders.Columns[4].Text = Resources.ONID;
                            m_ListViewTransponders.Columns[5].Text = Resources.TID;
                            m_ListViewTransponders.Columns[6].Text = Resources.FEC;
                            m_ListViewTransponders.Columns[7].Text = Resources.System;
                        }
                        break;
                }

            }

            //ListViewSatellites
            if (m_Configuration != null)
            {
                // Satellite columns follow the same rebuild-or-relabel pattern with the fewest
                // columns. Satellite is at index 0 in every layout; the layouts differ in what
                // follows it.
                switch (m_Configuration.CurrentReceiver)
                {
                    case Receiver.UFS_821:
                        // UFS_821, UFS_922 and Titan all use three satellite columns. UFS_821 and
                        // UFS_922 have the same texts, so moving between them changes nothing
                        // visible. Moving from Titan renames the third header from FeType to Band.
                        if (m_ListViewSatellites.Columns.Count != 3)
                        {
                            m_ListViewSatellites.Columns.Clear();
                            m_ListViewSatellites.Columns.Add(Resources.Satellite);
                            m_ListViewSatellites.Columns.Add(Resources.Position);
                            m_ListViewSatellites.Columns.Add(Resources.Band);
                        }
                        else
                        {
                            m_ListViewSatellites.Columns[0].Text = Resources.Satellite;
                            m_ListViewSatellites.Columns[1].Text = Resources.Position;
                            m_ListViewSatellites.Columns[2].Text = Resources.Band;
                        }
                        break;

                    case Receiver.UFS_910_RAW:
                    case Receiver.UFS_910_XML:
                        // The UFS_910 formats show no Position. Satellite is followed by
                        // LO1Frequency, LO2Frequency and BandSwitchFrequency, four columns in all,
                        // a count no other receiver uses here.
                        if (m_ListViewSatellites.Columns.Count != 4)
                        {
                            m_ListViewSatellites.Columns.Clear();
                            m_ListViewSatellites.Columns.Add(Resources.Satellite);
                            m_ListViewSatellites.Columns.Add(Resources.LO1Frequency);
                            m_ListViewSatellites.Columns.Add(Resources.LO2Frequency);
                            m_ListViewSatellites.Columns.Add(Resources.BandSwitchFrequency);
                        }
                        else
                        {
                            m_ListViewSatellites.Columns[0].Text = Resources.Satellite;
                            m_ListViewSatellites.Columns[1].Text = Resources.LO1Frequency;
                            m_ListViewSatellites.Columns[2].Text = Resources.LO2Frequency;
                            m_ListViewSatellites.Columns[3].Text = Resources.BandSwitchFrequency;
                        }
                        break;

                    case Receiver.Enigma2_V3:
                    case Receiver.Enigma2_V4:
                        // Enigma2 uses six columns: Satellite and Position, then NetworkScan,
                        // UseBAT, UseNIT and SkipNITsOfKnownNetworks. No other receiver uses six,
                        // so switching to Enigma2 always rebuilds.
                        if (m_ListViewSatellites.Columns.Count != 6)
                        {
                            m_ListViewSatellites.Columns.Clear();
                            m_ListViewSatellites.Columns.Add(Resources.Satellite);
                            m_ListViewSatellites.Columns.Add(Resources.Position);
                            m_ListViewSatellites.Columns.Add(Resources.NetworkScan);
                            m_ListViewSatellites.Columns.Add(Resources.UseBAT);
                            m_ListViewSatellites.Columns.Add(Resources.UseNIT);
                            m_ListViewSatellites.Columns.Add(Resources.SkipNITsOfKnownNetworks);
                        }
                        else
                        {
                            m_ListViewSatellites.Columns[0].Text = Resources.Satellite;
                            m_ListViewSatellites.Columns[1].Text = Resources.Position;
                            m_ListViewSatellites.Columns[2].Text = Resources.NetworkScan;
                            m_ListViewSatellites.Columns[3].Text = Resources.UseBAT;
                            m_ListViewSatellites.Columns[4].Text = Resources.UseNIT;
                            m_ListViewSatellites.Columns[5].Text = Resources.SkipNITsOfKnownNetworks;
                        }
                        break;
                    case Receiver.UFS_922:
                        // Same three-column layout and texts as UFS_821.
                        if (m_ListViewSatellites.Columns.Count != 3)
                        {
                            m_ListViewSatellites.Columns.Clear();
                            m_ListViewSatellites.Columns.Add(Resources.Satellite);
                            m_ListViewSatellites.Columns.Add(Resources.Position);
                            m_ListViewSatellites.Columns.Add(Resources.Band);
                        }
                        else
                        {
                            m_ListViewSatellites.Columns[0].Text = Resources.Satellite;
                            m_ListViewSatellites.Columns[1].Text = Resources.Position;
                            m_ListViewSatellites.Columns[2].Text = Resources.Band;
                        }
                        break;
                    case Receiver.Titan:
                        // Titan has FeType at index 2 where UFS_821 and UFS_922 have Band. See the
                        // UFS_821 case for switching between three-column layouts.
                        if (m_ListViewSatellites.Columns.Count != 3)
                        {
                            m_ListViewSatellites.Columns.Clear();
                            m_ListViewSatellites.Columns.Add(Resources.Satellite);
                            m_ListViewSatellites.Columns.Add(Resources.Position);
                            m_ListViewSatellites.Columns.Add(Resources.FeType);
                        }
                        else
                        {
                            m_ListViewSatellites.Columns[0].Text = Resources.Satellite;
                            m_ListViewSatellites.Columns[1].Text = Resources.Position;
                            m_ListViewSatellites.Columns[2].Text = Resources.FeType;
                        }
                        break;
                    case Receiver.NeutrinoHD:
                        // NeutrinoHD keeps only Satellite and Position; it is the only two-column
                        // satellite layout.
                        if (m_ListViewSatellites.Columns.Count != 2)
                        {
                            m_ListViewSatellites.Columns.Clear();
                            m_ListViewSatellites.Columns.Add(Resources.Satellite);
                            m_ListViewSatellites.Columns.Add(Resources.Position);
                        }
                        else
                        {
                            m_ListViewSatellites.Columns[0].Text = Resources.Satellite;
                            m_ListViewSatellites.Columns[1].Text = Resources.Position;
                        }
                        break;
                }
            }
            // The log list is outside every m_Configuration check and receiver switch, so it
            // always ends with the two columns Time and Message. The count test works as in the
            // other lists: any other number of columns, including none, is rebuilt, and exactly
            // two are relabeled.
            if (m_ListViewLogMessages.Columns.Count != 2)
            {
                m_ListViewLogMessages.Columns.Clear();
                m_ListViewLogMessages.Columns.Add(Resources.Time);
                m_ListViewLogMessages.Columns.Add(Resources.Message);
            }
            else
            {
                m_ListViewLogMessages.Columns[0].Text = Resources.Time;
                m_ListViewLogMessages.Columns[1].Text = Resources.Message;
            }


            //TreeView
            foreach (TreeNode tn in m_TreeView.Nodes)
            {
                // Only top-level nodes are scanned, and only a node whose Name is exactly
                // m_RootNode is relabeled. If no such node exists, no tree text changes. Other
                // top-level nodes keep their own text.
                if (tn.Name == "m_RootNode")
                {
                    tn.Text = Resources.MainControlTreeViewFavorites;
                    // Only the root's direct children are checked; deeper nodes and children with
                    // other names keep their text.
                    foreach (TreeNode tnr in tn.Nodes)
                    {
                        // The two fixed favorite groups are matched by Name, not by position, so
                        // their order under the root does not matter. The two tests are separate
                        // ifs, but a node has one Name, so at most one of them applies to any
                        // child.
                        if (tnr.Name == "m_TVFavorites")
                        {
                            tnr.Text = Resources.MainControlTreeViewTVFavorites;
                        }
                        if (tnr.Name == "m_RadioFavorites")
                        {
                            tnr.Text = Resources.MainControlTreeViewRadioFavorites;
                        }
                    }

                }
            }




            //ListView ContextMenu Texts
            m_ReindexToolStripMenuItem.Text = Resources.Reindex;

            // Menu captions are assigned whatever the receiver is and whether or not
            // m_Configuration is null. This first group covers the channel list commands.
            m_NewChannelToolStripMenuItem.Text = Resources.NewChannel;
            // Resources.Edit and Resources.Delete are shared. The channel, transponder and
            // satellite Edit items all read Edit, and Delete also serves transponders, satellites
            // and the tree menu, so changing either resource string changes every one of those
            // captions.
            m_EditToolStripMenuItem.Text = Resources.Edit;
            m_MoveToToolStripMenuItem.Text = Resources.MoveTo;
            m_DeleteChannelToolStripMenuItem.Text = Resources.Delete;
            m_CutChannelsToolStripMenuItem.Text = Resources.Cut;
            m_CopyChannelsToolStripMenuItem.Text = Resources.Copy;
            m_PasteChannelsToolStripMenuItem.Text = Resources.Paste;
            m_AddToFavoriteToolStripMenuItem.Text = Resources.AddToFavorite;
            m_AddToNewFavoriteToolStripMenuItem.Text = Resources.NewFavorite;
            m_GoToTransponderToolStripMenuItem.Text = Resources.GoToTransponder;
            m_SelectChannelsNotInFavoritesToolStripMenuItem.Text = Resources.SelectChannelsNotInFavorites;

            // Transponder context-menu items; their Edit and Delete reuse the same resource
            // strings as the channel items above.
            m_NewTransponderToolStripMenuItem.Text = Resources.NewTransponder;
            m_ShowChannelsOnTransponderToolStripMenuItem.Text = Resources.ShowChannelsOnTransponder;
            m_EditTransponderToolStripMenuItem.Text = Resources.Edit;
            m_DeleteTransponderToolStripMenuItem.Text = Resources.Delete;
            m_SelectTranspondersWithoutChannelsToolStripMenuItem.Text = Resources.SelectTranspondersWithoutChannels;
            m_SearchDoubleTranspondersToolStripMenuItem.Text = Resources.SearchDoubleTransponders;
            m_GoToTVChannelsOfTransponderToolStripMenuItem.Text = Resources.GoToTVChannelsOfTransponder;
            m_GoToRadioChannelsOfTransponderToolStripMenuItem.Text = Resources.GoToRadioChannelsOfTransponder;

            // Satellite context-menu items, again sharing Edit and Delete with the other list
            // menus.
            m_GoToSatelliteToolStripMenuItem.Text = Resources.GoToSatellite;
            m_NewSatelliteToolStripMenuItem.Text = Resources.NewSatellite;
            m_EditSatelliteToolStripMenuItem.Text = Resources.Edit;
            m_DeleteSatelliteToolStripMenuItem.Text = Resources.Delete;

            //TreeView ContextMenu Texts
            m_TreeViewNewFavoriteToolStripMenuItem.Text = Resources.NewFavorite;
            // The tree menu's first item reads the same NewFavorite resource as
            // m_AddToNewFavoriteToolStripMenuItem, and its Delete shares the string used by the
            // list menus.
            m_TreeViewRenameToolStripMenuItem.Text = Resources.Rename;
            m_TreeViewDeleteToolStripMenuItem.Text = Resources.Delete;
            m_TreeViewSetColorToolStripMenuItem.Text = Resources.SetColor;
            m_TreeViewRemoveColorToolStripMenuItem.Text = Resources.RemoveColor;
            // The EPG-related tree items come last. Like every assignment in this method, they
            // read their text at the time of the call, so calling the method again picks up
            // whatever string the Resources class then returns.
            m_TreeViewEPGScanOptionsToolStripMenuItem.Text = Resources.EPGScanOptions;
            m_TreeViewAddOneChannelPerTransponderToolStripMenuItem.Text = Resources.AddOneChannelPerTransponder;
            m_TreeViewOptimizeEPGScanToolStripMenuItem.Text = Resources.OptimizeEPGScan;
        }




        #endregion
    }
} //Namespace
