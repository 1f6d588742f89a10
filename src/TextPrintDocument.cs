/*
 * Prints a list of channel rows in side-by-side columns, filling each column top to bottom before
 * starting the next, with a page counter centred below them. Callers fill ObjectsToPrint before
 * printing. OnBeginPrint reads the font and column count from the Configuration and resets the
 * position. Each OnPrintPage call draws one page, advances the shared m_ObjectsPrinted and
 * m_iCurrentPage, and sets HasMorePages. OnEndPrint disposes the font built for the job.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

namespace SatChannelListEditor
{
    public class TextPrintDocument : PrintDocument
    {
        #region Private Data
        /// <summary>
        /// Read again at the start of every print job, so settings changed between jobs take
        /// effect.
        /// </summary>
        private Configuration m_Configuration;
        private Font m_PrintFont;
        private int m_iPrintColumns;
        private List<object> m_ObjectsToPrint;
        /// <summary>
        /// Index of the next item to draw; it carries over from one OnPrintPage call to the next.
        /// </summary>
        private int m_ObjectsPrinted;
        /// <summary>
        /// The value -1 tells OnPrintPage to jump to PrinterSettings.FromPage before drawing.
        /// </summary>
        private int m_iCurrentPage = 1;
        #endregion

        #region Constructor
        public TextPrintDocument(Configuration config)
        {
            m_Configuration = config;
            m_ObjectsToPrint = new List<object>();
            // These are only defaults; OnBeginPrint replaces both from the Configuration.
            m_PrintFont = new Font("Verdana", 10);
            m_iPrintColumns = 2;
        }
        #endregion

        #region Public Properties
        public List<object> ObjectsToPrint
        {
            get
            {
                return m_ObjectsToPrint;
            }
        }
        #endregion

        #region PrinterController Events
        //Gets called before starting the print job
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            m_PrintFont = new Font(m_Configuration.PrintFont, m_Configuration.PrintFontSize);
            m_iPrintColumns = m_Configuration.PrintColumns;
            base.OnBeginPrint(e);
            if (PrinterSettings.PrintRange == PrintRange.SomePages && PrinterSettings.FromPage != 0)
            {
                m_ObjectsPrinted = 0;
                m_iCurrentPage = -1;
            }
            else
            {
                m_ObjectsPrinted = 0;
                m_iCurrentPage = 1;
            }
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);
            // The font made in OnBeginPrint is released here, and the next job builds a new one.
            m_PrintFont.Dispose();
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Graphics g = e.Graphics;
            float xLeftMargin = e.MarginBounds.Left;
            float xRightMargin = e.MarginBounds.Right;
            float yTopMargin = e.MarginBounds.Top;
            float xLineWidth = xRightMargin - xLeftMargin;
            float yLineHeight = m_PrintFont.GetHeight(g);
            // Truncated to whole lines, e.g. a margin height of 900 with a line height of 16.1
            // gives 55 lines.
            int iLinesPerPage = (int)(e.MarginBounds.Height / yLineHeight);

            // -1 is set by OnBeginPrint when a page range with a start page was chosen; the
            // skip is done here because lines per page needs the page's Graphics and margins.
            if (m_iCurrentPage == -1)
            {
                m_iCurrentPage = PrinterSettings.FromPage;
                // Skips the items of the earlier pages, e.g. FromPage 3 with 50 lines and 2
                // columns starts at item 200.
                m_ObjectsPrinted = (m_iCurrentPage - 1) * iLinesPerPage * m_iPrintColumns;
            }

            for (int iColumnCount = 1; iColumnCount <= m_iPrintColumns; iColumnCount++)
            {
                for (int iLineCount = 0; iLineCount < iLinesPerPage && m_ObjectsPrinted < m_ObjectsToPrint.Count; iLineCount++)
                {
                    string strPrintString = string.Empty;
                    // Items that are not ListViewItems tagged with a Channel still use up a line
                    // but print an empty string.
                    if (m_ObjectsToPrint[m_ObjectsPrinted] is ListViewItem)
                    {
                        ListViewItem lvi = m_ObjectsToPrint[m_ObjectsPrinted] as ListViewItem;
                        if (lvi.Tag is Channel)
                        {
                            Channel ch = lvi.Tag as Channel;
                            strPrintString = ch.DisplayIndex + "     " + ch.DisplayName;
                        }
                    }

                    // Odd lines are shaded once, during the first column, across the full width,
                    // so later columns draw their text on top of the grey band.
                    if (iLineCount % 2 != 0 && iColumnCount == 1)
                    {
                        g.FillRectangle(Brushes.LightGray, xLeftMargin, yTopMargin + iLineCount * yLineHeight, xLineWidth, yLineHeight);
                    }
                    float xColumnWidth = xLineWidth / m_iPrintColumns;
                    // Column 2 of 2 on a 600-wide line starts 300 to the right of the left margin.
                    g.DrawString(strPrintString, m_PrintFont, Brushes.Black, xLeftMargin + (iColumnCount - 1) * xColumnWidth, yTopMargin + iLineCount * yLineHeight);

                    m_ObjectsPrinted++;
                }
            }

            // The total is rounded up, e.g. 250 items at 100 per page gives 3 and 200 gives 2; an
            // empty list still prints one page.
            int iObjectsPerPage = iLinesPerPage * m_iPrintColumns;
            string strPageCount = m_iCurrentPage.ToString() + " / " + System.Math.Max(1, (m_ObjectsToPrint.Count + iObjectsPerPage - 1) / iObjectsPerPage).ToString();
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;
            // Centred two line heights below the last possible text line.
            g.DrawString(strPageCount, m_PrintFont, Brushes.Black, xLeftMargin + xLineWidth / 2, yTopMargin + (iLinesPerPage + 2) * yLineHeight, sFormat);

            // Unless a page range was chosen, or when its ToPage is 0, printing runs until the
            // items are used up.
            if (PrinterSettings.PrintRange != PrintRange.SomePages || m_iCurrentPage < PrinterSettings.ToPage || PrinterSettings.ToPage == 0)
            {
                // When the range's ToPage is reached, the else branch stops printing even if items
                // remain.
                if (m_ObjectsPrinted < m_ObjectsToPrint.Count)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            else
            {
                e.HasMorePages = false;
            }
            // Incremented after drawing, so the counter on this page shows the page just printed.
            m_iCurrentPage++;
        }
        #endregion
    }
}
