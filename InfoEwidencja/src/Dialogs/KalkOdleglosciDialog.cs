/*
 * Asks a remote HTTP service for the distance between two places typed by the user and, after
 * closing with OK, exposes the result through read-only properties. The query is the configured
 * base URL plus distance?from=…&to=…, with both inputs URL-escaped. The reply is a
 * semicolon-separated line split into place names, postal codes and a whole-number distance. On a
 * WebException that carries a server response, the response body is shown; without one, the
 * exception message is shown; in both cases the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Kalkulator odległości: pyta usługę (adres w ustawieniu Distance_URL) o odległość między dwiema
    /// miejscowościami (nazwa lub kod pocztowy). Błąd usługi, np. nieznana miejscowość, jest pokazywany,
    /// a okno zostaje otwarte.
    /// </summary>
    public class KalkOdleglosciDialog : BaseForm
    {
        private Label label1;
        private Label label2;
        private TextBox txtOd;
        private TextBox txtDo;

        /// <summary>
        /// Set only after a successful query; until then it is 0 and both Miejscowosc properties
        /// are null.
        /// </summary>
        public int Odleglosc { get; private set; }

        public Miejscowosc MiejscowoscOd { get; private set; }

        public Miejscowosc MiejscowoscDo { get; private set; }

        public KalkOdleglosciDialog()
        {
            InitializeComponent();
        }

        protected override void OkClick()
        {
            base.OkClick();
            if (string.IsNullOrEmpty(txtOd.Text))
            {
                errorProvider.SetError(txtOd, "Wpisz miejscowość początkową");
                return;
            }
            if (string.IsNullOrEmpty(txtDo.Text))
            {
                errorProvider.SetError(txtDo, "Wpisz miejscowość docelową");
                return;
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    // DownloadString decodes the reply with this encoding.
                    client.Encoding = Encoding.UTF8;
                    // Expected field order: start name, start postcode, destination name,
                    // destination postcode, distance. For example "X;1;Y;2;15" gives Odleglosc 15.
                    string[] token = client.DownloadString(Properties.Settings.Default.Distance_URL + "distance?from="
                        + Uri.EscapeDataString(txtOd.Text) + "&to=" + Uri.EscapeDataString(txtDo.Text)).Split(';');

                    MiejscowoscOd = new Miejscowosc { PlaceName = token[0], PostCode = token[1] };
                    MiejscowoscDo = new Miejscowosc { PlaceName = token[2], PostCode = token[3] };
                    // Accepts only whole-number text, e.g. "15" gives 15.
                    Odleglosc = Convert.ToInt32(token[4]);
                }
                DialogResult = DialogResult.OK;
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                    return;
                }
                // The server's error body is read as UTF-8 and shown as-is as the message.
                using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                {
                    CommonDialogs.MessageBoxError(reader.ReadToEnd());
                }
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtOd = new TextBox();
            this.txtDo = new TextBox();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Z miejscowości:";
            // 
            // txtOd
            // 
            this.txtOd.Location = new Point(130, 15);
            this.txtOd.Name = "txtOd";
            this.txtOd.Size = new Size(230, 21);
            this.txtOd.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Text = "Do miejscowości:";
            // 
            // txtDo
            // 
            this.txtDo.Location = new Point(130, 45);
            this.txtDo.Name = "txtDo";
            this.txtDo.Size = new Size(230, 21);
            this.txtDo.TabIndex = 1;
            // 
            // KalkOdleglosciDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(390, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDo);
            this.Name = "KalkOdleglosciDialog";
            this.Text = "Kalkulator odległości";
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
