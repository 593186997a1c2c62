/*
 * Tests SendMailDialog against local listeners. One test creates a self-signed certificate with
 * openssl, starts aiosmtpd with TLS and a Maildir handler on a free port, points the SmtpPort
 * setting at it and checks the single delivered message. The other points the setting at a bare
 * TcpListener and checks that a malformed address is refused with an error and no connection.
 * Helper processes have their output drained, and the certificate callback is added and removed
 * around the send.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Info_Ewidencja.Dialogs;
using Xunit;

namespace Tests
{
    // The program keeps its database and login in statics (InstanceDB, Settings): one collection, run in turn.
    public class MailTests
    {
        /// <summary>
        /// One folder serves the whole class. It is created by the sending test and not deleted
        /// afterwards.
        /// </summary>
        static readonly string folder = Path.Combine(Path.GetTempPath(), "h7mail_" + Guid.NewGuid().ToString("N"));

        // Points the program's SMTP port setting (its host is 127.0.0.1) at the given port.
        static void Serwer(int port)
        {
            object ustawienia = typeof(BaseForm).Assembly.GetType("Info_Ewidencja.Properties.Settings").GetProperty("Default").GetValue(null, null);
            // The settings indexer is reached by reflection and changes SmtpPort in memory only.
            ustawienia.GetType().GetProperty("Item", new[] { typeof(string) }).SetValue(ustawienia, port, new object[] { "SmtpPort" });
        }

        static int WolnyPort()
        {
            // Binding port 0 lets the OS pick an unused port. The listener is stopped so the mail
            // server can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static string Launcher([CallerFilePath] string zrodlo = "") { return Path.Combine(Path.GetDirectoryName(zrodlo), "aiosmtpd_mono.py"); }

        static bool Slucha(int port)
        {
            // The connection succeeds only once something is listening on the port.
            try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; }
        }

        static Process Uruchom(string plik, string argumenty)
        {
            Process p = Process.Start(new ProcessStartInfo(plik, argumenty) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Both streams are read asynchronously and discarded, so a child process never stalls
            // on a full redirected pipe.
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        static SendMailDialog Wiadomosc(string temat, string email, string tresc)
        {
            SendMailDialog dialog = new SendMailDialog();
            Dialogi.Pole<TextEdit>(dialog, "subjectEdit").Text = temat;
            Dialogi.Pole<TextEdit>(dialog, "emailEdit").Text = email;
            Dialogi.Pole<TextEdit>(dialog, "bodyEdit").Text = tresc;
            using (new Okna()) Dialogi.Ok(dialog);
            return dialog;
        }

        [Fact]
        public void Wiadomosc_OdebranaPrzezSerwer()
        {
            Directory.CreateDirectory(folder);
            Uruchom("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=127.0.0.1 -keyout " + folder + "/key.pem -out " + folder + "/cert.pem").WaitForExit();
            int port = WolnyPort();
            // aiosmtpd runs without setuid (-n) on the chosen port, with TLS from those files and
            // the Mailbox handler writing a Maildir under folder/mail.
            Process serwer = Uruchom("/usr/bin/python3", "-W ignore " + Launcher() + " -n -l 127.0.0.1:" + port
                + " --tlscert " + folder + "/cert.pem --tlskey " + folder + "/key.pem -c aiosmtpd.handlers.Mailbox " + folder + "/mail");
            // The self-signed server certificate has to be accepted. The callback is process-wide,
            // so finally removes it.
            RemoteCertificateValidationCallback zaufaj = (s, c, ch, b) => true;
            ServicePointManager.ServerCertificateValidationCallback += zaufaj;
            try
            {
                // The test polls up to 100 times at 100 ms, about 10 s, for the server to start
                // listening.
                for (int i = 0; i < 100 && !Slucha(port); i++) Thread.Sleep(100);
                Serwer(port);
                Assert.Equal(DialogResult.OK, Wiadomosc("Pytanie o program", "jan@example.com", "Tresc wiadomosci").DialogResult);

                string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(folder + "/mail/new")));
                // The delivered subject line combines the entered subject and the sender's
                // address.
                Assert.Contains("Subject: Pytanie o program, Od: jan@example.com", mail);
                // Removing \r makes the check independent of line endings. The blank line ends the
                // headers, so the body follows it unchanged.
                Assert.EndsWith("\n\nTresc wiadomosci", mail.Replace("\r", "").TrimEnd());
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback -= zaufaj;
                serwer.Kill();
            }
        }

        [Fact]
        public void BlednyAdres_OdrzuconyPrzedWyslaniem()
        {
            // A bare listener stands in for a server. Any connection attempt by the dialog would
            // show up as pending.
            TcpListener serwer = new TcpListener(IPAddress.Loopback, 0);
            serwer.Start();
            try
            {
                Serwer(((IPEndPoint)serwer.LocalEndpoint).Port);
                SendMailDialog dialog = Wiadomosc("Temat", "jan.example.com", "Tresc");
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                // The dialog reports the error on the e-mail field without sending.
                Assert.Equal("Błędny adres e-mail", Dialogi.Pole<DXErrorProvider>(dialog, "errorProvider").GetError(Dialogi.Pole<TextEdit>(dialog, "emailEdit")));
                Assert.False(serwer.Pending());
            }
            finally
            {
                serwer.Stop();
            }
        }
    }
}
