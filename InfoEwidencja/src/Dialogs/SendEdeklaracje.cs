/*
 * Sends every VAT-26 document of the Documents object to the e-Deklaracje gateway, either signed
 * by an external signer or unsigned with an income amount. For each document it serializes,
 * optionally signs, sends, stores the returned declaration and marks the set given through Zestaw
 * as sent, so Zestaw must be set before OK. The TestGate setting chooses between the test and
 * production gateway calls. The reference numbers of all sent documents are shown together at the
 * end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Belvator.DataBase;
using eDeklaracje;
using Info_Ewidencja.Documents;
using Info_Ewidencja.eDek2014;
using Info_Ewidencja.eDeklaracjeClass;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Wysyła deklaracje VAT-26 zestawu do bramki (testowej lub produkcyjnej wg ustawienia TestGate),
    /// podpisane certyfikatem albo niepodpisane z kwotą przychodu; zapisuje deklarację i oznacza
    /// zestaw jako wysłany.
    /// </summary>
    public class SendEdeklaracje : BaseForm
    {
        private Documents.Documents m_docs;
        private Zestaw m_zestaw;
        private RadioButton rbPodpisany;
        private RadioButton rbNiepodpisany;
        private Label lblKwota;
        private TextBox txtKwota;

        public Zestaw Zestaw
        {
            set { m_zestaw = value; }
        }

        public SendEdeklaracje(Documents.Documents docs)
        {
            InitializeComponent();
            m_docs = docs;
        }

        protected override void OkClick()
        {
            base.OkClick();

            bool sign = rbPodpisany.Checked;
            decimal kwota = 0;
            // The amount is parsed with the current culture and only for unsigned sending, so a
            // signed send passes 0.
            if (!sign && !decimal.TryParse(txtKwota.Text.Trim(), out kwota))
            {
                errorProvider.SetError(txtKwota, "Wprowadź kwotę przychodu");
                return;
            }

            try
            {
                bool test = Properties.Settings.Default.TestGate;
                BramkaEdek bramka = new BramkaEdek(test);
                List<Document> lista = m_docs.GetDocuments(DocType.VAT_26_Document);
                string refIds = "";
                foreach (Document doc in lista)
                {
                    // Each document is serialized with the total document count, the amount and
                    // the signing flag.
                    byte[] dok = Adapter.Construct(doc).SerializeDocument((Vat_26_Document)doc, lista.Count, kwota, sign);
                    Deklaracje dek;
                    if (sign)
                    {
                        // The signer works on files: the bytes are written to a temporary file,
                        // signed in place, and the file is removed, and the signed result is then
                        // read back from Base64Signed.
                        string plik = Path.GetTempFileName();
                        File.WriteAllBytes(plik, dok);
                        eSigner signer = new eSigner();
                        signer.Sign(plik, plik);
                        File.Delete(plik);
                        dok = Convert.FromBase64String(signer.Base64Signed);
                        dek = test ? bramka.TestWyslijPodpisany(dok) : bramka.WyslijPodpisany(dok);
                    }
                    else
                        dek = test ? bramka.TestWyslijNiepodpisany(dok) : bramka.WyslijNiepodpisany(dok);

                    dek.DocTitle = doc.GetTitle();
                    dek.Firma = Settings.Settings.DefaultFirma;
                    InstanceDB.DataBaseEPPS.InsertDeklaracja(dek);
                    // The single DbError check below covers both the insert and the set update,
                    // and the set is updated only when the insert succeeded.
                    if (!InstanceDB.DataBaseEPPS.DbError)
                    {
                        // With several documents each pass overwrites the set's declaration, so
                        // the set keeps the last one.
                        m_zestaw.Deklaracja = dek;
                        m_zestaw.Status = StatusZestawu.Wysłany;
                        InstanceDB.DataBaseEPPS.UpdateZestaw(m_zestaw);
                    }
                    if (InstanceDB.DataBaseEPPS.DbError)
                    {
                        CommonDialogs.MessageBoxError(InstanceDB.DataBaseEPPS.ErrorDesc);
                        // Returning here keeps the dialog open, and documents sent in earlier
                        // passes stay sent and stored.
                        return;
                    }
                    refIds += "\n" + dek.DocTitle + ": " + dek.RefId;
                }

                CommonDialogs.MessageBoxInfo("Deklaracja została wysłana.\nNumer referencyjny:" + refIds);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any gateway, signing or serialization exception is shown, and the dialog stays
                // open.
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        private void rbNiepodpisany_CheckedChanged(object sender, EventArgs e)
        {
            // Amount entry is enabled only for unsigned sending, which is the preselected option.
            txtKwota.Enabled = rbNiepodpisany.Checked;
        }

        private void InitializeComponent()
        {
            this.rbPodpisany = new RadioButton();
            this.rbNiepodpisany = new RadioButton();
            this.lblKwota = new Label();
            this.txtKwota = new TextBox();
            this.SuspendLayout();
            // 
            // rbPodpisany
            // 
            this.rbPodpisany.AutoSize = true;
            this.rbPodpisany.Location = new Point(12, 12);
            this.rbPodpisany.Name = "rbPodpisany";
            this.rbPodpisany.Text = "Deklaracja podpisana certyfikatem kwalifikowanym";
            // 
            // rbNiepodpisany
            // 
            this.rbNiepodpisany.AutoSize = true;
            this.rbNiepodpisany.Checked = true;
            this.rbNiepodpisany.Location = new Point(12, 36);
            this.rbNiepodpisany.Name = "rbNiepodpisany";
            this.rbNiepodpisany.Text = "Deklaracja niepodpisana (dane autoryzujące)";
            this.rbNiepodpisany.CheckedChanged += new EventHandler(this.rbNiepodpisany_CheckedChanged);
            // 
            // lblKwota
            // 
            this.lblKwota.AutoSize = true;
            this.lblKwota.Location = new Point(30, 66);
            this.lblKwota.Name = "lblKwota";
            this.lblKwota.Text = "Kwota przychodu:";
            // 
            // txtKwota
            // 
            this.txtKwota.Location = new Point(140, 63);
            this.txtKwota.Name = "txtKwota";
            this.txtKwota.Size = new Size(120, 21);
            this.txtKwota.TabIndex = 0;
            // 
            // SendEdeklaracje
            // 
            this.ClientSize = new Size(380, 140);
            this.Controls.Add(this.rbPodpisany);
            this.Controls.Add(this.rbNiepodpisany);
            this.Controls.Add(this.lblKwota);
            this.Controls.Add(this.txtKwota);
            this.Name = "SendEdeklaracje";
            this.Text = "Wyślij e-Deklarację";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
