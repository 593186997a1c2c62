using System;
using System.Windows.Forms;
using Belvator.DataBase;
using DevExpress.XtraEditors;
using Info_Ewidencja.Dialogs;
using Xunit;

namespace Tests
{
    // The program keeps its database and login in statics (InstanceDB, Settings): one collection, run in turn.
    public class ModulyTests
    {
        readonly Pojazdy pojazd;

        // A vehicle started at 900 km that drove 150 km in January 2024.
        public ModulyTests()
        {
            Dialogi.NowaBaza();
            Firmy firma = Info_Ewidencja.Settings.Settings.DefaultFirma;
            Osoby osoba = new Osoby { Nazwisko = "Kowalski", Imie1 = "Jan", Firma = firma };
            InstanceDB.DataBaseEPPS.InsertPracownik(osoba);
            pojazd = new Pojazdy { Marka = "Fiat", Model = "Panda", RokProdukcji = 2020, DataNabycia = new DateTime(2023, 12, 1),
                Firma = firma, TypSilnika = InstanceDB.DataBaseEPPS.GetTypySilnikow()[0], StanLicznikaStart = 900 };
            InstanceDB.DataBaseEPPS.InsertPojazd(pojazd);
            InstanceDB.DataBaseEPPS.InsertWyjazd(new Wyjazdy { Pojazd = pojazd, Pracownik = osoba, Firma = firma,
                DataWyjazdu = new DateTime(2024, 1, 20), StartKod = "900", StopKod = "1050", Odleglosc = 150 });
        }

        [Fact]
        public void Pracownik_ZBlednymPeselemOdrzucony()
        {
            DodajPracownikaDialog dialog = new DodajPracownikaDialog { Edit = false };
            Dialogi.Pole<TextEdit>(dialog, "nazwiskoEdit").Text = "Nowak";
            Dialogi.Pole<TextEdit>(dialog, "imie1Edit").Text = "Anna";
            Dialogi.Pole<TextEdit>(dialog, "peselEdit").Text = "44051401358";
            Dialogi.Ok(dialog);
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);

            Dialogi.Pole<TextEdit>(dialog, "peselEdit").Text = "44051401359";
            Dialogi.Ok(dialog);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Osoby nowa = InstanceDB.DataBaseEPPS.GetPracownicyByFirma(Info_Ewidencja.Settings.Settings.DefaultFirma).Find(o => o.Nazwisko == "Nowak");
            Assert.Equal("44051401359", nowa.PESEL);
            Assert.Equal(TypOsoby.Pracownik, nowa.TypOsoby);
        }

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
                Assert.Equal(DialogResult.OK, Stan(pojazd, 1050).DialogResult);
                Assert.NotEqual(DialogResult.OK, Stan(pojazd, 1060).DialogResult);
                Assert.Equal(new[] { "Istnieje już stan licznika za podany okres." }, okna.Teksty);
            }
            Assert.Equal(1050, Assert.Single(InstanceDB.DataBaseEPPS.GetStanLicznikaByPojazd(pojazd)).Stan);
        }

        [Fact]
        public void Wycofanie_ZNiezgodnymStanemNieZapisanePoOdmowie()
        {
            PojazdyDialog dialog = new PojazdyDialog { Edit = true };
            dialog.SetData(pojazd);
            Dialogi.Pole<CheckEdit>(dialog, "wycofanyCheckBox").Checked = true;
            Dialogi.Pole<DateEdit>(dialog, "d_zm_wykorzystaniaEdit").EditValue = new DateTime(2024, 1, 31);
            Dialogi.Pole<TextEdit>(dialog, "licznik_stopEdit").Text = "1000";
            using (Okna okna = new Okna(DialogResult.No))
            {
                Dialogi.Ok(dialog);
                Assert.Single(okna.Teksty);
                Assert.False(InstanceDB.DataBaseEPPS.GetPojazdByID(pojazd.ID).Wycofany);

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
