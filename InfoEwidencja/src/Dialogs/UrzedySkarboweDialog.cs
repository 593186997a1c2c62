/*
 * Lets the user pick a tax office from a semicolon-separated file in the startup directory,
 * filtered live by name, town and address. Load fills a DataTable from the file and binds it to
 * the grid through a DataView, and every filter box rewrites that view's RowFilter. On OK the
 * selected row becomes "name town" text, written into a document field when Document is set,
 * otherwise kept in WybranyUrzad for the caller.
 */
using System;
using System.Windows.Forms;
using Info_Ewidencja.Documents;
using Info_Ewidencja.Components;
using System.IO;
using System.Data;
using System.Drawing;
using System.Text;
using System.ComponentModel;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Dialog umożliwiający wybór Urzędu Skarbowego z określonego pliku.
    /// </summary>
    public class UrzedySkarboweDialog : BaseForm
    {
        private string m_fieldName = string.Empty;
        private string m_fieldValue = string.Empty;
        private Document m_document;
        /// <summary>
        /// The column order set in Init matters, because GetUrzadString and the grid sizing refer
        /// to columns by index (0 Nazwa, 3 Miejscowość).
        /// </summary>
        private DataTable m_data=new DataTable("US");
        private DataView m_dv;
        private string wyberany_urzad = string.Empty;

        private IContainer components = null;
        private Label label6;
        private TextBox txtFilterAdres;
        private Label label2;
        private TextBox txtFilterNazwa;
        private Label label1;
        private Label label3;
        private TextBox txtFilterMiejscowosc;
        private Panel panel2;
        private Label label5;
        private DataGridView dgvUrzedy;

        /// <summary>
        /// Document and FieldName are used together by UpdatePit. Leave Document null to receive
        /// the choice through WybranyUrzad instead.
        /// </summary>
        public Info_Ewidencja.Documents.Document Document
        {
            set { m_document = value; }
        }

        public string FieldName
        {
            set { m_fieldName = value; }
        }

        public string FieldValue
        {
            set { m_fieldValue = value; }
        }

        public string WybranyUrzad
        {
            get { return wyberany_urzad; }
            set { wyberany_urzad = value; }
        }

        public UrzedySkarboweDialog()
        {
            InitializeComponent();
        }

        private void UrzedySkarboweDialog_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void Init()
        {
            string filepath=Path.Combine(Application.StartupPath, @"USCodes.txt");

            m_data.Columns.Add("Nazwa");
            m_data.Columns.Add("Adres");
            m_data.Columns.Add("Kod pocztowy");
            m_data.Columns.Add("Miejscowość");
            m_data.Columns.Add("Województwo");
            m_data.Columns.Add("Kod urzędu");
            
            // The view is built before the file check so that filtering still works, on an empty
            // table, when the file is missing.
            m_dv = new DataView(m_data);

            if (!File.Exists(filepath))
            {
                CommonDialogs.MessageBoxInfo(
                    string.Format("Brak pliku {0}.\nProgram nie może załadować listy urzędów skarbowych"
                    , filepath), filepath);
                return;
            }

            StreamReader reader = new StreamReader(filepath);
            string line=null;

            while ((line = reader.ReadLine()) != null)
            {
                // Each line needs at least seven fields. Field 5 is not read, and fields 1 and 3
                // are swapped into Miejscowość and Adres. A line with fewer fields throws
                // IndexOutOfRangeException.
                string[] token = line.Split(new char[]{';'});  
                
                DataRow row = m_data.NewRow();
                row[0] = token[0];
                row[1] = token[3];
                row[2] = token[2];
                row[3] = token[1];
                row[4] = token[4];
                row[5] = token[6];
                
                m_data.Rows.Add(row);               
            }
            reader.Close();

            dgvUrzedy.DataSource = m_dv;

            // Sorts by Miejscowość (column 3). The widths set by index follow the column order
            // above.
            dgvUrzedy.Sort(dgvUrzedy.Columns[3], ListSortDirection.Ascending);
            dgvUrzedy.Columns[0].Width = 180;
            dgvUrzedy.Columns[1].Width = 160;
            dgvUrzedy.Columns[2].Width = 100;
            dgvUrzedy.Columns[5].Width = 90;
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            DgvUrzedyFilter();
        }

        private void DgvUrzedyFilter()
        {
            // The three conditions are joined by AND. An empty box yields like '%%', which matches
            // every row, so clearing all boxes shows the whole list.
            m_dv.RowFilter = string.Format("Miejscowość like '%{0}%' and Nazwa like '%{1}%' and Adres like '%{2}%'"
                , EscapeLikeValue(txtFilterMiejscowosc.Text), EscapeLikeValue(txtFilterNazwa.Text), EscapeLikeValue(txtFilterAdres.Text));
        }

        /// <summary>
        /// Makes user text literal inside a DataView LIKE pattern: the wildcards % and * and the
        /// brackets themselves are wrapped in brackets, and a quote is doubled so it cannot end the
        /// string literal. Example: 50%'s becomes 50[%]''s.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value ?? string.Empty)
            {
                if (c == '[' || c == ']' || c == '%' || c == '*')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private string GetUrzadString()
        {
            // Callers check SelectedRows.Count first. MultiSelect is off, so index 0 is the only
            // selected row.
            DataGridViewRow row_selected = dgvUrzedy.SelectedRows[0];
            
            // Cells 0 and 3 are Nazwa and Miejscowość, so Nazwa "US A" with town "B" gives "US A
            // B".
            return string.Format("{0} {1}",  row_selected.Cells[0].Value.ToString(), row_selected.Cells[3].Value.ToString());
        }

        private void UpdatePit()
        {
            m_document.GetField(m_fieldName).UpdateField();
            m_document.GetField(m_fieldName).SetValue(GetUrzadString());
        }

        protected override void OkClick()
        {
            base.OkClick();

            // With no row selected, this method sets no DialogResult and stores no value.
            if(dgvUrzedy.SelectedRows.Count>0)
            {
                if (m_document != null)
                    UpdatePit();
                else
                    wyberany_urzad = GetUrzadString();

                DialogResult = DialogResult.OK;
            }
        }

        private void dgvUrzedy_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OkClick();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            var pole_us = m_document.GetField(m_fieldName) as PageUSTextField;


            pole_us.GetCodeNumber();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label6 = new Label();
            this.txtFilterAdres = new TextBox();
            this.label2 = new Label();
            this.txtFilterNazwa = new TextBox();
            this.label1 = new Label();
            this.label3 = new Label();
            this.txtFilterMiejscowosc = new TextBox();
            this.panel2 = new Panel();
            this.label5 = new Label();
            this.dgvUrzedy = new DataGridView();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgvUrzedy)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(425, 30);
            this.label6.Name = "label6";
            this.label6.Size = new Size(39, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Adres:";
            // 
            // txtFilterAdres
            // 
            this.txtFilterAdres.Location = new Point(468, 27);
            this.txtFilterAdres.Name = "txtFilterAdres";
            this.txtFilterAdres.Size = new Size(276, 21);
            this.txtFilterAdres.TabIndex = 2;
            this.txtFilterAdres.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Nazwa:";
            // 
            // txtFilterNazwa
            // 
            this.txtFilterNazwa.Location = new Point(60, 27);
            this.txtFilterNazwa.Name = "txtFilterNazwa";
            this.txtFilterNazwa.Size = new Size(134, 21);
            this.txtFilterNazwa.TabIndex = 0;
            this.txtFilterNazwa.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(202, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Miejscowość:";
            // 
            // label3
            // 
            this.label3.BackColor = Color.MintCream;
            this.label3.Location = new Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(748, 14);
            this.label3.TabIndex = 14;
            this.label3.Text = "Filtr:";
            // 
            // txtFilterMiejscowosc
            // 
            this.txtFilterMiejscowosc.Location = new Point(279, 27);
            this.txtFilterMiejscowosc.Name = "txtFilterMiejscowosc";
            this.txtFilterMiejscowosc.Size = new Size(134, 21);
            this.txtFilterMiejscowosc.TabIndex = 1;
            this.txtFilterMiejscowosc.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtFilterAdres);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtFilterNazwa);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtFilterMiejscowosc);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(762, 60);
            this.panel2.TabIndex = 102;
            // 
            // label5
            // 
            this.label5.BorderStyle = BorderStyle.Fixed3D;
            this.label5.Location = new Point(6, 52);
            this.label5.Name = "label5";
            this.label5.Size = new Size(745, 3);
            this.label5.TabIndex = 115;
            this.label5.Text = "label5";
            // 
            // dgvUrzedy
            // 
            this.dgvUrzedy.AllowUserToAddRows = false;
            this.dgvUrzedy.AllowUserToDeleteRows = false;
            this.dgvUrzedy.AllowUserToResizeRows = false;
            this.dgvUrzedy.BackgroundColor = Color.MintCream;
            this.dgvUrzedy.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUrzedy.Dock = DockStyle.Fill;
            this.dgvUrzedy.GridColor = SystemColors.Control;
            this.dgvUrzedy.Location = new Point(0, 60);
            this.dgvUrzedy.MultiSelect = false;
            this.dgvUrzedy.Name = "dgvUrzedy";
            this.dgvUrzedy.ReadOnly = true;
            this.dgvUrzedy.RowHeadersVisible = false;
            this.dgvUrzedy.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUrzedy.Size = new Size(762, 298);
            this.dgvUrzedy.TabIndex = 103;
            this.dgvUrzedy.MouseDoubleClick += new MouseEventHandler(this.dgvUrzedy_MouseDoubleClick);
            // 
            // UrzedySkarboweDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(762, 402);
            this.Controls.Add(this.dgvUrzedy);
            this.Controls.Add(this.panel2);
            this.Name = "UrzedySkarboweDialog";
            this.Text = "UrzedySkarboweDialog";
            this.Load += new EventHandler(this.UrzedySkarboweDialog_Load);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.dgvUrzedy, 0);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.dgvUrzedy)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
