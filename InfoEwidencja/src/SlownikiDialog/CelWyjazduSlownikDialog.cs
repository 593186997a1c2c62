using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Belvator.DataBase;
using Info_Ewidencja.Dialogs;

namespace Info_Ewidencja.SlownikiDialog
{
    /// <summary>
    /// Wybór celu wyjazdu ze słownika firmy (wiersze Slownik o nazwie "CelWyjazdu").
    /// </summary>
    public class CelWyjazduSlownikDialog : BaseForm
    {
        private DataGridView dgvSlownik;

        public string Wartosc { get; private set; }

        public CelWyjazduSlownikDialog()
        {
            InitializeComponent();
            // The list is filled once, at construction, for the company chosen at login. Later
            // changes to DefaultFirma do not refresh it.
            foreach (Slownik slownik in InstanceDB.DataBaseEPPS.GetSlownikByNazwa("CelWyjazdu", Settings.Settings.DefaultFirma))
            {
                dgvSlownik.Rows.Add(slownik.Wartosc);
            }
        }

        /// <summary>
        /// Wartosc and DialogResult are set only when a row is selected. With no selection, Wartosc
        /// stays null.
        /// </summary>
        protected override void OkClick()
        {
            base.OkClick();
            if (dgvSlownik.SelectedRows.Count > 0)
            {
                Wartosc = Convert.ToString(dgvSlownik.SelectedRows[0].Cells[0].Value);
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// A double-click acts exactly like OK.
        /// </summary>
        private void dgvSlownik_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OkClick();
        }

        private void InitializeComponent()
        {
            this.dgvSlownik = new DataGridView();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            ((ISupportInitialize)(this.dgvSlownik)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSlownik
            // 
            this.dgvSlownik.AllowUserToAddRows = false;
            this.dgvSlownik.AllowUserToDeleteRows = false;
            this.dgvSlownik.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSlownik.BackgroundColor = Color.MintCream;
            this.dgvSlownik.Columns.Add("Wartosc", "Cel wyjazdu");
            this.dgvSlownik.Dock = DockStyle.Fill;
            this.dgvSlownik.MultiSelect = false;
            this.dgvSlownik.Name = "dgvSlownik";
            this.dgvSlownik.ReadOnly = true;
            this.dgvSlownik.RowHeadersVisible = false;
            this.dgvSlownik.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSlownik.TabIndex = 0;
            this.dgvSlownik.MouseDoubleClick += new MouseEventHandler(this.dgvSlownik_MouseDoubleClick);
            // 
            // CelWyjazduSlownikDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 320);
            this.Controls.Add(this.dgvSlownik);
            this.Name = "CelWyjazduSlownikDialog";
            this.Text = "Słownik - cel wyjazdu";
            this.Controls.SetChildIndex(this.dgvSlownik, 0);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            ((ISupportInitialize)(this.dgvSlownik)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
