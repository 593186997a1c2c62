/*
 * Runs the program's module forms and dialogs against a new database, drives them through the
 * Dialogi and Okna helpers, and checks the results through InstanceDB.DataBaseEPPS. The
 * constructor adds one employee, one vehicle and one trip to the default firm that
 * Dialogi.NowaBaza creates. So each module grid starts with one row: the counts of 2 after an add
 * and 1 after a delete rest on that. Message boxes raised during a step are answered by an Okna
 * created around that step. Dialogs a module opens are handled through WyjazdyTests.ZOknami
 * callbacks.
 */
using System;
using System.Windows.Forms;
using Belvator.DataBase;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Modules;
using Xunit;

namespace Tests
{
    // The program keeps its database and login in statics (InstanceDB, Settings): one collection, run in turn.
    public class ModulyTests
    {
        /// <summary>
        /// The constructor's vehicle; its Firma is the default firm, which later tests use to look
        /// up that firm's employees and vehicles.
        /// </summary>
        readonly Pojazdy pojazd;

        // A vehicle started at 900 km that drove 150 km in January 2024.
        public ModulyTests()
        {
            // Must run first: it creates the database and sets Settings.DefaultFirma, which the
            // next line reads.
            Dialogi.NowaBaza();
            Firmy firma = Info_Ewidencja.Settings.Settings.DefaultFirma;
            Osoby osoba = new Osoby { Nazwisko = "Kowalski", Imie1 = "Jan", Firma = firma };
            // This employee is the one starting row of the employee grid, and the one row left
            // after the module test deletes its addition.
            InstanceDB.DataBaseEPPS.InsertPracownik(osoba);
            // Takes the first engine type in the database; the vehicle test later picks the
            // second, so that the stored type can be told apart.
            pojazd = new Pojazdy { Marka = "Fiat", Model = "Panda", NrRejestracyjny = "WA 12345", RokProdukcji = 2020, DataNabycia = new DateTime(2023, 12, 1),
                Firma = firma, TypSilnika = InstanceDB.DataBaseEPPS.GetTypySilnikow()[0], StanLicznikaStart = 900 };
            InstanceDB.DataBaseEPPS.InsertPojazd(pojazd);
            // The trip goes from 900 to 1050, the 900 start plus the 150 km, so 1050 is the
            // reading that agrees with the trip; the retirement test compares against it.
            InstanceDB.DataBaseEPPS.InsertWyjazd(new Wyjazdy { Pojazd = pojazd, Pracownik = osoba, Firma = firma,
                DataWyjazdu = new DateTime(2024, 1, 20), StartKod = "900", StopKod = "1050", Odleglosc = 150 });
        }

        [Fact]
        public void Pracownik_ZBlednymPeselemOdrzucony()
        {
            // Edit = false puts the dialog in add mode, so OK inserts a new person instead of
            // updating one.
            DodajPracownikaDialog dialog = new DodajPracownikaDialog { Edit = false };
            Dialogi.Pole<TextEdit>(dialog, "nazwiskoEdit").Text = "Nowak";
            Dialogi.Pole<TextEdit>(dialog, "imie1Edit").Text = "Anna";
            // The two PESEL values differ only in their last digit and the names are already
            // filled, so this refusal rests on that digit alone.
            Dialogi.Pole<TextEdit>(dialog, "peselEdit").Text = "44051401358";
            Dialogi.Ok(dialog);
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);

            // The same dialog instance is used again, which shows that a refused OkClick leaves it
            // open and still editable.
            Dialogi.Pole<TextEdit>(dialog, "peselEdit").Text = "44051401359";
            Dialogi.Ok(dialog);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // The new person is found among the default firm's employees, so the dialog files new
            // employees under that firm.
            Osoby nowa = InstanceDB.DataBaseEPPS.GetPracownicyByFirma(Info_Ewidencja.Settings.Settings.DefaultFirma).Find(o => o.Nazwisko == "Nowak");
            Assert.Equal("44051401359", nowa.PESEL);
            Assert.Equal(TypOsoby.Pracownik, nowa.TypOsoby);
        }

        /// <summary>
        /// Fills the meter-reading dialog for the vehicle with the first month in the list, the
        /// year 2024 and the given reading, then presses OK; callers read the outcome from the
        /// returned dialog's DialogResult.
        /// </summary>
        static StanLicznikaDialog Stan(Pojazdy pojazd, int stan)
        {
            StanLicznikaDialog dialog = new StanLicznikaDialog(pojazd);
            Dialogi.Pole<ComboBoxEdit>(dialog, "miesiacEdit").SelectedIndex = 0;
            Dialogi.Pole<ComboBoxEdit>(dialog, "rokEdit").EditValue = "2024";
            Dialogi.Pole<TextEdit>(dialog, "stan_liczEdit").Text = stan.ToString();
            Dialogi.Ok(dialog);
            return dialog;
        }

        [Fact]
        public void StanLicznika_DrugiZaTenSamMiesiacOdrzucony()
        {
            using (Okna okna = new Okna())
            {
                // The first reading for the period is accepted; the second one for the same month
                // and year is refused even though its value is different.
                Assert.Equal(DialogResult.OK, Stan(pojazd, 1050).DialogResult);
                Assert.NotEqual(DialogResult.OK, Stan(pojazd, 1060).DialogResult);
                Assert.Equal(new[] { "Istnieje już stan licznika za podany okres." }, okna.Teksty);
            }
            // Only one reading is stored, and it is the first one, so the refused save overwrote
            // nothing.
            Assert.Equal(1050, Assert.Single(InstanceDB.DataBaseEPPS.GetStanLicznikaByPojazd(pojazd)).Stan);
        }

        // Selects the grid row whose first cell holds tekst; returns the number of rows shown.
        static int Zaznacz(Form okno, string grid, object tekst)
        {
            // The grid is reached through a private Table field of the GridControl, which holds a
            // WinForms DataGridView, so selection is set on that inner grid.
            DataGridView t = Dialogi.Pole<DataGridView>(Dialogi.Pole<GridControl>(okno, grid), "Table");
            // Every row's selection is set, which clears any earlier one; Equals compares by value
            // and type, so tekst must have the type of the cell.
            foreach (DataGridViewRow r in t.Rows) r.Selected = Equals(r.Cells[0].Value, tekst);
            return t.Rows.Count;
        }

        [Fact]
        public void Firmy_DodanaPoprawionaUsunietaAleNieZalogowana()
        {
            // The grid starts with only the firm from Dialogi.NowaBaza, named Firma testowa.
            FirmyForms modul = new FirmyForms();
            modul.Show();
            modul.GetData();
            WyjazdyTests.ZOknami(() => Dialogi.Wywolaj(modul, "OnAdd"), f =>
            {
                Dialogi.Pole<TextEdit>(f, "nazwaEdit").Text = "Handel Nowak";
                Dialogi.Pole<TextEdit>(f, "nipEdit").Text = "5260001246";
                Dialogi.Ok((BaseForm)f);
            }, f => f.Close());
            // The new firm sits beside the default one, giving 2 rows, and it is left selected so
            // that OnEdit acts on it.
            Assert.Equal(2, Zaznacz(modul, "firmy_grid", "Handel Nowak"));
            WyjazdyTests.ZOknami(() => Dialogi.Wywolaj(modul, "OnEdit"), f =>
            {
                Dialogi.Pole<TextEdit>(f, "telefonEdit").Text = "22 111 22 33";
                Dialogi.Ok((BaseForm)f);
            }, f => f.Close());
            // The phone number is read back from the database, not from the grid, so the edit was
            // saved.
            Assert.Equal("22 111 22 33", InstanceDB.DataBaseEPPS.GetFirmy().Find(x => x.Nazwa == "Handel Nowak").Telefon);

            using (Okna okna = new Okna(DialogResult.Yes))
            {
                // The logged-in default firm goes first and is refused before any confirmation,
                // giving one text; the new firm then gets a question and a success notice, three
                // texts in all.
                foreach (string nazwa in new[] { "Firma testowa", "Handel Nowak" })
                {
                    Zaznacz(modul, "firmy_grid", nazwa);
                    Dialogi.Wywolaj(modul, "OnDelete");
                }
                Assert.Equal(new[] { "Nie można usunąć firmy na której jesteś zalogowany", "Czy na pewno usunąć firmę?", "Usunięto firmę." }, okna.Teksty);
            }
            // Only the default firm remains; null selects no row, because only the count matters
            // here.
            Assert.Equal(1, Zaznacz(modul, "firmy_grid", null));
        }

        [Fact]
        public void Pracownik_DodanyIUsunietyWModule()
        {
            PracownicyForm modul = new PracownicyForm();
            modul.Show();
            modul.GetData();
            WyjazdyTests.ZOknami(() => Dialogi.Wywolaj(modul, "OnAdd"), f =>
            {
                Dialogi.Pole<TextEdit>(f, "nazwiskoEdit").Text = "Nowak";
                Dialogi.Pole<TextEdit>(f, "imie1Edit").Text = "Anna";
                Dialogi.Pole<TextEdit>(f, "peselEdit").Text = "44051401359";
                Dialogi.Ok((BaseForm)f);
            }, f => f.Close());
            // Kowalski from the constructor plus Nowak makes 2 rows.
            Assert.Equal(2, Zaznacz(modul, "pracownicy_grid", "Nowak"));
            // Answering No to the confirmation must leave the row in place, so the count is still
            // 2 afterwards.
            using (Okna okna = new Okna(DialogResult.No))
            {
                Dialogi.Wywolaj(modul, "OnDelete");
                Assert.Equal(new[] { "Usunąć pracownika?" }, okna.Teksty);
            }
            Assert.Equal(2, Zaznacz(modul, "pracownicy_grid", "Nowak"));
            using (new Okna(DialogResult.Yes)) Dialogi.Wywolaj(modul, "OnDelete");
            Assert.Equal(1, Zaznacz(modul, "pracownicy_grid", null));
            // The database, not only the grid, holds Kowalski alone, so the delete reached
            // storage.
            Assert.Equal("Kowalski", Assert.Single(InstanceDB.DataBaseEPPS.GetPracownicyByFirma(pojazd.Firma)).Nazwisko);

            Info_Ewidencja.fields.OsobaLookUpEdit pole = new Info_Ewidencja.fields.OsobaLookUpEdit();
            Form dodaj = null;
            // The first item of the lookup field's context menu opens the add-employee dialog; the
            // test keeps only its type and closes it.
            WyjazdyTests.ZOknami(() => pole.Properties.ContextMenuStrip.Items[0].PerformClick(), f => { dodaj = f; f.Close(); });
            Assert.IsType<DodajPracownikaDialog>(dodaj);
        }

        [Fact]
        public void Pojazd_DodanyZTypemSilnikaIUsunietyWModule()
        {
            PojazdyForm modul = new PojazdyForm();
            modul.Show();
            modul.GetData();
            // Holds the result of the first OK, pressed before a registration number is entered.
            DialogResult bezNumeru = DialogResult.None;
            WyjazdyTests.ZOknami(() => Dialogi.Wywolaj(modul, "OnAdd"), f =>
            {
                Dialogi.Pole<TextEdit>(f, "markaEdit").Text = "Skoda";
                Dialogi.Pole<TextEdit>(f, "modelEdit").Text = "Octavia";
                Dialogi.Pole<TextEdit>(f, "rok_produkcjiEdit").Text = "2018";
                Dialogi.Pole<DateEdit>(f, "d_nabyciaEdit").EditValue = new DateTime(2022, 5, 10);
                Dialogi.Pole<TextEdit>(f, "licznik_startEdit").Text = "50000";
                // The engine-type lookup takes a type's ID, not the object.
                Dialogi.Pole<LookUpEdit>(f, "typ_silnikaEdit").EditValue = InstanceDB.DataBaseEPPS.GetTypySilnikow()[1].ID;
                Dialogi.Ok((BaseForm)f);
                // Read between the two OK presses, because the second press changes the same
                // dialog's result.
                bezNumeru = f.DialogResult;
                Dialogi.Pole<TextEdit>(f, "nr_rejestracyjnyEdit").Text = "KR 5432";
                Dialogi.Ok((BaseForm)f);
            }, f => f.Close());
            Assert.NotEqual(DialogResult.OK, bezNumeru);
            Assert.Equal(2, Zaznacz(modul, "pojazdy_grid", "Skoda"));
            // The type name read back from the database is the second one chosen here, not the
            // constructor's first, so the lookup's choice was stored.
            Assert.Equal(InstanceDB.DataBaseEPPS.GetTypySilnikow()[1].Nazwa, InstanceDB.DataBaseEPPS.GetPojazdyByFirma(pojazd.Firma).Find(p => p.Marka == "Skoda").TypSilnika.Nazwa);
            using (new Okna(DialogResult.Yes)) Dialogi.Wywolaj(modul, "OnDelete");
            Assert.Equal(1, Zaznacz(modul, "pojazdy_grid", null));
        }

        [Fact]
        public void StanLicznika_PoprawionyZListyDwuklikiem()
        {
            // Two readings for consecutive months, the second lower than the first; they are what
            // the list dialog shows.
            InstanceDB.DataBaseEPPS.InsertStanLicz(new StanyLicznikow { Pojazd = pojazd, Miesiac = 1, Rok = 2024, Stan = 1050 });
            InstanceDB.DataBaseEPPS.InsertStanLicz(new StanyLicznikow { Pojazd = pojazd, Miesiac = 2, Rok = 2024, Stan = 1040 });
            ListaStanowLiczDialog lista = new ListaStanowLiczDialog(pojazd);
            lista.Show();
            DataGridView t = Dialogi.Pole<DataGridView>(Dialogi.Pole<GridControl>(lista, "stany_grid"), "Table");
            t.Rows[0].Selected = false;
            // Selects the second row, which the callback expects to hold the 1040 reading.
            t.Rows[1].Selected = true;
            // The handler is called directly with a null sender and a left-button event with a
            // click count of 2 on row 1, which makes it a double click that opens the edit dialog.
            WyjazdyTests.ZOknami(() => Dialogi.Wywolaj(lista, "stany_view_RowClick", null, new RowClickEventArgs(new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0), 1)), f =>
            {
                Assert.Equal("1040", Dialogi.Pole<TextEdit>(f, "stan_liczEdit").Text);
                Dialogi.Pole<TextEdit>(f, "stan_liczEdit").Text = "1050";
                Dialogi.Ok((BaseForm)f);
            });
            // Cell 2 of the row holds the reading; the list shows 1050 without being reopened, so
            // it refreshes after the edit.
            Assert.Equal(1050, t.Rows[1].Cells[2].Value);
            // Both months now read 1050, so the edit changed February's row instead of adding a
            // third, and equal readings in two months are allowed.
            Assert.Equal(new[] { 1050, 1050 }, InstanceDB.DataBaseEPPS.GetStanLicznikaByPojazd(pojazd).ConvertAll(s => s.Stan));
        }

        [Fact]
        public void Wycofanie_ZNiezgodnymStanemNieZapisanePoOdmowie()
        {
            PojazdyDialog dialog = new PojazdyDialog { Edit = true };
            dialog.SetData(pojazd);
            Dialogi.Pole<CheckEdit>(dialog, "wycofanyCheckBox").Checked = true;
            Dialogi.Pole<DateEdit>(dialog, "d_zm_wykorzystaniaEdit").EditValue = new DateTime(2024, 1, 31);
            // 1000 differs from the 1050 the trip reached, which is what makes the dialog ask
            // before saving.
            Dialogi.Pole<TextEdit>(dialog, "licznik_stopEdit").Text = "1000";
            using (Okna okna = new Okna(DialogResult.No))
            {
                Dialogi.Ok(dialog);
                // The one text is the question about the mismatched stop reading, answered No, and
                // the vehicle in the database is still not retired.
                Assert.Single(okna.Teksty);
                Assert.False(InstanceDB.DataBaseEPPS.GetPojazdByID(pojazd.ID).Wycofany);

                // With 1050, which agrees with the trip, the second OK adds no new text and saves.
                Dialogi.Pole<TextEdit>(dialog, "licznik_stopEdit").Text = "1050";
                Dialogi.Ok(dialog);
                Assert.Single(okna.Teksty);
            }
            Pojazdy wycofany = InstanceDB.DataBaseEPPS.GetPojazdByID(pojazd.ID);
            Assert.True(wycofany.Wycofany);
            Assert.Equal(1050, wycofany.StanLicznikaStop);
        }
    }
}
