/*
 * Shows the current user's personal certificate store as a three-column list of certificates that
 * hold a private key, with each row's Tag set to the certificate's thumbprint. The constructor
 * builds the layout and fills the list once. SHA1 then reads the Tag of the selected row, so the
 * caller should read it only after an OK result.
 */
using System;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace eDeklaracje.Forms
{
    /// <summary>
    /// Lists the current user's certificates that have a private key; SHA1 is the chosen one's thumbprint.
    /// </summary>
    public class CertyfikatyDialog : Form
    {
        private ListView m_lista;
        private Button m_ok;
        private Button m_anuluj;

        public string SHA1
        {
            get
            {
                // With no row selected, for example after Anuluj, the result is an empty string
                // rather than null.
                return m_lista.SelectedItems.Count > 0 ? (string)m_lista.SelectedItems[0].Tag : String.Empty;
            }
        }

        public CertyfikatyDialog()
        {
            Text = "Wybierz certyfikat do podpisu";
            Size = new Size(560, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            m_lista = new ListView();
            m_lista.View = View.Details;
            m_lista.FullRowSelect = true;
            m_lista.MultiSelect = false;
            m_lista.HideSelection = false;
            m_lista.SetBounds(8, 8, 528, 232);
            m_lista.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_lista.Columns.Add("Wystawiony dla", 200);
            m_lista.Columns.Add("Wystawiony przez", 200);
            m_lista.Columns.Add("Ważny do", 110);
            // Podpisz is enabled only while a row is selected. Clicking it therefore always leaves
            // a thumbprint for SHA1 to read.
            m_lista.SelectedIndexChanged += delegate { m_ok.Enabled = m_lista.SelectedItems.Count > 0; };
            // A double-click on a row gives the same OK result as Podpisz. A double-click that
            // leaves nothing selected is ignored.
            m_lista.DoubleClick += delegate { if (m_lista.SelectedItems.Count > 0) { DialogResult = DialogResult.OK; } };

            m_ok = new Button();
            m_ok.Text = "Podpisz";
            m_ok.Enabled = false;
            m_ok.DialogResult = DialogResult.OK;
            m_ok.SetBounds(380, 248, 75, 25);
            m_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            m_anuluj = new Button();
            m_anuluj.Text = "Anuluj";
            m_anuluj.DialogResult = DialogResult.Cancel;
            m_anuluj.SetBounds(461, 248, 75, 25);
            m_anuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            Controls.Add(m_lista);
            Controls.Add(m_ok);
            Controls.Add(m_anuluj);
            AcceptButton = m_ok;
            CancelButton = m_anuluj;

            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 cert in store.Certificates)
            {
                if (!cert.HasPrivateKey) continue;
                // The flag of GetNameInfo picks the subject (false) or the issuer (true). The
                // expiry is shown as two-digit day and month and a four-digit year.
                ListViewItem item = new ListViewItem(new string[] { cert.GetNameInfo(X509NameType.SimpleName, false), cert.GetNameInfo(X509NameType.SimpleName, true), cert.NotAfter.ToString("dd-MM-yyyy") });
                item.Tag = cert.Thumbprint;
                m_lista.Items.Add(item);
            }
            store.Close();
        }
    }
}
