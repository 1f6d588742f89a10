/*
 * Orders ListView rows by the text of one sub-item column, for use as a ListView sorter. Values
 * that both parse as integers compare as numbers, and everything else compares as ordinal strings.
 * The optional configuration sets the starting column by receiver type, turns on the extra
 * ID-column rules, and decides case sensitivity. The caller sets CurrentColumn and SortAscending
 * before sorting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SatChannelListEditor {
    public partial class MainControl : UserControl {
    }

    class ListViewItemComparer : IComparer {
        /// <summary>
        /// May be null when the parameterless constructor is used; then the ID-column rules are
        /// skipped and string comparison stays case-sensitive.
        /// </summary>
        readonly Configuration configuration;
        int column;
        bool sortAscending;

        public ListViewItemComparer() {
            this.column = 0;
            this.sortAscending = true;
        }

        public ListViewItemComparer(Configuration configuration)
            : this() {
            this.configuration = configuration;

            if (this.configuration != null) {
                // For Titan the initial sort column is 1, and for any other receiver it is 0.
                switch (this.configuration.CurrentReceiver) {
                    case Receiver.Titan:
                        this.column = 1;
                        break;
                    default:
                        this.column = 0;
                        break;
                }
            }
        }

        public int CurrentColumn {
            set { column = value; }
        }

        public bool SortAscending {
            set { sortAscending = value; }
        }

        public int Compare(object x, object y) {
            string strText1 = ((ListViewItem)x).SubItems[column].Text;
            string strText2 = ((ListViewItem)y).SubItems[column].Text;

            int iNumber1, iNumber2;
            bool bNumeric1 = int.TryParse(strText1, out iNumber1);
            bool bNumeric2 = int.TryParse(strText2, out iNumber2);

            // Numeric order is used only when both texts parse, so "9" sorts before "10" instead
            // of after it.
            if (bNumeric1 && bNumeric2)
                return this.Compare(iNumber1, iNumber2);

            // for Enigma2 (V3, V4) and Titan we are handling sorting for primary DVB values, so we'll
            // treat any comma and following text as tags and ignore it for sorting purpose.
            // For NeutrinoHD the SID is in column 0
            if (this.configuration != null && ((this.column == 0 && this.configuration.CurrentReceiver == Receiver.Enigma2_V3) ||
                (this.column == 0 && this.configuration.CurrentReceiver == Receiver.Enigma2_V4) ||
                (this.column == 0 && this.configuration.CurrentReceiver == Receiver.NeutrinoHD) ||
                (this.column == 1 && this.configuration.CurrentReceiver == Receiver.Titan))) {

                // we need to handle '-' for unknown ID
                if (strText1 == "-" && strText2 != "-")
                    return 1;
                else if (strText1 != "-" && strText2 == "-")
                    return -1;

                // Both texts are cut at their first comma, so "12,x" against "3" compares 12 with
                // 3. If only one cut text parses, the cut texts fall through to the string
                // comparison below.
                if (strText1.Contains(",") || strText2.Contains(",")) {
                    if (strText1.Contains(","))
                        strText1 = strText1.Remove(strText1.IndexOf(','));

                    if (strText2.Contains(","))
                        strText2 = strText2.Remove(strText2.IndexOf(','));

                    bNumeric1 = int.TryParse(strText1, out iNumber1);
                    bNumeric2 = int.TryParse(strText2, out iNumber2);

                    if (bNumeric1 && bNumeric2)
                        return this.Compare(iNumber1, iNumber2);
                }
            }

            return this.Compare(strText1, strText2);
        }

        private int Compare(string strText1, string strText2) {
            // When the setting is off, the texts are lowercased before the ordinal comparison, so
            // "a" and "A" compare equal.
            if (this.configuration != null && !this.configuration.CaseSensitiveColumnSort) {
                strText1 = strText1.ToLower();
                strText2 = strText2.ToLower();
            }

            return this.sortAscending ? String.Compare(strText1, strText2, StringComparison.Ordinal) : String.Compare(strText2, strText1, StringComparison.Ordinal);
        }

        private int Compare(int iNumber1, int iNumber2) {
            // Descending order swaps the operands, so only the sign of the difference matters to
            // the caller.
            return this.sortAscending ? iNumber1 - iNumber2 : iNumber2 - iNumber1;
        }
    }
}
