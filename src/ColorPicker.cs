/*
 * Dialog listing colours as rows of a swatch cell and a name, remembering the colour of the
 * selected row. The colours come from reflection over every public static property declared on
 * Color, Transparent excluded; SelectionChanged keeps SelectedColor current, and the OK and Cancel
 * buttons close the dialog through their DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace SatChannelListEditor
{
    public class ColorPicker : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView m_DataGridView;
        private Button m_OKButton;
        private Button m_CancelButton;
        private DataGridViewTextBoxColumn ColorColumn;
        private DataGridViewTextBoxColumn ColorNameColumn;
        /// <summary>
        /// Changed only by the SelectionChanged handler; read it after the dialog returns OK.
        /// </summary>
        private Color m_SelectedColor;

        public ColorPicker()
        {
            this.InitializeComponent();

            List<Color> Colors = new List<Color>();

            // get a list of all colors
            foreach (PropertyInfo property in Color.Red.GetType().GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                // GetValue takes a null target because these properties are static.
                Colors.Add((Color)property.GetValue(null, null));
            }
            // ok get all and add it to the datagridview
            foreach (Color c in Colors)
            {
                // Transparent is left out so it cannot be picked; SetColor treats a Transparent
                // favorite as uncoloured.
                if (c != Color.Transparent)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(m_DataGridView);
                    // The swatch carries its colour only in the cell style, which is where
                    // SelectionChanged reads it back.
                    row.Cells[0].Style.BackColor = c;
                    row.Cells[1].Value = c.Name;
                    m_DataGridView.Rows.Add(row);
                }
            }

            // Subscribed after the rows are filled, so filling the grid does not run the handler.
            m_DataGridView.SelectionChanged += new EventHandler(m_DataGridView_SelectionChanged);

            InitLanguageTexts();
        }
        public Color SelectedColor
        {
            get
            {
                return m_SelectedColor;
            }
        }
        void InitLanguageTexts()
        {
            m_DataGridView.Columns[0].HeaderText = Properties.Resources.Color;
            m_DataGridView.Columns[1].HeaderText = Properties.Resources.Name;
            m_OKButton.Text = Properties.Resources.OK;
            m_CancelButton.Text = Properties.Resources.Cancel;
        }
        /// <summary>
        /// Takes the colour from the first selected row; MultiSelect is off, so there is at most
        /// one.
        /// </summary>
        void m_DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (m_DataGridView.SelectedRows != null && m_DataGridView.SelectedRows.Count > 0)
            {
                m_SelectedColor = m_DataGridView.SelectedRows[0].Cells[0].Style.BackColor;
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_DataGridView = new System.Windows.Forms.DataGridView();
            this.ColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColorNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_DataGridView
            // 
            this.m_DataGridView.AllowUserToAddRows = false;
            this.m_DataGridView.AllowUserToDeleteRows = false;
            this.m_DataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColorColumn,
            this.ColorNameColumn});
            this.m_DataGridView.Location = new System.Drawing.Point(23, 22);
            this.m_DataGridView.MultiSelect = false;
            this.m_DataGridView.Name = "m_DataGridView";
            this.m_DataGridView.ReadOnly = true;
            this.m_DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridView.Size = new System.Drawing.Size(462, 425);
            this.m_DataGridView.TabIndex = 0;
            // 
            // ColorColumn
            // 
            this.ColorColumn.HeaderText = "Color";
            this.ColorColumn.Name = "ColorColumn";
            this.ColorColumn.ReadOnly = true;
            this.ColorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColorNameColumn
            // 
            this.ColorNameColumn.HeaderText = "Name";
            this.ColorNameColumn.Name = "ColorNameColumn";
            this.ColorNameColumn.ReadOnly = true;
            // 
            // m_OKButton
            // 
            this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OKButton.Location = new System.Drawing.Point(44, 464);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 1;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(376, 464);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 2;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // ColorPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 506);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_DataGridView);
            this.Name = "ColorPicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ColorPicker";
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
