/*
 * Edits one company record in a form whose label/text-box rows are built in code. It also has a
 * tax-office picker and a natural-person section; the surname, first name and birth date fields
 * there are enabled only while the checkbox is ticked. For editing, the caller sets Edit to true
 * and calls SetData, which fills the fields and keeps the record ID; for adding, Edit stays false.
 * OK validates, builds a new Firmy from every field, then inserts it or updates it by that ID. The
 * dialog closes with OK only if that call throws nothing; an exception's message is shown and the
 * dialog stays open.
 */
namespace Info_Ewidencja.Dialogs
{
    using Belvator.DataBase;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dodanie (Edit = false) lub edycja (Edit = true, po SetData) firmy. OK dopiero po zapisie.
    /// </summary>
    public class DodajFirmeDialog : BaseForm
    {
        /// <summary>
        /// Set only by SetData and read only on update. If Edit is true without SetData, it stays
        /// 0.
        /// </summary>
        private int id_firmy;
        private TextEdit nazwaEdit;
        private TextEdit nipEdit;
        private TextEdit regonEdit;
        private TextEdit adresEdit;
        private TextEdit wwwEdit;
        private TextEdit emailEdit;
        private TextEdit telefonEdit;
        private TextEdit urzadEdit;
        private SimpleButton urzadButton;
        private CheckEdit osFizEdit;
        private TextEdit nazwiskoEdit;
        private TextEdit imieEdit;
        private DateEdit dataUrEdit;

        public bool Edit { get; set; }

        public DodajFirmeDialog()
        {
            InitializeComponent();
            // Runs after the controls exist, so the person fields start disabled to match the
            // unchecked box.
            UstawOsFiz();
        }

        public void SetData(Firmy firma)
        {
            id_firmy = firma.ID;
            nazwaEdit.Text = firma.Nazwa;
            nipEdit.Text = firma.NIP;
            regonEdit.Text = firma.REGON;
            adresEdit.Text = firma.Adres;
            wwwEdit.Text = firma.Adres_www;
            emailEdit.Text = firma.Email;
            telefonEdit.Text = firma.Telefon;
            urzadEdit.Text = firma.UrzadSkarbowy;
            // Changing Checked raises CheckedChanged, which calls UstawOsFiz, so the enabled state
            // follows the loaded record.
            osFizEdit.Checked = firma.IsOsFiz;
            nazwiskoEdit.Text = firma.Nazwisko;
            imieEdit.Text = firma.Imie;
            // A DateTime.MinValue birth date is not copied, so the date control keeps its empty
            // state instead of showing that value.
            if (firma.DataUrodzenia != DateTime.MinValue)
                dataUrEdit.EditValue = firma.DataUrodzenia;
        }

        /// <summary>
        /// Only toggles Enabled. Text already typed into the person fields is kept and is still
        /// copied into Firmy on OK when the box is unchecked.
        /// </summary>
        private void UstawOsFiz()
        {
            nazwiskoEdit.Enabled = osFizEdit.Checked;
            imieEdit.Enabled = osFizEdit.Checked;
            dataUrEdit.Enabled = osFizEdit.Checked;
        }

        private void osFizEdit_CheckedChanged(object sender, EventArgs e)
        {
            UstawOsFiz();
        }

        /// <summary>
        /// Writes the chosen office name back only when the picker closes with OK. Cancelling
        /// leaves the current text.
        /// </summary>
        private void urzadButton_Click(object sender, EventArgs e)
        {
            UrzedySkarboweDialog dlg = new UrzedySkarboweDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                urzadEdit.Text = dlg.WybranyUrzad;
            }
        }

        /// <summary>
        /// Checks in order: name, NIP, then surname and first name only for a natural person. It
        /// stops at the first failure, so one field is marked at a time. Only emptiness is tested.
        /// </summary>
        private bool ValidateData()
        {
            errorProvider.ClearErrors();
            if (string.IsNullOrEmpty(nazwaEdit.Text))
            {
                errorProvider.SetError(nazwaEdit, "Wprowadź nazwę firmy");
                return false;
            }
            if (string.IsNullOrEmpty(nipEdit.Text))
            {
                errorProvider.SetError(nipEdit, "Wprowadź numer NIP");
                return false;
            }
            if (osFizEdit.Checked && string.IsNullOrEmpty(nazwiskoEdit.Text))
            {
                errorProvider.SetError(nazwiskoEdit, "Wprowadź nazwisko");
                return false;
            }
            if (osFizEdit.Checked && string.IsNullOrEmpty(imieEdit.Text))
            {
                errorProvider.SetError(imieEdit, "Wprowadź imię");
                return false;
            }
            return true;
        }

        protected override void OkClick()
        {
            base.OkClick();
            if (ValidateData())
            {
                try
                {
                    // A new Firmy is built from the form each time; the object given to SetData is
                    // not changed.
                    Firmy firma = new Firmy();
                    firma.Nazwa = nazwaEdit.Text;
                    firma.NIP = nipEdit.Text;
                    firma.REGON = regonEdit.Text;
                    firma.Adres = adresEdit.Text;
                    firma.Adres_www = wwwEdit.Text;
                    firma.Email = emailEdit.Text;
                    firma.Telefon = telefonEdit.Text;
                    firma.UrzadSkarbowy = urzadEdit.Text;
                    firma.IsOsFiz = osFizEdit.Checked;
                    firma.Nazwisko = nazwiskoEdit.Text;
                    firma.Imie = imieEdit.Text;
                    firma.DataUrodzenia = dataUrEdit.DateTime;
                    if (!Edit)
                        InstanceDB.DataBaseEPPS.InsertFirma(firma);
                    else
                    {
                        // The ID is assigned only for an update; an insert leaves it at the Firmy
                        // default.
                        firma.ID = id_firmy;
                        InstanceDB.DataBaseEPPS.UpdateFirma(firma);
                    }
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Places the label 3 pixels lower than its editor so the text lines up with the box, and
        /// makes the editor 260 wide at x=130. For example, y=38 puts the NIP editor at (130,38)
        /// and its label at (12,41).
        /// </summary>
        private TextEdit Pole(string nazwa, string etykieta, int y)
        {
            LabelControl label = new LabelControl();
            label.Location = new Point(12, y + 3);
            label.Text = etykieta;
            TextEdit edit = new TextEdit();
            edit.Location = new Point(130, y);
            edit.Name = nazwa;
            edit.Size = new Size(260, 20);
            Controls.Add(label);
            Controls.Add(edit);
            Controls.SetChildIndex(label, 0);
            Controls.SetChildIndex(edit, 0);
            return edit;
        }

        /// <summary>
        /// Rows are 26 pixels apart. urzadEdit is cut to 226 wide so the 28-wide "..." button at
        /// x=362 ends at 390, the same right edge as the other editors (130+260).
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            nazwaEdit = Pole("nazwaEdit", "Nazwa:", 12);
            nipEdit = Pole("nipEdit", "NIP:", 38);
            regonEdit = Pole("regonEdit", "REGON:", 64);
            adresEdit = Pole("adresEdit", "Adres:", 90);
            wwwEdit = Pole("wwwEdit", "Strona www:", 116);
            emailEdit = Pole("emailEdit", "E-mail:", 142);
            telefonEdit = Pole("telefonEdit", "Telefon:", 168);
            urzadEdit = Pole("urzadEdit", "Urząd skarbowy:", 194);
            urzadEdit.Size = new Size(226, 20);
            urzadButton = new SimpleButton();
            urzadButton.Location = new Point(362, 193);
            urzadButton.Name = "urzadButton";
            urzadButton.Size = new Size(28, 22);
            urzadButton.Text = "...";
            urzadButton.Click += new EventHandler(urzadButton_Click);
            Controls.Add(urzadButton);
            Controls.SetChildIndex(urzadButton, 0);
            osFizEdit = new CheckEdit();
            osFizEdit.Location = new Point(130, 222);
            osFizEdit.Name = "osFizEdit";
            osFizEdit.Properties.Caption = "Osoba fizyczna";
            osFizEdit.Size = new Size(260, 20);
            osFizEdit.CheckedChanged += new EventHandler(osFizEdit_CheckedChanged);
            Controls.Add(osFizEdit);
            Controls.SetChildIndex(osFizEdit, 0);
            nazwiskoEdit = Pole("nazwiskoEdit", "Nazwisko:", 248);
            imieEdit = Pole("imieEdit", "Imię:", 274);
            LabelControl dataLabel = new LabelControl();
            dataLabel.Location = new Point(12, 303);
            dataLabel.Text = "Data urodzenia:";
            dataUrEdit = new DateEdit();
            dataUrEdit.Location = new Point(130, 300);
            dataUrEdit.Name = "dataUrEdit";
            dataUrEdit.Size = new Size(140, 20);
            Controls.Add(dataLabel);
            Controls.Add(dataUrEdit);
            Controls.SetChildIndex(dataLabel, 0);
            Controls.SetChildIndex(dataUrEdit, 0);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(410, 375);
            Name = "DodajFirmeDialog";
            Text = "Dane firmy";
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
