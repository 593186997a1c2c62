/*
 * Sends a VAT-26 declaration unsigned through the SendEdeklaracje dialog, against a gateway given
 * by the BramkaSerwer fixture, with the program's TestGate setting switched on. It builds its own
 * database from the embedded scripts, with a firm that is a natural person. It then fills the
 * document fields, stores a saved set and calls the dialog's private OkClick. A timer closes every
 * visible form the send opens, other than the dialog itself, so the call returns without input.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belvator.DataBase;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Documents;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit creates the BramkaSerwer fixture once for this class and passes it to no constructor
    /// here, so only its lifetime matters.
    /// </summary>
    public class SendEdeklaracjeTests : IClassFixture<BramkaSerwer>
    {
        // An unsigned send from the dialog: the declaration is stored with the gateway's RefId and linked to the set, now sent.
        [Fact]
        public void NiepodpisanaWysylkaZapisanaZNumerem()
        {
            // The office code is read from USCodes.txt beside the executable, which under the test host is the host's folder.
            if (!File.Exists(Path.Combine(Application.StartupPath, "USCodes.txt")))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "USCodes.txt"), Path.Combine(Application.StartupPath, "USCodes.txt"));
            string folder = Path.Combine(Path.GetTempPath(), "send_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            new InstanceDB(folder);
            Assembly program = typeof(SendEdeklaracje).Assembly;
            Func<string, string> skrypt = n => new StreamReader(program.GetManifestResourceStream("Info_Ewidencja.Scripts." + n)).ReadToEnd();
            // Each line of Database.txt names a script resource in the part after the '|'; the
            // scripts are applied in the file's order.
            foreach (string linia in skrypt("Database.txt").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                InstanceDB.DataBaseEPPS.UpdateDatabase(skrypt(linia.Split('|')[1]));
            Firmy firma = new Firmy { NIP = "1234563218", IsOsFiz = true, Nazwisko = "Kowalski", Imie = "Jan" };
            InstanceDB.DataBaseEPPS.InsertFirma(firma);
            Info_Ewidencja.Settings.Settings.DefaultFirma = firma;
            ((ApplicationSettingsBase)program.GetType("Info_Ewidencja.Properties.Settings").GetProperty("Default").GetValue(null))["TestGate"] = true;

            Documents docs = new Documents();
            Document doc = docs.AddDocument(true, DocType.VAT_26_Document, true);
            doc.GetField("1").SetValue("1234563218");
            doc.GetField("5").SetValue("Pierwszy Mazowiecki Urząd Skarbowy Warszawa");
            doc.GetField("6").SetValue(true);
            doc.GetField("8.2").SetValue(true);
            doc.GetField("9").SetValue("Kowalski; Jan; 05-03-1980");
            doc.GetField("14").SetValue(DateTime.Today.ToString("dd-MM-yyyy"));
            Zestaw zestaw = new Zestaw { Nazwa = "VAT-26", Status = StatusZestawu.Zapisany, Firma = firma };
            InstanceDB.DataBaseEPPS.InsertZestaw(zestaw);

            SendEdeklaracje dlg = new SendEdeklaracje(docs) { Zestaw = zestaw };
            dlg.Controls.Find("txtKwota", true)[0].Text = "1000";
            // Forms already open before the send are recorded so the timer leaves them alone.
            Form[] otwarte = Application.OpenForms.Cast<Form>().ToArray();
            Timer timer = new Timer { Interval = 100 };
            // A WinForms timer ticks only while messages are pumped, so it closes forms only while
            // OkClick shows something modal.
            timer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != dlg && f.Visible && !otwarte.Contains(f)).ToList()) f.Close(); };
            timer.Start();
            try { typeof(SendEdeklaracje).GetMethod("OkClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, null); }
            finally { timer.Dispose(); }

            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Zestaw zapisany = InstanceDB.DataBaseEPPS.GetZestawyByFirma(firma)[0];
            Assert.Equal(StatusZestawu.Wysłany, zapisany.Status);
            // The gateway's RefId is 32 lowercase hex digits.
            Assert.Matches("^[0-9a-f]{32}$", zapisany.Deklaracja.RefId);
            // The amount typed into txtKwota appears in the stored declaration XML.
            Assert.Contains(">1000</Kwota>", zapisany.Deklaracja.Edek);
            Assert.Equal(zapisany.Deklaracja.RefId, InstanceDB.DataBaseEPPS.GetDeklaracjeByFirma(firma).Single().RefId);
        }
    }
}
