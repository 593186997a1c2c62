/*
 * Exercises the trip module (WyjazdyDialog, WyjazdyFrom) and the monthly and quarterly summaries
 * (ZestawieniaModule) through their real controls. xUnit creates a new instance for each test, so
 * the constructor builds a fresh database with one company, two people and one vehicle every time.
 * Controls are located by name with Pole, dialogs are confirmed by clicking their okButton, and
 * private handlers are invoked by reflection where typing would be needed. ZOknami answers the
 * modal windows an action opens, using a WinForms timer that ticks while the modal loop pumps
 * messages. The distance calculator test starts a local Python stub and points the program's
 * Distance_URL setting at it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Belvator.DataBase;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Info_Ewidencja.Data;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Modules;
using Info_Ewidencja.SlownikiDialog;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Module Wyjazdy on a fresh database built by the program's version scripts: one company, an
    /// employee, another person and a vehicle whose odometer starts at 100.
    /// </summary>
    public class WyjazdyTests
    {
        /// <summary>
        /// Instance fields, so every test starts from new unsaved objects; the inserts in the
        /// constructor assign their IDs.
        /// </summary>
        readonly Firmy firma = new Firmy { Nazwa = "Firma testowa", NIP = "1234563218" };
        readonly Osoby pracownik = new Osoby { Nazwisko = "Kowalski", Imie1 = "Jan", TypOsoby = TypOsoby.Pracownik };
        readonly Osoby gosc = new Osoby { Nazwisko = "Nowak", Imie1 = "Anna", TypOsoby = TypOsoby.Inna };
        /// <summary>
        /// The starting odometer of 100 is the base for every end reading checked below, such as
        /// 100 + 252 = 352.
        /// </summary>
        readonly Pojazdy pojazd = new Pojazdy { Marka = "Fiat", Model = "Punto", NrRejestracyjny = "KR 12345", StanLicznikaStart = 100 };

        public WyjazdyTests()
        {
            // A new GUID-named folder per test instance keeps databases apart.
            string folder = Path.Combine(Path.GetTempPath(), "wyjazdy-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            new InstanceDB(folder);
            Assembly program = typeof(WyjazdyDialog).Assembly;
            // Every non-empty line must contain a '|'; its second part names the script resource
            // applied to the database in file order.
            foreach (string linia in Zasob(program, "Database.txt").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                InstanceDB.DataBaseEPPS.UpdateDatabase(Zasob(program, linia.Split('|')[1]));
            InstanceDB.DataBaseEPPS.InsertFirma(firma);
            Info_Ewidencja.Settings.Settings.DefaultFirma = firma;
            // The chained assignment gives all three objects the same company before any of them
            // is inserted.
            pracownik.Firma = gosc.Firma = pojazd.Firma = firma;
            // Relies on the scripts having seeded at least one engine type.
            pojazd.TypSilnika = InstanceDB.DataBaseEPPS.GetTypySilnikow()[0];
            InstanceDB.DataBaseEPPS.InsertPracownik(pracownik);
            // The non-employee person is stored through the same InsertPracownik call; only
            // TypOsoby tells the two apart.
            InstanceDB.DataBaseEPPS.InsertPracownik(gosc);
            InstanceDB.DataBaseEPPS.InsertPojazd(pojazd);
        }

        static string Zasob(Assembly a, string nazwa)
        {
            // The reader is disposed after reading; a missing resource name gives a null stream,
            // and the StreamReader constructor then throws.
            using (var r = new StreamReader(a.GetManifestResourceStream("Info_Ewidencja.Scripts." + nazwa))) return r.ReadToEnd();
        }

        /// <summary>
        /// Searches all nested children and takes the first match; a missing name throws an
        /// IndexOutOfRangeException.
        /// </summary>
        static T Pole<T>(Control c, string nazwa) where T : Control { return (T)c.Controls.Find(nazwa, true)[0]; }

        static void Ok(Form f) { Pole<Button>(f, "okButton").PerformClick(); }

        /// <summary>Runs akcja; each form it opens modally (dialogs, message boxes) goes in turn to the next krok.</summary>
        internal static void ZOknami(Action akcja, params Action<Form>[] kroki)
        {
            // Forms already open are remembered so that only windows opened by akcja are handed to
            // the steps.
            var znane = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int i = 0;
            // A WinForms timer ticks on the UI thread and only while messages are pumped, which a
            // modal ShowDialog or MessageBox does while akcja is blocked inside it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Takes the last visible form not yet handled; once every step is used, further
                // windows are left alone.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !znane.Contains(x));
                if (f == null || i >= kroki.Length) return;
                // Marked as handled before the step runs, so a later tick does not pass the same
                // window to the next step.
                znane.Add(f);
                Action<Form> krok = kroki[i++];
                // Queued with BeginInvoke so the tick returns first; a step that opens another
                // modal window then does not block the timer handler.
                f.BeginInvoke(new Action(() => krok(f)));
            };
            timer.Start();
            try { akcja(); } finally { timer.Dispose(); }
            // Fails if fewer windows appeared than steps were given, for example when akcja opened
            // no modal window and the timer never ticked.
            Assert.Equal(kroki.Length, i);
        }

        static void Zamknij(Form f) { f.Close(); }

        /// <summary>Fills WyjazdyDialog for a new trip of the vehicle and returns it.</summary>
        WyjazdyDialog NowyWyjazd(Osoby kto, DateTime data, string cel, string trasa, int km)
        {
            // Edit = false makes it a new trip; Show creates the controls so the editors below can
            // be set.
            var dlg = new WyjazdyDialog { Edit = false };
            dlg.Show();
            Pole<BaseEdit>(dlg, "pojazdyEdit").EditValue = pojazd.ID;
            Pole<BaseEdit>(dlg, "pracownikEdit").EditValue = kto.ID;
            // The trip detail editors sit inside the first child of dane_group and are searched
            // there.
            Control grupa = Pole<Control>(dlg, "dane_group").Controls[0];
            Pole<BaseEdit>(grupa, "d_wyjazduEdit").EditValue = data;
            Pole<Control>(grupa, "celEdit").Text = cel;
            if (trasa != null) Pole<Control>(grupa, "opis_trasyEdit").Text = trasa;
            // With km above zero the end reading is computed from the start: 252 km on the vehicle
            // starting at 100 gives 352; with 0 it stays empty.
            if (km > 0) { dlg.Kilometry = km; dlg.PoliczStanKoncowyLicznika(); }
            return dlg;
        }

        void Zapisz(Osoby kto, DateTime data, string cel, string trasa, int km)
        {
            WyjazdyDialog dlg = NowyWyjazd(kto, data, cel, trasa, km);
            Ok(dlg);
            // DialogResult is OK only when the dialog's validation accepted the trip and closed
            // it.
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
        }

        static List<Wyjazdy> Wiersze(WyjazdyFrom modul)
        {
            var view = (GridView)Pole<GridControl>(modul, "wyjazdy_grid").MainView;
            var lista = new List<Wyjazdy>();
            // Reads rows by index until GetRow returns null, so the list holds the rows the view
            // currently shows, after any filter.
            for (int i = 0; view.GetRow(i) != null; i++) lista.Add((Wyjazdy)view.GetRow(i));
            return lista;
        }

        [Fact]
        public void WyjazdZapisanyJestNaLiscieZPojazdemIKierowca()
        {
            Zapisz(pracownik, new DateTime(2024, 3, 4), "Spotkanie z klientem 'Alfa'", "Kraków - Warszawa", 252);

            var modul = new WyjazdyFrom();
            modul.GetData();
            Wyjazdy w = Assert.Single(Wiersze(modul));
            Assert.Equal("Fiat Punto", w.Pojazd.Nazwa);
            Assert.Equal("Kowalski Jan", w.Pracownik.NazwiskoImie);
            Assert.Equal("Spotkanie z klientem 'Alfa'", w.Cel);
            // The readings are kept as text: the start is the vehicle's initial 100, the end 100 +
            // 252.
            Assert.Equal("100", w.StartKod);
            Assert.Equal("352", w.StopKod);
        }

        [Fact]
        public void FiltrTrasySzukaWOpisieTrasyAResetZdejmujeFiltr()
        {
            Zapisz(pracownik, new DateTime(2024, 3, 4), "Spotkanie", "Kraków - Warszawa", 252);
            Zapisz(pracownik, new DateTime(2024, 3, 5), "Dostawa", "Warszawa - Łódź", 119);
            // The third trip has no route, so a route filter can never match it.
            Zapisz(gosc, new DateTime(2024, 3, 6), "Użyczenie", null, 30);

            var modul = new WyjazdyFrom();
            modul.Show();
            modul.GetData();
            Pole<BaseEdit>(modul, "opisTrasyFiltr").EditValue = "Kraków";
            Pole<Button>(modul, "filtrButton").PerformClick();
            // Only the first route contains "Kraków".
            Assert.Equal("Spotkanie", Assert.Single(Wiersze(modul)).Cel);

            Pole<Button>(modul, "resetButton").PerformClick();
            Pole<Button>(modul, "filtrButton").PerformClick();
            // After reset the filter applies no route or date criteria and all three trips come
            // back.
            Assert.Equal(3, Wiersze(modul).Count);

            // A route typed and erased again leaves the date range to filter.
            Pole<BaseEdit>(modul, "opisTrasyFiltr").Text = "Kra";
            Pole<BaseEdit>(modul, "opisTrasyFiltr").Text = "";
            Pole<BaseEdit>(modul, "dataOdEdit").EditValue = new DateTime(2024, 3, 5);
            Pole<BaseEdit>(modul, "dataDoEdit").EditValue = new DateTime(2024, 3, 5);
            Pole<Button>(modul, "filtrButton").PerformClick();
            // A one-day range of 5 March keeps only the second trip.
            Assert.Equal("Dostawa", Assert.Single(Wiersze(modul)).Cel);
        }

        [Fact]
        public void KoncowyStanPonizejPoczatkowegoLubNieliczbaNieZapisany()
        {
            // Distance 0, so the end reading editor starts empty and is filled by wpisz.
            WyjazdyDialog dlg = NowyWyjazd(pracownik, new DateTime(2024, 3, 4), "Spotkanie", "Kraków - Tarnów", 0);
            Control konc = Pole<Control>(dlg, "koncStanEdit");
            // The end reading as typed: the key release recomputes the distance.
            Action<string> wpisz = tekst =>
            {
                konc.Text = tekst;
                // Setting Text raises no KeyUp, so the private handler is invoked directly with
                // the end reading editor as sender.
                typeof(WyjazdyDialog).GetMethod("poczStanEdit_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { konc, new KeyEventArgs(Keys.None) });
            };
            wpisz("50");
            // An end reading of 50 against a start of 100 gives a distance of 50 - 100 = -50.
            Assert.Equal(-50, dlg.Kilometry);
            Ok(dlg);
            // A negative distance keeps the dialog from closing with OK.
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);

            wpisz("120");
            wpisz("-");
            // "-" is not a number; the distance keeps the 20 computed from 120 - 100.
            Assert.Equal(20, dlg.Kilometry);
            Ok(dlg);
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            // Neither attempt stored a trip.
            Assert.Empty(InstanceDB.DataBaseEPPS.GetWyjazdByFirma(firma));
        }

        [Fact]
        public void TrasaZapisanaWSlownikuWracaDoPolaZKilometrami()
        {
            WyjazdyDialog dlg = NowyWyjazd(pracownik, new DateTime(2024, 3, 4), "Spotkanie", "Kraków - Warszawa", 252);
            ContextMenuStrip menu = Pole<Control>(dlg, "opis_trasyEdit").ContextMenuStrip;
            menu.Show(dlg, 0, 0);
            // The first context menu item stores the route with its distance in the dictionary;
            // the one window it opens is closed by Zamknij.
            ZOknami(() => menu.Items[0].PerformClick(), Zamknij);
            menu.Close();

            dlg = NowyWyjazd(pracownik, new DateTime(2024, 3, 5), "Spotkanie", null, 0);
            ZOknami(() => Pole<Button>(dlg, "addOpisTrasyButton").PerformClick(), f =>
            {
                Assert.IsType<OpisTrasySlownikDialog>(f);
                // Confirming the dictionary dialog copies the stored route back into the trip.
                Ok(f);
            });
            Assert.Equal("Kraków - Warszawa", Pole<Control>(dlg, "opis_trasyEdit").Text);
            // The stored 252 km comes back with the route and the end reading is recomputed from
            // it: 100 + 252 = 352.
            Assert.Equal(252, dlg.Kilometry);
            Assert.Equal("352", Pole<Control>(dlg, "koncStanEdit").Text);
        }

        // The header lines of the report the module's "Drukuj" shows.
        static string Naglowek(ZestawieniaModule modul)
        {
            var ribbon = Pole<DevExpress.XtraBars.Ribbon.RibbonControl>(modul, "ribbonControl1");
            string naglowek = null;
            // The ribbon item is found by its exact caption; the step reads the labels of the
            // report window and closes it, ending the modal loop.
            ZOknami(() => ribbon.Items.First(i => i.Caption == "Drukuj").PerformClick(), f =>
            {
                naglowek = string.Join("\n", Pole<ReportViewer>(f, "zest_report").Controls[0].Controls.OfType<Label>().Select(l => l.Text));
                f.Close();
            });
            // Stays null if no report window was handled; ZOknami then fails its step count check
            // first.
            return naglowek;
        }

        [Fact]
        public void ZestawienieMiesieczneMaWyjazdyMiesiacaISumeKm()
        {
            Zapisz(pracownik, new DateTime(2024, 3, 4), "Spotkanie", "Kraków - Warszawa", 252);
            Zapisz(pracownik, new DateTime(2024, 3, 28), "Dostawa", "Warszawa - Łódź", 119);
            Zapisz(pracownik, new DateTime(2024, 4, 2), "Serwis", "Łódź - Kraków", 220);
            // 471 = 100 + 252 + 119, the reading after both March trips.
            InstanceDB.DataBaseEPPS.InsertStanLicz(new StanyLicznikow { Pojazd = pojazd, Miesiac = 3, Rok = 2024, Stan = 471 });

            var modul = new ZestawieniaModule(2024, 3, pojazd, 0);
            var wiersze = (List<RaportRow>)Pole<GridControl>(modul, "zestawienie_grid").DataSource;
            // The April trip lies outside month 3 and is left out; the remaining rows keep date
            // order.
            Assert.Equal(new[] { "Kraków - Warszawa", "Warszawa - Łódź" }, wiersze.Select(r => r.OpisTrasy));

            // The March total is 252 + 119 = 371.
            Assert.Contains("Liczba przejechanych km w okresie rozliczeniowym: 371", Naglowek(modul));
        }

        [Fact]
        public void ZestawienieKwartalneMaStanLicznikaOstatniegoMiesiaca()
        {
            InstanceDB.DataBaseEPPS.InsertStanLicz(new StanyLicznikow { Pojazd = pojazd, Miesiac = 11, Rok = 2024, Stan = 10584 });
            InstanceDB.DataBaseEPPS.InsertStanLicz(new StanyLicznikow { Pojazd = pojazd, Miesiac = 12, Rok = 2024, Stan = 10734 });

            // Second argument 4 with last argument 1 (0 in the monthly case); the header must show
            // the reading stored for month 12, not the one for month 11.
            var modul = new ZestawieniaModule(2024, 4, pojazd, 1);
            Assert.Contains("Stan licznika na koniec okresu rozliczeniowego: 10734", Naglowek(modul));
        }

        [Fact]
        public void KalkulatorOdleglosciLiczyZnaneMiejscowosciIOdrzucaNieznane()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the system pick a free port; the listener is stopped so the stub can
            // bind that port.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var usluga = Process.Start(new ProcessStartInfo("python3", "\"" + Skrypt() + "\" " + port) { UseShellExecute = false });
            try
            {
                // Polls up to 50 times every 100 ms, about five seconds, until the stub accepts
                // connections; there is no failure here if it never does.
                for (int i = 0; i < 50 && !Dziala(port); i++) Thread.Sleep(100);
                object ustawienia = typeof(WyjazdyDialog).Assembly.GetType("Info_Ewidencja.Properties.Settings").GetProperty("Default").GetValue(null);
                // The settings class is not public, so the Distance_URL entry is written through
                // its string indexer by reflection.
                ustawienia.GetType().GetProperty("Item", new[] { typeof(string) }).SetValue(ustawienia, "http://127.0.0.1:" + port + "/", new object[] { "Distance_URL" });

                WyjazdyDialog dlg = NowyWyjazd(pracownik, new DateTime(2024, 3, 4), "Spotkanie", null, 0);
                Button kalk = Pole<Button>(dlg, "kalk_odlegloscButton");
                // The destination is typed in lower case and still resolves; the dialog then fills
                // the distance, end reading and route text from the stub's reply.
                ZOknami(() => kalk.PerformClick(), f => { Pole<TextBox>(f, "txtOd").Text = "Kraków"; Pole<TextBox>(f, "txtDo").Text = "warszawa"; Ok(f); });
                Assert.Equal(252, dlg.Kilometry);
                Assert.Equal("352", Pole<Control>(dlg, "koncStanEdit").Text);
                Assert.Equal("Z: Kraków, 30-001, \nDo: Warszawa, 00-001", Pole<Control>(dlg, "opis_trasyEdit").Text);

                string blad = null;
                Form okno = null;
                ZOknami(() => kalk.PerformClick(),
                    f => { okno = f; Pole<TextBox>(f, "txtOd").Text = "Kraków"; Pole<TextBox>(f, "txtDo").Text = "Paryż"; Ok(f); },
                    f => { blad = string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(p => p.GetValue(f)).OfType<string>()); f.Close(); okno.DialogResult = DialogResult.Cancel; });
                Assert.Contains("Nieznana miejscowość: Paryż", blad);
                // A failed lookup leaves the earlier distance of 252 in place.
                Assert.Equal(252, dlg.Kilometry);
            }
            finally
            {
                // Runs even when an assertion fails, so the stub process does not outlive the
                // test.
                usluga.Kill();
            }
        }

        static bool Dziala(int port)
        {
            // The TcpClient constructor connects at once; a refused connection throws a
            // SocketException, read as not yet running.
            try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; }
        }

        static string Skrypt([CallerFilePath] string plik = "")
        {
            // CallerFilePath fills in the compile-time path of this source file, so the stub is
            // found in stubs/Distance beside the tests folder of the source tree.
            return Path.Combine(Path.GetDirectoryName(plik), "..", "stubs", "Distance", "distance_server.py");
        }
    }
}
