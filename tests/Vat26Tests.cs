/*
 * Drives the vat26 printing form (WydrukiForm) against a throwaway database. NowaBaza builds that
 * database from the program's embedded scripts and stores one company both in the static firma
 * field and as Settings.DefaultFirma, so each test that opens a form calls it first. Private
 * members of WydrukiForm and SaveZestawDialog are reached by reflection through the Prywatne
 * flags, and Docs returns the form's document list. Before the class is first used, the static
 * constructor copies the office code list and the PDF templates next to the host executable, which
 * the export and code lookup need.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Belvator.DataBase;
using Info_Ewidencja.Components;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Documents;
using Info_Ewidencja.Modules;
using PdfSharp.Pdf.IO;
using Xunit;
using Ustawienia = Info_Ewidencja.Settings.Settings;

namespace Tests
{
    public class Vat26Tests
    {
        /// <summary>
        /// Flags that reach the private instance field docs and the private methods OkClick,
        /// SaveZestaw and ExportToPdf.
        /// </summary>
        const BindingFlags Prywatne = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Set by NowaBaza and read afterwards by ZestawZapisanyIOtwartyPonownie when it attaches
        /// vehicles and looks up saved sets.
        /// </summary>
        static Firmy firma;

        // The program reads USCodes.txt and pdf\ beside its executable (Application.StartupPath);
        // under the test host that is the host's folder, so the copies from the output go there.
        static Vat26Tests()
        {
            // The test output folder, where the build places USCodes.txt and the pdf templates.
            string src = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "pdf"));
            // Overwrite is true, so a file left by an earlier run does not make File.Copy throw.
            foreach (string f in new[] { "USCodes.txt", Path.Combine("pdf", "vat26.pdf"), Path.Combine("pdf", "upo.pdf") })
                File.Copy(Path.Combine(src, f), Path.Combine(Application.StartupPath, f), true);
        }

        // A fresh database with the program's scripts and one company, set as the default one.
        internal static void NowaBaza(string urzad)
        {
            // A new GUID-named folder on every call, so no test sees rows written by another.
            string folder = Path.Combine(Path.GetTempPath(), "vat26_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The instance is discarded; the following lines reach the database through the static
            // InstanceDB.DataBaseEPPS that this constructor is expected to set.
            new InstanceDB(folder);
            Assembly asm = typeof(WydrukiForm).Assembly;
            Func<string, string> skrypt = n => new StreamReader(asm.GetManifestResourceStream("Info_Ewidencja.Scripts." + n)).ReadToEnd();
            foreach (string line in skrypt("Database.txt").Split('\n'))
            {
                // Each line of Database.txt is split on '|' and row[1] names the script resource
                // to run; lines without a '|' (such as a trailing empty line) give one element and
                // are skipped.
                string[] row = line.Trim().Split('|');
                if (row.Length > 1)
                    InstanceDB.DataBaseEPPS.UpdateDatabase(skrypt(row[1]));
            }
            firma = new Firmy { Nazwa = "Transport Kowalski", NIP = "5250001009", REGON = "012345678", Telefon = "22 123 45 67", UrzadSkarbowy = urzad };
            InstanceDB.DataBaseEPPS.InsertFirma(firma);
            // Forms created afterwards read their company data from this default.
            Ustawienia.DefaultFirma = firma;
        }

        static Documents Docs(WydrukiForm form)
        {
            // Reflection on the private docs field of the form; it throws if the field is renamed.
            return (Documents)typeof(WydrukiForm).GetField("docs", Prywatne).GetValue(form);
        }

        [Fact]
        public void NowyFormularzWypelnionyDanymiFirmy()
        {
            NowaBaza("Pierwszy Mazowiecki Urząd Skarbowy Warszawa");
            WydrukiForm form = new WydrukiForm(false);
            form.LoadPdf();
            Document doc = Docs(form).DocItems[0];

            Assert.Equal("5250001009", doc.GetField("1").Value);
            // Fields are checked by their ids in the document; "9" is expected to be the company
            // name upper-cased, then "; ", then its REGON.
            Assert.Equal(true, doc.GetField("8.1").Value);
            Assert.Equal("TRANSPORT KOWALSKI; 012345678", doc.GetField("9").Value);
            // Compared with today's date in dd-MM-yyyy form.
            Assert.Equal(DateTime.Now.ToString("dd-MM-yyyy"), doc.GetField("14").Value);
            // The first document must be the one bound to the view panel, which is expected to
            // hold exactly two child controls.
            Assert.Same(doc, ((DocumentPanel)Ustawienia.DocItemView.Controls["m_panelView"]).Document);
            Assert.Equal(2, ((DocumentPanel)Ustawienia.DocItemView.Controls["m_panelView"]).Controls.Count);
        }

        [Fact]
        public void ZestawZapisanyIOtwartyPonownie()
        {
            NowaBaza("Pierwszy Mazowiecki Urząd Skarbowy Warszawa");
            var pojazdy = new[] { new Pojazdy { Marka = "Fiat", Model = "Ducato" }, new Pojazdy { Marka = "Iveco", Model = "Daily" } };
            foreach (Pojazdy p in pojazdy)
            {
                p.Firma = firma;
                p.TypSilnika = InstanceDB.DataBaseEPPS.GetTypySilnikow()[0];
                InstanceDB.DataBaseEPPS.InsertPojazd(p);
            }
            WydrukiForm form = new WydrukiForm(false);
            form.LoadPdf();
            Documents docs = Docs(form);
            // The vehicle rows start from the company's vehicles.
            Assert.Equal("FIAT DUCATO", docs.DocItems[0].GetField("w1b").Value);
            Assert.Equal("IVECO DAILY", docs.DocItems[0].GetField("w2b").Value);

            SaveZestawDialog dlg = new SaveZestawDialog();
            dlg.Docs = docs;
            // Calling the private OkClick runs the save without showing the dialog modally; it
            // must set DialogResult.OK and put the document list into edit mode.
            typeof(SaveZestawDialog).GetMethod("OkClick", Prywatne).Invoke(dlg, null);
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.True(docs.Edit);
            // The vehicle list is stored as IDs each followed by '|' with a leading '|'; vehicles
            // with IDs 1 and 2 give "|1|2|".
            Assert.Equal("|" + pojazdy[0].ID + "|" + pojazdy[1].ID + "|", InstanceDB.DataBaseEPPS.GetZestawyByFirma(firma)[0].ListaPojazdow);

            // A later save updates the same set.
            docs.DocItems[0].GetField("w1c").SetValue("WX 12345");
            // Once the list is in edit mode, SaveZestaw must update the stored set rather than
            // insert another, which the single-row check confirms.
            Assert.True((bool)typeof(WydrukiForm).GetMethod("SaveZestaw", Prywatne).Invoke(form, null));
            Assert.Single(InstanceDB.DataBaseEPPS.GetZestawyByFirma(firma));

            WydrukiForm form2 = new WydrukiForm(true);
            // Reloads the stored set into a second form, passing the vehicle list from the first
            // one.
            form2.LoadData(InstanceDB.DataBaseEPPS.GetZestawyByFirma(firma)[0], docs.ListaPojazdow);
            // The full document data must survive the save and reload unchanged, including the
            // edited w1c field.
            Assert.Equal(docs.GetDocumentsData(), Docs(form2).GetDocumentsData());
            Assert.Equal("WX 12345", Docs(form2).DocItems[0].GetField("w1c").Value);
        }

        [Fact]
        public void BladWalidacjiNaLiscie()
        {
            // An empty tax office name leaves the office field empty, which validation counts as
            // an error.
            NowaBaza("");
            WydrukiForm form = new WydrukiForm(false);
            form.LoadPdf();
            Documents docs = Docs(form);
            docs.DocItems[0].GetField("1").SetValue("525-000-10-09");

            docs.CheckDocuments();
            Ustawienia.DocItemView.ClearViewMessages();

            // The missing tax office is an error; the malformed NIP is listed only as a warning.
            Assert.Equal(1, Ustawienia.DocItemView.GetErrorsCount());
            // The message list holds the error and the NIP warning, two items.
            Assert.Equal(2, ((ListView)Ustawienia.DocItemView.Controls["m_listMessages"]).Items.Count);
        }

        [Fact]
        public void EksportDoPdf()
        {
            NowaBaza("Pierwszy Mazowiecki Urząd Skarbowy Warszawa");
            WydrukiForm form = new WydrukiForm(false);
            form.LoadPdf();
            string folder = Path.Combine(Path.GetTempPath(), "vat26pdf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            // ExportToPdf returns a text ending in ';'; trimming it leaves the path of the single
            // exported file.
            string plik = ((string)typeof(WydrukiForm).GetMethod("ExportToPdf", Prywatne).Invoke(form, new object[] { folder })).TrimEnd(';');

            // Import mode opens the file read-only so its pages can be counted.
            Assert.Equal(2, PdfReader.Open(plik, PdfDocumentOpenMode.Import).PageCount);
            // pdftotext with "-" as its output writes the extracted text to standard output, which
            // is read here; it must be on the PATH.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + plik + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string tekst = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Contains("5250001009", tekst);
        }

        [Fact]
        public void KodUrzeduZPliku()
        {
            // Built without a database or form; field "5" is the tax office field, whose code
            // comes from the USCodes.txt copied by the static constructor.
            PageUSTextField pole = (PageUSTextField)new Vat_26_Document(new Documents(), true).GetField("5");

            // Given in lower case, so the lookup must ignore letter case to find the code.
            pole.SetValue("pierwszy mazowiecki urząd skarbowy warszawa");
            Assert.Equal("1471", pole.GetCodeNumber());
            pole.SetValue("Urząd Skarbowy Nieistniejące");
            // A name missing from the file yields an empty code, not an exception.
            Assert.Equal("", pole.GetCodeNumber());
        }
    }
}
