/*
 * Collects a person's data in a dialog, checks it, and either inserts a new record or updates an
 * existing one. SetData fills the editors and remembers the record's ID. The Edit flag then
 * decides whether the OK handler inserts or updates. Validation runs first and stops at the first
 * failing field. The dialog closes with OK only after the database call succeeds.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Info_Ewidencja.Dialogs
{
    public partial class DodajPracownikaDialog : BaseForm
    {
        public DodajPracownikaDialog()
        {
            InitializeComponent();

            // Shows the default firm by name. The saved record takes its firm from the same
            // setting, not from this box.
            firmaEdit.Text = Settings.Settings.DefaultFirma.Nazwa;
        }

        /// <summary>
        /// Holds the ID set by SetData. With Edit true and no SetData call, it stays 0 for the
        /// update.
        /// </summary>
        private int id_pracownika;
        public bool Edit { get; set; }
        private bool ValidateData()
        {
            // Clears the old marks so that only the field that fails now is flagged.
            errorProvider.ClearErrors();
            if (String.IsNullOrEmpty(nazwiskoEdit.Text))
            {
                errorProvider.SetError(nazwiskoEdit, "Wprowadź nazwisko");
                return false;
            }
            if (String.IsNullOrEmpty(imie1Edit.Text))
            {
                errorProvider.SetError(imie1Edit, "Wprowadź imię");
                return false;
            }
            // Name fields need only be non-empty, but PESEL has to pass check_pesel. A blank PESEL
            // is passed to it too.
            if (!Obl.check_pesel(peselEdit.Text))
            {
                errorProvider.SetError(peselEdit, "Błędny numer PESEL");
                return false;
            }
            return true;
        }

        override protected void OkClick()
        {
            base.OkClick();
            if (ValidateData())
            {
                try
                {
                    Belvator.DataBase.Osoby prac = new Belvator.DataBase.Osoby();
                    prac.Nazwisko = nazwiskoEdit.Text;
                    prac.Imie1 = imie1Edit.Text;
                    prac.Imie2 = imie2Edit.Text;
                    prac.PESEL = peselEdit.Text;
                    prac.NIP = nipEdit.Text;
                    prac.Firma = Settings.Settings.DefaultFirma;
                    prac.Adres = adresEdit.Text;
                    // Index 0 is the first combo item, "Pracownik/Wlaściciel firmy". Every other
                    // index is saved as Inna.
                    if (typEdit.SelectedIndex == 0)
                        prac.TypOsoby = Belvator.DataBase.TypOsoby.Pracownik;
                    else
                        prac.TypOsoby = Belvator.DataBase.TypOsoby.Inna;

                    if (!Edit)
                        Belvator.DataBase.InstanceDB.DataBaseEPPS.InsertPracownik(prac);
                    else
                    {
                        prac.ID = id_pracownika;
                        Belvator.DataBase.InstanceDB.DataBaseEPPS.UpdatePracownicy(prac);
                    }
                    // DialogResult is set only after the insert or update returns, so a failure
                    // leaves the dialog open with an error message.
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
        }

        public void SetData(Belvator.DataBase.Osoby prac)
        {
            id_pracownika = prac.ID;
            nazwiskoEdit.Text = prac.Nazwisko;
            imie1Edit.Text = prac.Imie1;
            imie2Edit.Text = prac.Imie2;
            peselEdit.Text = prac.PESEL;
            nipEdit.Text = prac.NIP;
            // Only a Pracownik record shows its own firm's name. For other types the box is
            // disabled and keeps whatever text it had.
            if (prac.TypOsoby == Belvator.DataBase.TypOsoby.Pracownik)
            {
                typEdit.SelectedIndex = 0;
                firmaEdit.Text = prac.Firma.Nazwa;
                firmaEdit.Update();
            }
            else
            {
                typEdit.SelectedIndex = 1;
                firmaEdit.Enabled = false;
            }
            adresEdit.Text = prac.Adres;
        }
        private void typEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the second item empties and locks the firm box. Choosing any other item
            // unlocks it but does not restore the name.
            if (typEdit.SelectedIndex == 1)
            {
                firmaEdit.EditValue = null;
                firmaEdit.Enabled = false;
            }
            else firmaEdit.Enabled = true;
        }
    }
}
