/*
 * Exercises the Belvator.DataBase layer on throwaway databases. Each test opens a database in a
 * new temporary folder and, except the error test, brings it up to date by running the program's
 * numbered version scripts. BazaZWyjazdami then adds one company, one driver, one vehicle and
 * three trips with chained meter readings. It stores the company and the vehicle in static fields
 * that the test reads next, so it must run before those fields are used, and each call replaces
 * them. The tests then check read-back, distance sums, meter readings, refused deletes and error
 * reporting through DbError and ErrorDesc.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Belvator.DataBase;
using Xunit;

// The program keeps its database and login in statics: the test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DataBaseTests
    {
        static string Folder()
        {
            // The GUID gives each database its own folder, so no test sees rows left by another.
            string folder = Path.Combine(Path.GetTempPath(), "dbtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // The program's scripts, found from this source file up to the folder holding InfoEwidencja.sln.
        static string Skrypty([CallerFilePath] string plik = "")
        {
            // CallerFilePath holds the source path from compile time, so the upward search needs
            // the source tree on the machine running the tests.
            string dir = Path.GetDirectoryName(plik);
            while (!File.Exists(Path.Combine(dir, "InfoEwidencja.sln"))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "InfoEwidencja", "src", "Scripts");
        }

        // A fresh database brought up to date the way MainForm.SprawdzWersjeDB does it.
        static DataBase NowaBaza()
        {
            DataBase db = new DataBase(Folder());
            // The stored "Version" value is the level the database has reached; a database with no
            // scripts run reads "0", as the error test shows.
            InfoDB wersja = db.GetWartoscByNazwa("Version");
            foreach (string line in File.ReadAllLines(Path.Combine(Skrypty(), "Database.txt")))
            {
                // Each line is "number|script file": the number is the version the script brings
                // the database to, and the file name is relative to the Scripts folder.
                string[] row = line.Split('|');
                // Only scripts numbered above the stored version run, in file order, and the
                // version is saved after each one. For example, with "0" stored, a line "1|a.sql"
                // runs a.sql and stores "1"; a rerun would skip it.
                if (Convert.ToInt32(row[0]) > Convert.ToInt32(wersja.Wartosc))
                {
                    db.UpdateDatabase(File.ReadAllText(Path.Combine(Skrypty(), row[1])));
                    wersja.Wartosc = row[0];
                    db.UpdateInfoDB(wersja);
                }
            }
            return db;
        }

        /// <summary>
        /// BazaZWyjazdami sets these, so tests can reach the seeded company and vehicle; the
        /// assembly attribute keeps tests from overwriting them in parallel.
        /// </summary>
        static Firmy firma;
        static Pojazdy pojazd;

        static DataBase BazaZWyjazdami()
        {
            DataBase db = NowaBaza();
            firma = new Firmy { Nazwa = "Firma" };
            db.InsertFirma(firma);
            Osoby osoba = new Osoby { Nazwisko = "Kowalski", Imie1 = "Jan", Firma = firma };
            db.InsertPracownik(osoba);
            // StanLicznikaStart 900 equals the first trip's start reading. The engine type is the
            // first one the scripts inserted.
            pojazd = new Pojazdy { Marka = "Fiat", NrRejestracyjny = "WA1", Firma = firma, TypSilnika = db.GetTypySilnikow()[0], StanLicznikaStart = 900 };
            db.InsertPojazd(pojazd);
            // The readings chain 900→999→1050→1080 with distances 99, 51 and 30. The second trip
            // at 18:00 tests whether a day limit includes the whole day.
            db.InsertWyjazd(new Wyjazdy { Pojazd = pojazd, Pracownik = osoba, Firma = firma, DataWyjazdu = new DateTime(2024, 1, 10), StartKod = "900", StopKod = "999", Odleglosc = 99 });
            db.InsertWyjazd(new Wyjazdy { Pojazd = pojazd, Pracownik = osoba, Firma = firma, DataWyjazdu = new DateTime(2024, 1, 20, 18, 0, 0), StartKod = "999", StopKod = "1050", Odleglosc = 51 });
            db.InsertWyjazd(new Wyjazdy { Pojazd = pojazd, Pracownik = osoba, Firma = firma, DataWyjazdu = new DateTime(2024, 2, 5), StartKod = "1050", StopKod = "1080", Odleglosc = 30 });
            // DbError is checked once after all inserts, with ErrorDesc as the failure message.
            Assert.False(db.DbError, db.ErrorDesc);
            return db;
        }

        [Fact]
        public void VersionScripts_BuildFreshDatabase()
        {
            DataBase db = NowaBaza();
            Assert.NotEmpty(db.GetTypySilnikow());
            Assert.Contains(db.GetUsers(), u => u.Login == "admin" && u.IsAdmin && !u.IsLocked);
            Assert.Equal("1", db.GetWartoscByNazwa("Version").Wartosc);
        }

        [Fact]
        public void InsertedTrip_ReadBackWithVehicleAndDriver()
        {
            DataBase db = BazaZWyjazdami();
            // The test expects the Jan 20 trip at index 1 of the company's trips.
            Wyjazdy w = db.GetWyjazdByFirma(firma)[1];
            Assert.Equal(new DateTime(2024, 1, 20, 18, 0, 0), w.DataWyjazdu);
            Assert.Equal("WA1", w.Pojazd.NrRejestracyjny);
            Assert.Equal("Benzyna", w.Pojazd.TypSilnika.Nazwa);
            Assert.Equal("Kowalski Jan", w.Pracownik.NazwiskoImie);
            Assert.Null(w.Stawka);
        }

        [Fact]
        public void PrzejechaneKm_SumsTripsUpToTheDayInclusive()
        {
            DataBase db = BazaZWyjazdami();
            // 99 + 51 = 150: the 18:00 trip counts although the limit is midnight of Jan 20, so
            // the limit takes in the whole day. Jan 9 precedes every trip and gives 0.
            Assert.Equal(150, db.GetPrzejechaneKm(pojazd.ID, new DateTime(2024, 1, 20)));
            Assert.Equal(0, db.GetPrzejechaneKm(pojazd.ID, new DateTime(2024, 1, 9)));
        }

        [Fact]
        public void OstatniStanLicznika_HighestStopReadingElseStart()
        {
            DataBase db = BazaZWyjazdami();
            // 1080 is the highest stop reading. A vehicle with no trips falls back to its
            // StanLicznikaStart of 500.
            Assert.Equal(1080, db.GetOstatniStanLicznika(pojazd));
            Pojazdy nowy = new Pojazdy { Marka = "Opel", Firma = firma, StanLicznikaStart = 500 };
            db.InsertPojazd(nowy);
            Assert.Equal(500, db.GetOstatniStanLicznika(nowy));
        }

        [Fact]
        public void IsStanLicznika_OnlyForTheStoredMonth()
        {
            DataBase db = BazaZWyjazdami();
            // The reading is stored for January 2024 alone, so February reports none.
            db.InsertStanLicz(new StanyLicznikow { Pojazd = pojazd, Miesiac = 1, Rok = 2024, Stan = 1050 });
            Assert.True(db.IsStanLicznika(1, 2024, pojazd));
            Assert.False(db.IsStanLicznika(2, 2024, pojazd));
        }

        [Fact]
        public void DeleteFirma_RefusedWhileReferredTo()
        {
            DataBase db = BazaZWyjazdami();
            string info = "";
            // info comes back by ref with the refusal text, which names the vehicles still tied to
            // the company. The second call overwrites it.
            db.DeleteFirma(firma, ref info);
            Assert.Contains("pojazdy", info);
            Firmy pusta = new Firmy { Nazwa = "Pusta" };
            db.InsertFirma(pusta);
            db.DeleteFirma(pusta, ref info);
            Assert.Equal("Usunięto firmę.", info);
            // Only "Firma" remains: the refused delete kept it and the empty company was removed.
            Assert.Equal(new[] { "Firma" }, db.GetFirmy().ConvertAll(f => f.Nazwa));
        }

        [Fact]
        public void FailedWrite_ReportedByDbError()
        {
            // No scripts run here, so the write is expected to fail.
            DataBase db = new DataBase(Folder());
            db.InsertWyjazd(new Wyjazdy());
            Assert.True(db.DbError);
            Assert.Contains("Wyjazdy", db.ErrorDesc);
            // A successful read after the failure clears DbError, so the flag describes the last
            // call only.
            Assert.Equal("0", db.GetWartoscByNazwa("Version").Wartosc);
            Assert.False(db.DbError);
        }
    }
}
