/*
 * Edits one trip record: company, vehicle, driver, odometer readings and distance, plus a detail
 * panel that depends on the chosen person. The detail panel shows one of two groups.
 * selected_group records which one is shown (0 or 1), and ValidateData and OkClick read dates and
 * purpose from that group. The readings and the distance are kept consistent by hand: typing a
 * reading recomputes the distance, and the distance calculator recomputes the end reading. OkClick
 * inserts a new record or, when Edit is true, updates the record whose ID SetData stored. The
 * dialog closes with OK only when the database reports no error.
 */
using System;
using System.Windows.Forms;
using Belvator.DataBase;
using Info_Ewidencja.Components;
using Info_Ewidencja.Settings;
using DevExpress.XtraEditors;
using DevExpress;

namespace Info_Ewidencja.Dialogs
{
    public partial class WyjazdyDialog : BaseForm
    {
        /// <summary>
        /// Record ID used by the update path. Only SetData assigns it, so an Edit dialog needs
        /// SetData called before OK is pressed.
        /// </summary>
        private int id_wyjazd;

        WyjazdGroupPracownik pracownik_group;
        WyjazdGroupOsoba osoba_group;
        /// <summary>
        /// 0 while pracownik_group is shown, 1 while osoba_group is shown. It must match the group
        /// placed in dane_group, because validation and saving read from the group this value
        /// names.
        /// </summary>
        private int selected_group;


        #region --- prop
        /// <summary>
        /// Chooses between InsertWyjazd and UpdateWyjazdy on save. While it is false, choosing a
        /// vehicle also fills in its last odometer reading.
        /// </summary>
        public bool Edit
        {
            get;
            set;
        }
        public decimal Cena
        {
            get;
            set;
        }
        /// <summary>
        /// An empty field reads as 0. Any other text goes through Convert.ToInt32 unchanged,
        /// without the space stripping OdczytajLiczbe applies.
        /// </summary>
        public int Kilometry
        {
            get
            {
                if (string.IsNullOrEmpty(Convert.ToString(kilometryEdit.EditValue)))
                {
                    return 0;
                }
                return Convert.ToInt32(kilometryEdit.EditValue);
            }
            set
            {
                kilometryEdit.EditValue = value.ToString();
            }
        }
        #endregion
        public WyjazdyDialog()
        {
            InitializeComponent();
            firmyEdit.Text = Settings.Settings.DefaultFirma.Nazwa;

            pracownik_group = new WyjazdGroupPracownik();
            osoba_group = new WyjazdGroupOsoba();

            // Both groups share the same spot inside dane_group; only one of them is a child at
            // any time.
            pracownik_group.Location = new System.Drawing.Point(2, 23);
            osoba_group.Location = new System.Drawing.Point(2, 23);

            // selected_group starts at 0, which matches this initial choice of the employee group.
            dane_group.Controls.Add(pracownik_group);

            //załaduj dane
            pojazdyEdit.Properties.DataSource = Belvator.DataBase.InstanceDB.DataBaseEPPS.GetPojazdyByStan(Settings.Settings.DefaultFirma, false);
            // The driver list shows NazwiskoImie and stores the ID, so SetData can select a person
            // by ID.
            pracownikEdit.Properties.DataSource = InstanceDB.DataBaseEPPS.GetPracownicyByFirma(Settings.Settings.DefaultFirma);
            
        }

        #region --- pkie

        /// <summary>
        /// Checks fields in a fixed order and stops at the first failure, marking only that field
        /// in errorProvider. Required fields come first, then the distance, which must be positive
        /// and equal to the end reading minus the start reading. The visible detail group is
        /// checked last.
        /// </summary>
        private bool ValidateData()
        {
            errorProvider.ClearErrors();
           
            if (firmyEdit.EditValue == null)
            {
                errorProvider.SetError(firmyEdit, "Wybierz firmę");
                return false;
            }
            if (pojazdyEdit.EditValue == null)
            {
                errorProvider.SetError(pojazdyEdit, "Wybierz pojazd");
                return false;
            }
            if (pracownikEdit.EditValue == null)
            {
                errorProvider.SetError(pracownikEdit, "Wybierz pracownika");
                return false;
            }
            if (string.IsNullOrEmpty(poczStanEdit.Text))
            {
                errorProvider.SetError(poczStanEdit, "Wprowadź początkowy stan licznika");
                return false;
            }
            if (string.IsNullOrEmpty(koncStanEdit.Text))
            {
                errorProvider.SetError(koncStanEdit, "Wprowadź końcowy stan licznika");
                return false;
            }
            if (string.IsNullOrEmpty(kilometryEdit.Text))
            {
                errorProvider.SetError(kilometryEdit, "Wprowadź liczbę kilometrów");
                return false;
            }
            // Each value is parsed again with spaces stripped, because the Text checks above only
            // prove the fields are not empty.
            int km, pocz_stan, konc_stan;
            if (!OdczytajLiczbe(kilometryEdit, out km) || km <= 0)
            {
                errorProvider.SetError(kilometryEdit, "Liczba kilomentów musi być większa od 0");
                return false;
            }
            // A reading that is not a number, such as a lone minus sign, counts as not entered.
            if (!OdczytajLiczbe(poczStanEdit, out pocz_stan))
            {
                errorProvider.SetError(poczStanEdit, "Wprowadź początkowy stan licznika");
                return false;
            }
            if (!OdczytajLiczbe(koncStanEdit, out konc_stan))
            {
                errorProvider.SetError(koncStanEdit, "Wprowadź końcowy stan licznika");
                return false;
            }

            // Example: start 12 500 and end 12 740 need exactly 240; 250 fails here.
            if (km != konc_stan - pocz_stan)
            {
                errorProvider.SetError(kilometryEdit, "Liczba kilomentów nie zgadza się z różnicą pomiędzy stanami licznika");
                return false;
            }
            if (selected_group == 0)
            {
                if (!pracownik_group.ValidateData())
                {
                    return false;
                }
            }else
            {
                if (!osoba_group.ValidateData())
                {
                    return false;
                }
            }

            return true;
        }

        private void ObliczCene()
        {

        }
        private void kilometryEdit_EditValueChanged(object sender, EventArgs e)
        {
            ObliczCene();
        }

        private void dwie_stronyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ObliczCene();
        }

        private void stawkaEdit_EditValueChanged(object sender, EventArgs e)
        {
            ObliczCene();
        }

        protected override void OkClick()
        {
            // The base handler runs before validation. A failed validation leaves the dialog open
            // with the error marked.
            base.OkClick();
            if (ValidateData())
            {
                try
                {
                    Wyjazdy wyjazd = new Wyjazdy();
                    wyjazd.Firma = Settings.Settings.DefaultFirma;

                    //podstawowe
                    wyjazd.Pojazd = pojazdyEdit.GetSelectedDataRow() as Pojazdy;
                    // Both lookups take the selected data row. A row of another type gives null
                    // rather than an exception.
                    wyjazd.Pracownik = pracownikEdit.GetSelectedDataRow() as Osoby;

                    // Only the employee group provides a route description, so OpisTrasy is left
                    // unset for the other group.
                    if (selected_group == 0)
                    {
                        //daty
                        wyjazd.DataWyjazdu = pracownik_group.DataWyjazdu;
                        wyjazd.DataPowrotu = pracownik_group.DataPowrotu;
                        //podaj cel
                        wyjazd.Cel = pracownik_group.CelWyjazdu;
                        //podaj trase
                        wyjazd.OpisTrasy = pracownik_group.OpisTrasy;
                    }else
                    {
                        //daty
                        wyjazd.DataWyjazdu = osoba_group.DataWyjazdu;
                        wyjazd.DataPowrotu = osoba_group.DataPowrotu;
                        //podaj cel
                        wyjazd.Cel = osoba_group.CelUdostepnienia;
                    }

                    //podaj przebieg licznika
                    wyjazd.StartKod =  poczStanEdit.Text;
                    // The readings are stored as the text shown. The distance below has its spaces
                    // removed before it is parsed.
                    wyjazd.StopKod = koncStanEdit.Text;

                    //kontrola
                    wyjazd.IsBlock = false;

                    //podaj cene
                    wyjazd.Cena = Cena;
                    //podaj odleglosc wyliczona
                    wyjazd.Odleglosc = Convert.ToInt32(kilometryEdit.Text.Replace(" ",""));

                    //czy wybrano dwie strony
                    wyjazd.ObieStrony = false;

                    if (!this.Edit)
                    {
                        InstanceDB.DataBaseEPPS.InsertWyjazd(wyjazd);
                    }
                    else
                    {
                        wyjazd.ID = id_wyjazd;
                        InstanceDB.DataBaseEPPS.UpdateWyjazdy(wyjazd);
                    }
                    // DbError is read after either call. On error the message is shown and
                    // DialogResult stays unset, so the user can retry.
                    if (!InstanceDB.DataBaseEPPS.DbError)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        CommonDialogs.MessageBoxError(InstanceDB.DataBaseEPPS.ErrorDesc);
                    }


                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
        }

        /// <summary>
        /// After OK in the calculator, the distance is written and the end reading is recomputed
        /// from the start reading. For the employee group the route is also replaced with the
        /// calculator's from and to places.
        /// </summary>
        private void kalk_odlegloscButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            KalkOdleglosciDialog kalk_dial = new KalkOdleglosciDialog();
            if (kalk_dial.ShowDialog() == DialogResult.OK)
            {
                kilometryEdit.Text = kalk_dial.Odleglosc.ToString();
                PoliczStanKoncowyLicznika();
                if (selected_group == 0)
                {
                    pracownik_group.OpisTrasy = "Z: " + kalk_dial.MiejscowoscOd.PlaceName + ", " + kalk_dial.MiejscowoscOd.PostCode + ", \n";
                    pracownik_group.OpisTrasy += "Do: " + kalk_dial.MiejscowoscDo.PlaceName + ", " + kalk_dial.MiejscowoscDo.PostCode;
                }
            }
            // Disposed in both cases, because ShowDialog does not dispose a modal form itself.
            kalk_dial.Dispose();

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region --- public method
        /// <summary>
        /// Fills the dialog from a stored record. Setting the vehicle and person EditValue raises
        /// their change handlers. The readings are assigned after the vehicle, so any last reading
        /// loaded by the vehicle handler is overwritten. Any exception, such as a record without a
        /// vehicle, is shown as a message instead of being thrown.
        /// </summary>
        public void SetData(Wyjazdy wyjazd)
        {
            try
            {
                this.id_wyjazd = wyjazd.ID;
                firmyEdit.Text = wyjazd.Firma.Nazwa;
                pojazdyEdit.EditValue = wyjazd.Pojazd.ID;
                pracownikEdit.EditValue = wyjazd.Pracownik.ID;

                // Dates equal to DateTime.MinValue are treated as unset, so the group keeps the
                // value it already holds.
                if (wyjazd.Pracownik.TypOsoby == TypOsoby.Pracownik)
                {
                    //daty
                    if (wyjazd.DataWyjazdu != DateTime.MinValue)
                    {
                        pracownik_group.DataWyjazdu = wyjazd.DataWyjazdu;
                    }
                    if (wyjazd.DataPowrotu != DateTime.MinValue)
                    {
                        pracownik_group.DataPowrotu = wyjazd.DataPowrotu;
                    }
                    //podaj cel
                    pracownik_group.CelWyjazdu = wyjazd.Cel;
                    //podaj trase
                    pracownik_group.OpisTrasy = wyjazd.OpisTrasy;
                }
                else
                {
                    dane_group.Controls.Clear();
                    dane_group.Controls.Add(osoba_group);
                    selected_group = 1;

                    //daty
                    if (wyjazd.DataWyjazdu != DateTime.MinValue)
                    {
                        osoba_group.DataWyjazdu = wyjazd.DataWyjazdu;
                    }
                    if (wyjazd.DataPowrotu != DateTime.MinValue)
                    {
                        osoba_group.DataPowrotu = wyjazd.DataPowrotu;
                    }
                    //podaj cel
                    osoba_group.CelUdostepnienia = wyjazd.Cel;
                }
                poczStanEdit.Text = wyjazd.StartKod;
                koncStanEdit.Text = wyjazd.StopKod;
                if (wyjazd.ObieStrony)
                {
                    // Integer division: a stored 481 shows as 240.
                    kilometryEdit.Text = (wyjazd.Odleglosc / 2).ToString();
                }else
	            {
                    kilometryEdit.Text = wyjazd.Odleglosc.ToString();
	            }

                //Ładuj dane wyjazdu
                UstawDaneWyjazdu(wyjazd.Pracownik);
                //read only block
                if (wyjazd.IsBlock)
                {
                    // Locking is applied last, after every field has been filled.
                    ReadOlnyBlock();
                }

            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
            
        }

        #endregion

        /// <summary>
        /// Picking a person swaps the detail group to match the person's type. Values typed into
        /// the hidden group stay in its controls, because the group object is kept and reused.
        /// </summary>
        private void pracownikEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (this.pracownikEdit.EditValue != null)
            {
                //pobierz wybraną osobę
                Osoby osoba = pracownikEdit.GetSelectedDataRow() as Osoby;
                if (osoba == null)
                {
                    return;
                }
                //ładuj dane wyjazdu
                UstawDaneWyjazdu(osoba);
            }

        }
        /// <summary>
        /// Clears and refills dane_group and sets selected_group in one place, so the visible group
        /// and the index cannot drift apart.
        /// </summary>
        private void UstawDaneWyjazdu(Osoby osoba)
        {
            dane_group.Controls.Clear();
            if (osoba.TypOsoby == TypOsoby.Pracownik)
            {
                dane_group.Controls.Add(pracownik_group);
                selected_group = 0;
            }
            else
            {
                dane_group.Controls.Add(osoba_group);
                selected_group = 1;
            }
        }

        #region --- read only block
        /// <summary>
        /// Both detail groups are blocked, not only the visible one. The odometer reading fields
        /// are not changed here.
        /// </summary>
        private void ReadOlnyBlock()
        {
            pojazdyEdit.Properties.ReadOnly = true;
            pracownikEdit.Properties.ReadOnly = true;
            kilometryEdit.Properties.ReadOnly = true;
            kalk_odlegloscButton.Enabled = false;

            pracownik_group.BlockControls();
            osoba_group.BlockControls();
        }
        #endregion
        /// <summary>
        /// A reading or distance as shown: spaces are stripped, because the numeric mask may show
        /// digit-group separators in the text. Text that is not a number gives false.
        /// </summary>
        private static bool OdczytajLiczbe(Control pole, out int wartosc)
        {
            return int.TryParse(pole.Text.Replace(" ",""), out wartosc);
        }

        /// <summary>
        /// End reading is start plus distance, e.g. 12 500 plus 240 gives 12 740. Nothing is done
        /// while either field is empty or not a number.
        /// </summary>
        public void PoliczStanKoncowyLicznika()
        {
            if (!string.IsNullOrEmpty(poczStanEdit.Text) && !string.IsNullOrEmpty(kilometryEdit.Text))
            {
                int pocz_stan, kilometry;
                if (!OdczytajLiczbe(poczStanEdit, out pocz_stan) || !OdczytajLiczbe(kilometryEdit, out kilometry))
                    return;
                // Setting Text from code raises no KeyUp, so this does not feed back into the
                // distance calculation of poczStanEdit_KeyUp.
                koncStanEdit.Text = (pocz_stan + kilometry).ToString();
            }
        }

        #region --- stan licznika
        /// <summary>
        /// Reading the last recorded value only for new trips keeps the stored start reading when
        /// an existing record is being edited.
        /// </summary>
        private void pojazdyEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (this.pojazdyEdit.EditValue != null)
            {
                //pobierz zaznaczony pojazd
                Pojazdy pojazd = pojazdyEdit.GetSelectedDataRow() as Pojazdy;
                if (pojazd == null)
                {
                    return;
                }
                //pobierz ostatni stan licznika
                if (!this.Edit)
                {
                    poczStanEdit.Text = InstanceDB.DataBaseEPPS.GetOstatniStanLicznika(pojazd).ToString();
                }
            }
        }
        #endregion

        /// <summary>
        /// Wired to the KeyUp event of both reading fields. Example: start 12 500 and end 12 740
        /// give 240. An end below the start gives a negative distance, which ValidateData later
        /// rejects.
        /// </summary>
        private void poczStanEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(poczStanEdit.Text) && !string.IsNullOrEmpty(koncStanEdit.Text))
            {
                // Text that is not yet a number, such as a lone minus sign, leaves the distance as it is.
                int pocz_stan, stop_stan;
                if (!OdczytajLiczbe(poczStanEdit, out pocz_stan) || !OdczytajLiczbe(koncStanEdit, out stop_stan))
                    return;
                int km = stop_stan - pocz_stan;
                kilometryEdit.Text = km.ToString();
            }
        }
    }
}
