/*
 * Holds the reflection helpers Dialogi and Okna, which the module tests also use, and tests of the
 * settings dialogs: rates, users, permissions, passwords, and backup and restore. Dialogi reaches
 * private fields and handlers by name, builds a new database from the program's embedded scripts
 * with one default firm, and logs in through the real login dialog. Okna answers message boxes and
 * file dialogs from a WinForms timer, so it acts only while a call inside its using block shows
 * something modal. UstawieniaTests gets a new database for each test through its field
 * initializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belvator.DataBase;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Options;
using Xunit;

namespace Tests
{
    // Drives the program's dialogs: private fields and handlers by name; message boxes and file
    // dialogs opened meanwhile are answered by Okna.
    static class Dialogi
    {
        public static T Pole<T>(object o, string nazwa)
        {
            // Walks up through the base types, because GetField with NonPublic does not return
            // private fields declared on a base class; fields from BaseForm are found this way.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance);
                // The first match from the most derived type wins; a field of another type throws
                // InvalidCastException here.
                if (f != null) return (T)f.GetValue(o);
            }
            // Reached only when no type in the chain declares the field.
            throw new MissingFieldException(nazwa);
        }

        public static void Wywolaj(object o, string metoda, params object[] args)
        {
            // Looks only at the object's own type; an overloaded name makes GetMethod throw
            // AmbiguousMatchException, and a missing one gives a null that fails on Invoke.
            o.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public static void Ok(BaseForm dialog) { Wywolaj(dialog, "OkClick"); }

        /// <summary>
        /// Calls an event handler with a null sender and empty event arguments.
        /// </summary>
        public static void Klik(object o, string handler) { Wywolaj(o, handler, null, EventArgs.Empty); }

        // A fresh database in its own folder, brought up to date with the program's own scripts.
        public static string NowaBaza(string folder = null)
        {
            // Passing a folder puts the database at a chosen place, which the restore test uses
            // for the user folder.
            folder = folder ?? Path.Combine(Path.GetTempPath(), "h7_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            new InstanceDB(folder);
            // Only the part of each line after the '|' is used, as the name of a script resource.
            foreach (string wiersz in Skrypt("Database.txt").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                InstanceDB.DataBaseEPPS.UpdateDatabase(Skrypt(wiersz.Split('|')[1]));
            Firmy firma = new Firmy { Nazwa = "Firma testowa", NIP = "1234563218" };
            InstanceDB.DataBaseEPPS.InsertFirma(firma);
            // The default firm is the one most tests file their data under.
            Info_Ewidencja.Settings.Settings.DefaultFirma = firma;
            return folder;
        }

        static string Skrypt(string nazwa)
        {
            using (StreamReader r = new StreamReader(typeof(BaseForm).Assembly.GetManifestResourceStream("Info_Ewidencja.Scripts." + nazwa)))
                return r.ReadToEnd();
        }

        public static bool Zaloguj(string login, string haslo)
        {
            // Cleared so that a refused login cannot leave the previous user behind for the check
            // below.
            Info_Ewidencja.Settings.Settings.LoginUser = null;
            LoginDialog dialog = new LoginDialog();
            Pole<LookUpEdit>(dialog, "loginEdit").EditValue = login;
            Pole<TextBox>(dialog, "passwordEdit").Text = haslo;
            Ok(dialog);
            // The && stops before reading LoginUser.Login unless the dialog ended with OK.
            return dialog.DialogResult == DialogResult.OK && Info_Ewidencja.Settings.Settings.LoginUser.Login == login;
        }
    }

    // Answers every message box with the given result (keeping its text) and types Plik into a
    // file dialog, while alive.
    sealed class Okna : IDisposable
    {
        /// <summary>
        /// Texts of the answered boxes, in the order they were seen.
        /// </summary>
        public readonly List<string> Teksty = new List<string>();
        public string Plik;
        /// <summary>
        /// A WinForms timer: it ticks on the UI thread, only while messages are pumped.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };

        public Okna(DialogResult odpowiedz = DialogResult.OK)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Teksty.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        // Setting DialogResult on a modal form closes it with that result.
                        f.DialogResult = odpowiedz;
                    }
                    else if (f.GetType().Name == "DialogForm" && Plik != null)
                    {
                        // The file-name box is taken as the first control that is exactly a
                        // ComboBox with the editable DropDown style.
                        Kontrolki(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = Plik;
                        // The confirm button is found by its Save or Open caption, so this needs
                        // English captions.
                        Kontrolki(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
            };
            timer.Start();
        }

        /// <summary>
        /// Yields the controls depth-first, each parent before its children.
        /// </summary>
        static IEnumerable<Control> Kontrolki(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Kontrolki(x)) yield return y;
            }
        }

        /// <summary>
        /// Disposing stops the timer, so boxes shown after the using block go unanswered.
        /// </summary>
        public void Dispose() { timer.Dispose(); }
    }

    // The program keeps its database and login in statics (InstanceDB, Settings): one collection, run in turn.
    public class UstawieniaTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own database; the folder
        /// is kept for the restore test.
        /// </summary>
        readonly string folder = Dialogi.NowaBaza();

        [Fact]
        public void Stawka_DodanaIPoprawiona()
        {
            StawkiDialog dodaj = new StawkiDialog { Edit = false };
            Dialogi.Pole<DateEdit>(dodaj, "dataEdit").EditValue = new DateTime(2024, 1, 1);
            Dialogi.Pole<TextEdit>(dodaj, "nazwaEdit").Text = "Do 900 cm3";
            // The rate goes in through decimal.ToString, which uses the current culture's
            // separator, the same one the dialog parses.
            Dialogi.Pole<TextEdit>(dodaj, "stawkaEdit").Text = 0.5214m.ToString();
            Dialogi.Ok(dodaj);

            StawkiDialog popraw = new StawkiDialog { Edit = true };
            // The rate just added is the only one, so index 0 is it.
            popraw.SetData(InstanceDB.DataBaseEPPS.GetStawki()[0]);
            Dialogi.Pole<TextEdit>(popraw, "stawkaEdit").Text = 0.8358m.ToString();
            Dialogi.Ok(popraw);

            Assert.Equal(DialogResult.OK, popraw.DialogResult);
            // Still a single rate, so the edit updated the row instead of inserting another.
            Stawki stawka = Assert.Single(InstanceDB.DataBaseEPPS.GetStawki());
            Assert.Equal("Do 900 cm3", stawka.Nazwa);
            Assert.Equal(new DateTime(2024, 1, 1), stawka.DataWprowadzenia);
            Assert.Equal(0.8358m, stawka.Stawka);
        }

        [Fact]
        public void NowyUzytkownik_Loguje_Sie()
        {
            AddUserDialog dialog = new AddUserDialog();
            Dialogi.Pole<TextEdit>(dialog, "loginEdit").Text = "jan";
            Dialogi.Pole<TextBox>(dialog, "passwdEdit").Text = "tajne";
            Dialogi.Pole<TextBox>(dialog, "passwd2Edit").Text = "tajne";
            // The ticked box becomes the PojazdyWidok permission, which is checked after logging
            // in.
            Dialogi.Pole<CheckEdit>(dialog, "pojazdyCheck").Checked = true;
            Dialogi.Ok(dialog);

            Assert.True(Dialogi.Zaloguj("jan", "tajne"));
            Assert.True(Info_Ewidencja.Settings.Settings.LoginUser.PojazdyWidok);
            // A wrong password for an existing user is refused.
            Assert.False(Dialogi.Zaloguj("jan", "inne"));
        }

        [Fact]
        public void Uprawnienia_UkrywajaModul()
        {
            PermissionDialog dialog = new PermissionDialog(InstanceDB.DataBaseEPPS.GetUsers().Find(u => u.Login == "admin"));
            Dialogi.Pole<CheckEdit>(dialog, "pojazdyCheck").Checked = false;
            Dialogi.Ok(dialog);
            // Logging in again loads admin with the vehicle permission cleared into
            // Settings.LoginUser.
            Assert.True(Dialogi.Zaloguj("admin", "admin"));

            WindowsApplication1.MainForm main = new WindowsApplication1.MainForm();
            // UserPermision applies the logged-in user's permissions to the main form's bar items.
            Dialogi.Wywolaj(main, "UserPermision");
            Assert.Equal(BarItemVisibility.Never, Dialogi.Pole<BarButtonItem>(main, "pojazdy").Visibility);
            Assert.Equal(BarItemVisibility.Always, Dialogi.Pole<BarButtonItem>(main, "firmy").Visibility);
            main.Dispose();

            PermissionDialog bezUzytkownika = new PermissionDialog(null);
            Dialogi.Ok(bezUzytkownika);
            // With no user, OK ends the dialog with Cancel.
            Assert.Equal(DialogResult.Cancel, bezUzytkownika.DialogResult);
        }

        [Fact]
        public void ZmianaHasla_PoSprawdzeniuAktualnego()
        {
            Assert.True(Dialogi.Zaloguj("admin", "admin"));
            ZmianaHaslaGroup strona = new ZmianaHaslaGroup();
            Dialogi.Pole<TextBox>(strona, "noweEdit").Text = "nowe";
            Dialogi.Pole<TextBox>(strona, "nowe2Edit").Text = "nowe";
            using (Okna okna = new Okna())
            {
                Dialogi.Pole<TextBox>(strona, "stareEdit").Text = "zle";
                Dialogi.Klik(strona, "zmienButton_Click");
                Assert.Equal(new[] { "Błędne aktualne hasło" }, okna.Teksty);
                // Logging in with the old password after the failed attempt shows it was left
                // unchanged.
                Assert.True(Dialogi.Zaloguj("admin", "admin"));
                Dialogi.Pole<TextBox>(strona, "stareEdit").Text = "admin";
                Dialogi.Klik(strona, "zmienButton_Click");
            }
            // After the second click the old password no longer works and the new one does.
            Assert.False(Dialogi.Zaloguj("admin", "admin"));
            Assert.True(Dialogi.Zaloguj("admin", "nowe"));
        }

        [Fact]
        public void HasloUzytkownika_UstawionePrzezAdministratora()
        {
            ChangePasswdDialog dialog = new ChangePasswdDialog(InstanceDB.DataBaseEPPS.GetUsers().Find(u => u.Login == "admin"));
            Dialogi.Pole<TextBox>(dialog, "passwdEdit").Text = "haslo2";
            Dialogi.Pole<TextBox>(dialog, "passwd2Edit").Text = "haslo2";
            Dialogi.Ok(dialog);
            // The administrator's dialog sets the password without asking for the current one.
            Assert.True(Dialogi.Zaloguj("admin", "haslo2"));
        }

        // With FolderData empty the database lives in the user folder: the restore must reopen it there.
        [Fact]
        public void Kopia_OdtwarzaUsunietyWiersz()
        {
            string xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The variable is pointed at the test folder before AppUserPath is read, and restored
            // in finally.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            try
            {
                // A second database replaces the static one, this time in the user folder.
                Dialogi.NowaBaza(Info_Ewidencja.Settings.Settings.AppUserPath);
                DBGroup strona = new DBGroup();
                AppOptions opcje = new AppOptions();
                opcje.Options.FolderData = "";
                // Hands the options to the page registered under the key "db".
                BaseGroup.SetOptionsData(new Dictionary<string, BaseGroup> { { "db", strona } }, opcje);
                Firmy druga = new Firmy { Nazwa = "Druga" };
                InstanceDB.DataBaseEPPS.InsertFirma(druga);
                string kopia = Path.Combine(folder, "kopia.bac");

                // Okna types the backup path into the file dialog the backup opens.
                using (new Okna { Plik = kopia }) Dialogi.Klik(strona, "backup_DBButton_Click");
                string info = null;
                // The message DeleteFirma returns through info is not checked.
                InstanceDB.DataBaseEPPS.DeleteFirma(druga, ref info);
                Assert.DoesNotContain(InstanceDB.DataBaseEPPS.GetFirmy(), f => f.Nazwa == "Druga");
                using (new Okna { Plik = kopia }) Dialogi.Klik(strona, "restore_DBButton_Click");

                // The firm deleted after the backup is back, so the restore replaced the database
                // and reopened it.
                Assert.Contains(InstanceDB.DataBaseEPPS.GetFirmy(), f => f.Nazwa == "Druga");
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
            }
        }
    }
}
