/*
 * Covers the start-up paths: a new database, licence entry, login, and the update download and
 * check. Its own helpers work differently from Dialogi and Okna: Komunikaty runs an action while a
 * timer closes each message box and keeps its text. NowaBaza brings a database up to date through
 * MainForm's private SprawdzWersjeDB, on an instance made without running its constructor.
 * Logowanie builds on NowaBaza, adds a firm, sets the admin account's lock flag and fills the
 * login dialog. The update tests use local loopback servers, one that answers HTTP and one that
 * never replies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Belvator.DataBase;
using DevExpress.XtraEditors;
using Info_Ewidencja.Dialogs;
using WindowsApplication1;
using Xunit;
using AppSettings = Info_Ewidencja.Settings.Settings;

namespace Tests
{
    public class StartTests
    {
        const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;

        // Runs the action; every message box it opens is closed and its text collected.
        static List<string> Komunikaty(Action action)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because closing a form changes
                // Application.OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The text is read from the box form's private msgbox_text field.
                        texts.Add((string)f.GetType().GetField("msgbox_text", Priv).GetValue(f));
                        f.Close();
                    }
            };
            timer.Start();
            // The timer ticks only while the action pumps messages, so only boxes shown modally
            // inside it are closed.
            try { action(); } finally { timer.Stop(); }
            return texts;
        }

        static T Pole<T>(Control form, string name) where T : Control
        {
            // Find searches nested controls too; it takes the first match, and indexing throws
            // when no control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Ok(Form dlg)
        {
            dlg.GetType().GetMethod("OkClick", Priv).Invoke(dlg, null);
        }

        // A fresh database in a new folder, brought up to date by MainForm's own SprawdzWersjeDB.
        static List<string> NowaBaza(out string folder)
        {
            folder = Path.Combine(Path.GetTempPath(), "start_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            new InstanceDB(folder);
            // GetUninitializedObject gives a MainForm with no constructor run and no fields set,
            // which holds up only while SprawdzWersjeDB uses none of them.
            object main = FormatterServices.GetUninitializedObject(typeof(MainForm));
            return Komunikaty(() => typeof(MainForm).GetMethod("SprawdzWersjeDB", Priv).Invoke(main, null));
        }

        static LoginDialog Logowanie(bool zablokowany)
        {
            NowaBaza(out _);
            InstanceDB.DataBaseEPPS.InsertFirma(new Firmy { Nazwa = "Firma testowa", NIP = "1234563218" });
            // The lock test expects the admin account's message, so it relies on the first user
            // being admin.
            Users admin = InstanceDB.DataBaseEPPS.GetUsers()[0];
            admin.IsLocked = zablokowany;
            InstanceDB.DataBaseEPPS.UpdateUser(admin);
            // Both statics are cleared so the assertions see only what this login sets.
            AppSettings.LoginUser = null;
            AppSettings.DefaultFirma = null;
            var dlg = new LoginDialog();
            Pole<LookUpEdit>(dlg, "loginEdit").EditValue = "admin";
            Pole<TextBox>(dlg, "passwordEdit").Text = "admin";
            return dlg;
        }

        [Fact]
        public void VersionScripts_BuildFreshDatabaseFile()
        {
            string folder;
            List<string> msgs = NowaBaza(out folder);
            Assert.True(File.Exists(Path.Combine(folder, "InfoEwidencjaDB.db")));
            Assert.Equal("1", InstanceDB.DataBaseEPPS.GetWartoscByNazwa("Version").Wartosc);
            Assert.Contains(InstanceDB.DataBaseEPPS.GetUsers(), u => u.Login == "admin");
            // Building the database from scratch raises exactly one box, the update notice.
            Assert.Equal(new[] { "Baza danych została zaktualizowana do najnowszej wersji" }, msgs);
        }

        [Fact]
        public void LicenceDialog_EmptyKeyField_IsMarked()
        {
            var dlg = new LoadLicenseDialog();
            Pole<TextEdit>(dlg, "nipInput").Text = "1234563218";
            Assert.False(dlg.ValidateData());
            // The errorProvider field is read through typeof(BaseForm), because GetField on the
            // derived type does not return private fields declared on a base class.
            var provider = (DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)typeof(BaseForm).GetField("errorProvider", Priv).GetValue(dlg);
            // With only the NIP filled, the first key field carries the error.
            Assert.Equal("Wpisz klucz licencyjny", provider.GetError(Pole<TextEdit>(dlg, "key1")));
        }

        [Fact]
        public void LicenceDialog_FullKey_IsRefused()
        {
            var dlg = new LoadLicenseDialog();
            Pole<TextEdit>(dlg, "nipInput").Text = "1234563218";
            foreach (string key in new[] { "key1", "key2", "key3", "key4", "key5" })
                foreach (char c in "ABCD")
                    Pole<TextEdit>(dlg, key).Text += c;   // one character at a time, as typed
            List<string> msgs = Komunikaty(() => Ok(dlg));
            Assert.Equal(new[] { "Wprowadzony niepoprawny klucz licencyjny" }, msgs);
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
        }

        [Fact]
        public void Login_SetsUserAndCompany()
        {
            LoginDialog dlg = Logowanie(false);
            // A successful login shows no message box.
            Assert.Empty(Komunikaty(() => Ok(dlg)));
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal("admin", AppSettings.LoginUser.Login);
            // DefaultFirma was cleared beforehand, so the login itself picked the firm from the
            // database.
            Assert.Equal("Firma testowa", AppSettings.DefaultFirma.Nazwa);
        }

        [Fact]
        public void Login_LockedUser_IsRefused()
        {
            LoginDialog dlg = Logowanie(true);
            List<string> msgs = Komunikaty(() => Ok(dlg));
            Assert.Equal(new[] { "Konto użytkownika admin jest zablokowane" }, msgs);
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            // A refused login leaves LoginUser null.
            Assert.Null(AppSettings.LoginUser);
        }

        // UpdateApp itself compares with the entry assembly's version, which a test host's domain lacks:
        // the test starts at the download it offers and ends where StartUpdate looks for the file.
        [Fact]
        public void Update_Download_IsFoundByStartUpdate()
        {
            byte[] setup = Encoding.ASCII.GetBytes("setup");
            // The port is fixed because the address the program downloads from is.
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:8089/");   // Updates_URL
            server.Start();
            // A background thread, so it cannot keep the process alive if fewer than two requests
            // arrive.
            new Thread(() =>
            {
                // The first request finds no file on the server, the second gets it.
                HttpListenerContext brak = server.GetContext();
                brak.Response.StatusCode = 404;
                brak.Response.Close();
                HttpListenerContext ctx = server.GetContext();
                ctx.Response.ContentLength64 = setup.Length;
                ctx.Response.OutputStream.Write(setup, 0, setup.Length);
                ctx.Response.Close();
            }) { IsBackground = true }.Start();
            try
            {
                // The first download meets the 404 and does not end with OK.
                Assert.NotEqual(DialogResult.OK, new UpdateProgressDialog("http://127.0.0.1:8089/EPPSUpdate.exe").ShowDialog());
                // The second download receives the bytes; any message box it shows is closed.
                Komunikaty(() => new UpdateProgressDialog("http://127.0.0.1:8089/EPPSUpdate.exe").ShowDialog());
                var main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
                typeof(MainForm).GetField("is_update", Priv).SetValue(main, true);
                // Found: StartUpdate tries to start it (the stand-in file is no program) instead of "Brak pliku aktualizacji".
                Assert.Empty(Komunikaty(() => { try { main.StartUpdate(); } catch (System.ComponentModel.Win32Exception) { } }));
            }
            finally
            {
                server.Stop();
                // Removes the updates folder beside the host executable, where the download is
                // placed, so later runs start without the file.
                Directory.Delete(Path.Combine(Application.StartupPath, "updates"), true);
            }
        }

        // A server that takes the connection and never answers: the update check gives up instead of holding the start.
        [Fact]
        public void Update_SilentServer_GivesUp()
        {
            // Port 0 lets the system choose a free port; Accept is never called, but the system
            // still completes connections, so a request goes out and no reply comes back.
            var server = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            server.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/EPPSUpdate.txt";
            object main = FormatterServices.GetUninitializedObject(typeof(MainForm));
            try
            {
                // Run on a task so that the wait below can be bounded.
                var query = System.Threading.Tasks.Task.Run(() => typeof(MainForm).GetMethod("ServiceQuery", Priv).Invoke(main, new object[] { url }));
                Assert.True(((IAsyncResult)query).AsyncWaitHandle.WaitOne(60000));
                // The WebException is two levels down: the task's AggregateException wraps the
                // TargetInvocationException from Invoke, which wraps it.
                Assert.IsType<WebException>(query.Exception.InnerException.InnerException);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
