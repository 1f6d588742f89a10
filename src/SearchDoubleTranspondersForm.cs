/*
 * Each Search click compares every transponder row in the main window's list view with AreDoubles,
 * which reads the checkbox and tolerance values at that moment, so a changed criterion applies to
 * the next search without any other step. The result is the list view's selection: all rows are
 * cleared, both rows of every matching pair are selected, and the first selected row is scrolled
 * into view. The form holds the main window's tab control, transponder tab page and list view so
 * it can switch to that tab before changing the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
    /// <summary>
    /// Modeless tool window that selects, in the transponder list, every transponder which has a
    /// double on the same satellite by the checked criteria. The items are read anew on each
    /// search, because the list may change while the window is open.
    /// </summary>
    public class SearchDoubleTranspondersForm : Form
    {
        private TabControl m_TabControl;
        private TabPage m_TranspondersTabPage;
        private ListView m_TranspondersListView;

        private GroupBox m_SearchCriteriaGroupBox;
        private CheckBox m_SameFrequencyCheckBox;
        private Label m_MaxToleranceLabel;
        private NumericUpDown m_MaxToleranceNumericUpDown;
        private CheckBox m_SameSRCheckBox;
        private CheckBox m_SamePolarizationCheckBox;
        private CheckBox m_SameTIDCheckBox;
        private CheckBox m_SameNIDCheckBox;
        private Button m_SearchButton;
        private Button m_CloseButton;

        public SearchDoubleTranspondersForm(TabControl tabControl, TabPage transpondersTabPage, ListView transpondersListView)
        {
            // InitializeComponent has to run first because InitLanguageTexts sets texts on the
            // controls it creates.
            InitializeComponent();
            InitLanguageTexts();

            m_TabControl = tabControl;
            m_TranspondersTabPage = transpondersTabPage;
            m_TranspondersListView = transpondersListView;
        }

        private void InitLanguageTexts()
        {
            Text = Resources.SearchDoubleTranspondersFormTitle;
            m_SearchCriteriaGroupBox.Text = Resources.SearchCriteria;
            m_SameFrequencyCheckBox.Text = Resources.SameFrequencyCheckBoxText;
            m_MaxToleranceLabel.Text = Resources.MaxTolerance;
            m_SameSRCheckBox.Text = Resources.SameSRCheckBoxText;
            m_SamePolarizationCheckBox.Text = Resources.SamePolarizationCheckBoxText;
            m_SameTIDCheckBox.Text = Resources.SameTIDCheckBoxText;
            m_SameNIDCheckBox.Text = Resources.SameNIDCheckBoxText;
            m_SearchButton.Text = Resources.Search;
            m_CloseButton.Text = Resources.OK;
        }

        /// <summary>
        /// Two transponders are doubles if they are on the same satellite and agree in every
        /// checked criterion; the frequencies may differ by the tolerance. NID is the ONID.
        /// </summary>
        private bool AreDoubles(Transponder a, Transponder b)
        {
            // An unchecked criterion makes its term true, so with every box unchecked only the
            // satellite must match. With tolerance 2, frequencies 11778 and 11776 differ by 2 and
            // match, while 11779 and 11776 differ by 3 and do not.
            return a.ParentSatellite == b.ParentSatellite &&
                (!m_SameFrequencyCheckBox.Checked || Math.Abs(a.Frequency - b.Frequency) <= m_MaxToleranceNumericUpDown.Value) &&
                (!m_SameSRCheckBox.Checked || a.SR == b.SR) &&
                (!m_SamePolarizationCheckBox.Checked || a.Pol == b.Pol) &&
                (!m_SameTIDCheckBox.Checked || a.TID == b.TID) &&
                (!m_SameNIDCheckBox.Checked || a.ONID == b.ONID);
        }

        private void m_SearchButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The tab is switched first so the selection made below is visible.
            m_TabControl.SelectedTab = m_TranspondersTabPage;

            // Read the items anew and select exactly those that have at least one double
            List<ListViewItem> items = new List<ListViewItem>();
            m_TranspondersListView.BeginUpdate();
            foreach (ListViewItem item in m_TranspondersListView.Items)
            {
                // Non-transponder rows are deselected too, so afterwards the only selected rows
                // are doubles.
                item.Selected = false;
                if (item.Tag is Transponder)
                    items.Add(item);
            }
            // Each unordered pair is compared once, so n rows take n(n-1)/2 calls: 100 rows take
            // 4950. A row that belongs to several pairs is simply selected again.
            for (int i = 0; i < items.Count; i++)
            {
                for (int j = i + 1; j < items.Count; j++)
                {
                    if (AreDoubles((Transponder)items[i].Tag, (Transponder)items[j].Tag))
                    {
                        items[i].Selected = true;
                        items[j].Selected = true;
                    }
                }
            }
            // Find returns the first selected row in list order, or null when nothing matched.
            ListViewItem firstDouble = items.Find(item => item.Selected);
            if (firstDouble != null)
                firstDouble.EnsureVisible();
            m_TranspondersListView.EndUpdate();

            Cursor.Current = Cursors.Default;

            // The message comes after EndUpdate and the cursor reset, so the list is redrawn and
            // the wait cursor is gone while it shows.
            if (firstDouble == null)
                MessageBox.Show(Resources.NoMatch, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void m_CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Search is the AcceptButton, so Enter starts a search. The tolerance box allows 0 to
        /// 100000.
        /// </summary>
        private void InitializeComponent()
        {
            // All criteria are checked and the tolerance is 0 at first: exact doubles
            this.m_SameFrequencyCheckBox = new CheckBox { Location = new Point(16, 22), Size = new Size(240, 20), TabIndex = 0, Checked = true };
            this.m_MaxToleranceLabel = new Label { Location = new Point(34, 47), AutoSize = true, TabIndex = 1 };
            this.m_MaxToleranceNumericUpDown = new NumericUpDown { Location = new Point(180, 45), Size = new Size(76, 20), TabIndex = 2, Maximum = 100000 };
            this.m_SameSRCheckBox = new CheckBox { Location = new Point(16, 72), Size = new Size(240, 20), TabIndex = 3, Checked = true };
            this.m_SamePolarizationCheckBox = new CheckBox { Location = new Point(16, 97), Size = new Size(240, 20), TabIndex = 4, Checked = true };
            this.m_SameTIDCheckBox = new CheckBox { Location = new Point(16, 122), Size = new Size(240, 20), TabIndex = 5, Checked = true };
            this.m_SameNIDCheckBox = new CheckBox { Location = new Point(16, 147), Size = new Size(240, 20), TabIndex = 6, Checked = true };

            this.m_SearchCriteriaGroupBox = new GroupBox { Location = new Point(12, 12), Size = new Size(268, 178), TabIndex = 0, TabStop = false };
            this.m_SearchCriteriaGroupBox.Controls.AddRange(new Control[] {
                this.m_SameFrequencyCheckBox, this.m_MaxToleranceLabel, this.m_MaxToleranceNumericUpDown,
                this.m_SameSRCheckBox, this.m_SamePolarizationCheckBox, this.m_SameTIDCheckBox, this.m_SameNIDCheckBox });

            this.m_SearchButton = new Button { Name = "m_SearchButton", Location = new Point(12, 202), Size = new Size(75, 23), TabIndex = 1 };
            this.m_SearchButton.Click += new System.EventHandler(this.m_SearchButton_Click);
            this.m_CloseButton = new Button { Location = new Point(205, 202), Size = new Size(75, 23), TabIndex = 2 };
            this.m_CloseButton.Click += new System.EventHandler(this.m_CloseButton_Click);

            this.AcceptButton = this.m_SearchButton;
            this.CancelButton = this.m_CloseButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 237);
            this.Controls.AddRange(new Control[] { this.m_SearchCriteriaGroupBox, this.m_SearchButton, this.m_CloseButton });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
