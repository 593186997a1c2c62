/*
 * Offers a printer choice, a page selection and a choice of what to print for a PrintDocument set
 * by the caller. Load fills the printer list and bounds both page spinners from the settings' page
 * limits. Drukuj copies the printer name and range into the document's PrinterSettings, and stores
 * the parity flags, the element choice and the start page index in public fields. Anuluj closes
 * with Cancel without touching the settings.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Wybór drukarki, stron (wszystkie, zakres, parzyste, nieparzyste) i elementów wydruku
    /// (elementy: 1 tylko tło, 2 tylko pola, 0 tło i pola).
    /// </summary>
    public class MyPrintDialog : Form
    {
        /// <summary>
        /// Set on OK to FromPage minus one; for example, a range starting at page 3 gives 2.
        /// </summary>
        public int m_currentPageIndex = 0;
        public int elementy = 0;
        public bool tylkoParzyste = false;
        public bool tylkoNieparzyste = false;

        private PrintDocument m_document;

        private ComboBox cmbDrukarka;
        private RadioButton rbWszystkie, rbZakres, rbParzyste, rbNieparzyste;
        private RadioButton rbTloPola, rbTlo, rbPola;
        private NumericUpDown numOd, numDo;
        private Button btnOk, btnAnuluj;

        /// <summary>
        /// Must be set before the form loads, because Load and OK reach PrinterSettings through it
        /// and would hit a null reference without it.
        /// </summary>
        public PrintDocument Document
        {
            get { return m_document; }
            set { m_document = value; }
        }

        public PrinterSettings PrinterSettings
        {
            get { return m_document.PrinterSettings; }
        }

        public bool TylkoParzyste
        {
            get { return tylkoParzyste; }
        }

        public bool TylkoNieparzyste
        {
            get { return tylkoNieparzyste; }
        }

        public MyPrintDialog()
        {
            InitializeComponent();
        }

        private void MyPrintDialog_Load(object sender, EventArgs e)
        {
            foreach (string name in PrinterSettings.InstalledPrinters)
                cmbDrukarka.Items.Add(name);
            cmbDrukarka.Text = PrinterSettings.PrinterName;

            // Both spinners share the same bounds. Maximum is raised to at least Minimum so the
            // range stays valid; for example, MinimumPage 1 with MaximumPage 0 gives bounds 1..1.
            numOd.Minimum = numDo.Minimum = PrinterSettings.MinimumPage;
            numOd.Maximum = numDo.Maximum = Math.Max(PrinterSettings.MinimumPage, PrinterSettings.MaximumPage);
            numOd.Value = PrinterSettings.MinimumPage;
            // The default range spans every allowed page.
            numDo.Value = numDo.Maximum;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty selection keeps the printer already in the settings.
            if (!string.IsNullOrEmpty(cmbDrukarka.Text))
                PrinterSettings.PrinterName = cmbDrukarka.Text;

            // Only the "Od" option gives a page range. The four page options share one group box,
            // so "Tylko parzyste" and "Tylko nieparzyste" exclude it and print over all pages with
            // a parity flag instead.
            if (rbZakres.Checked)
            {
                PrinterSettings.PrintRange = PrintRange.SomePages;
                PrinterSettings.FromPage = (int)numOd.Value;
                // If "do" is below "od", the range shrinks to the start page: od 5 with do 3 gives
                // FromPage 5 and ToPage 5.
                PrinterSettings.ToPage = (int)Math.Max(numOd.Value, numDo.Value);
            }
            else
            {
                PrinterSettings.PrintRange = PrintRange.AllPages;
                PrinterSettings.FromPage = PrinterSettings.MinimumPage;
                PrinterSettings.ToPage = PrinterSettings.MaximumPage;
            }
            m_currentPageIndex = PrinterSettings.FromPage - 1;
            tylkoParzyste = rbParzyste.Checked;
            tylkoNieparzyste = rbNieparzyste.Checked;
            // "Tło i pola" matches neither test and falls through to 0.
            elementy = rbTlo.Checked ? 1 : (rbPola.Checked ? 2 : 0);

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Places the button at x=10 in the given parent. Buttons sharing a parent exclude each
        /// other, and the one created with check true is the group's default.
        /// </summary>
        private RadioButton Radio(Control parent, string text, int y, bool check)
        {
            RadioButton rb = new RadioButton();
            rb.Text = text;
            rb.Location = new Point(10, y);
            rb.AutoSize = true;
            rb.Checked = check;
            parent.Controls.Add(rb);
            return rb;
        }

        /// <summary>
        /// Load is hooked here, so printers and page limits are read only when the form is about to
        /// be shown, by which time the caller must have set Document.
        /// </summary>
        private void InitializeComponent()
        {
            Label label1 = new Label();
            GroupBox grpStrony = new GroupBox();
            GroupBox grpElementy = new GroupBox();
            this.cmbDrukarka = new ComboBox();
            this.numOd = new NumericUpDown();
            this.numDo = new NumericUpDown();
            this.btnOk = new Button();
            this.btnAnuluj = new Button();
            this.SuspendLayout();

            label1.Text = "Drukarka:";
            label1.Location = new Point(12, 15);
            label1.AutoSize = true;
            this.cmbDrukarka.Location = new Point(80, 12);
            this.cmbDrukarka.Size = new Size(280, 21);
            this.cmbDrukarka.DropDownStyle = ComboBoxStyle.DropDownList;

            grpStrony.Text = "Strony";
            grpStrony.Location = new Point(12, 45);
            grpStrony.Size = new Size(200, 130);
            this.rbWszystkie = Radio(grpStrony, "Wszystkie", 20, true);
            this.rbZakres = Radio(grpStrony, "Od", 45, false);
            this.numOd.Location = new Point(60, 43);
            this.numOd.Size = new Size(45, 21);
            this.numDo.Location = new Point(130, 43);
            this.numDo.Size = new Size(45, 21);
            grpStrony.Controls.Add(this.numOd);
            grpStrony.Controls.Add(this.numDo);
            this.numOd.BringToFront();
            Label label2 = new Label();
            label2.Text = "do";
            label2.Location = new Point(111, 46);
            label2.Size = new Size(18, 15);
            grpStrony.Controls.Add(label2);
            this.rbParzyste = Radio(grpStrony, "Tylko parzyste", 72, false);
            this.rbNieparzyste = Radio(grpStrony, "Tylko nieparzyste", 97, false);

            grpElementy.Text = "Drukuj";
            grpElementy.Location = new Point(220, 45);
            grpElementy.Size = new Size(140, 130);
            this.rbTloPola = Radio(grpElementy, "Tło i pola", 20, true);
            this.rbTlo = Radio(grpElementy, "Tylko tło", 45, false);
            this.rbPola = Radio(grpElementy, "Tylko pola", 70, false);

            this.btnOk.Text = "Drukuj";
            this.btnOk.Location = new Point(200, 185);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Location = new Point(285, 185);
            this.btnAnuluj.DialogResult = DialogResult.Cancel;

            this.ClientSize = new Size(372, 220);
            this.Controls.Add(label1);
            this.Controls.Add(this.cmbDrukarka);
            this.Controls.Add(grpStrony);
            this.Controls.Add(grpElementy);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnuluj);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnAnuluj;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "MyPrintDialog";
            this.Text = "Drukowanie ";
            this.Load += new EventHandler(this.MyPrintDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
