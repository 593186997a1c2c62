/*
 * Collects a set name and stores the documents of the Documents object given through Docs as a new
 * set of the default company. OkClick checks the trimmed name, builds the vehicle-ID list, inserts
 * the set, and only on success hands it back to the Documents object and closes with OK. Docs must
 * be set before OK is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belvator.DataBase;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Zapisuje formularze jako nowy zestaw firmy domyślnej; dalsze zapisy aktualizują ten zestaw.
    /// </summary>
    public class SaveZestawDialog : BaseForm
    {
        private Documents.Documents m_docs;
        private Label label1;
        private TextBox txtNazwa;

        public Documents.Documents Docs
        {
            set { m_docs = value; }
        }

        public SaveZestawDialog()
        {
            InitializeComponent();
            // The suggested name is the prefix plus today's date in yyyy-MM-dd form.
            txtNazwa.Text = "VAT-26 " + DateTime.Now.ToString("yyyy-MM-dd");
        }

        protected override void OkClick()
        {
            base.OkClick();

            if (string.IsNullOrEmpty(txtNazwa.Text.Trim()))
            {
                errorProvider.SetError(txtNazwa, "Podaj nazwę zestawu");
                return;
            }

            // IDs are joined between bars, so vehicles 3 and 7 give "|3|7|", and a null or empty
            // list leaves just "|".
            string lista = "|";
            if (m_docs.ListaPojazdow != null)
                foreach (Pojazdy p in m_docs.ListaPojazdow)
                    lista += p.ID + "|";

            Zestaw zestaw = new Zestaw();
            zestaw.Nazwa = txtNazwa.Text.Trim();
            zestaw.Data = m_docs.GetDocumentsData();
            zestaw.DataZapisu = DateTime.Now;
            zestaw.Status = StatusZestawu.Zapisany;
            zestaw.Firma = Settings.Settings.DefaultFirma;
            zestaw.ListaPojazdow = lista;
            InstanceDB.DataBaseEPPS.InsertZestaw(zestaw);
            // On a database error the dialog stays open and the Documents object is left
            // unchanged.
            if (InstanceDB.DataBaseEPPS.DbError)
            {
                CommonDialogs.MessageBoxError(InstanceDB.DataBaseEPPS.ErrorDesc);
                return;
            }

            m_docs.Zestaw = zestaw;
            m_docs.Edit = true;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtNazwa = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Nazwa zestawu:";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new Point(110, 15);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new Size(250, 21);
            this.txtNazwa.TabIndex = 0;
            // 
            // SaveZestawDialog
            // 
            this.ClientSize = new Size(380, 95);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNazwa);
            this.Name = "SaveZestawDialog";
            this.Text = "Zapisz zestaw";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
