/*
 * Runs the e-declaration path against a local gateway. The BramkaSerwer fixture is created once
 * before the class's tests and disposed after them: it starts a Python gateway script, reads its
 * port and rewrites the TestGate_URL setting before any test sends. Declarations are built by
 * Dokument and serialized with Adapter.GetBuffer. The unsigned one is sent and its UPO fetched and
 * printed. The signed one first passes through eSigner with a temporary certificate, and its
 * signature is verified before sending. A separate test round-trips authorization data through a
 * windows-1250 file.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Belvator.DataBase;
using Info_Ewidencja.classes;
using Info_Ewidencja.eDek2014;
using Info_Ewidencja.eDek2014.VAT26;
using Info_Ewidencja.eDeklaracjeClass;
using Xunit;

namespace Tests
{
    // Starts the gateway stand-in (stubs/Gateway) on a free port and points the TestGate_URL setting at it.
    public class BramkaSerwer : IDisposable
    {
        readonly Process serwer;
        readonly string folder = Path.Combine(Path.GetTempPath(), "bramka_" + Guid.NewGuid().ToString("N"));

        public BramkaSerwer()
        {
            // /usr/bin/python3 is used when present, otherwise python3 is looked up on PATH. The
            // script gets a port argument of 0 and its data folder.
            ProcessStartInfo psi = new ProcessStartInfo(File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3",
                "\"" + Skrypt() + "\" 0 \"" + folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            serwer = Process.Start(psi);
            // The port is the text after the first colon up to a comma: a line "x:8123,y" gives
            // "8123". ReadLine blocks until the script prints. If the script exits silently,
            // ReadLine returns null and the constructor throws.
            string port = serwer.StandardOutput.ReadLine().Split(':')[1].Split(',')[0];
            // The settings object is found by type name in the program's assembly. The indexer
            // changes the value in memory only, since nothing calls Save.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(BramkaEdek).Assembly
                .GetType("Info_Ewidencja.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["TestGate_URL"] = "http://127.0.0.1:" + port + "/";
        }

        static string Skrypt([CallerFilePath] string plik = "")
        {
            // The path is resolved from this source file's compile-time location.
            return Path.Combine(Path.GetDirectoryName(plik), "..", "stubs", "Gateway", "gateway_server.py");
        }

        public void Dispose()
        {
            // The server is killed and waited for before the folder it writes to is deleted.
            serwer.Kill();
            serwer.WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    public class EDeklaracjeTests : IClassFixture<BramkaSerwer>
    {
        /// <summary>
        /// DaneAutoryzujace is filled only for the unsigned variant. The signed variant goes
        /// through eSigner instead.
        /// </summary>
        static Deklaracja Dokument(bool podpisany)
        {
            Deklaracja dek = new Deklaracja();
            dek.Naglowek = new TNaglowek { CelZlozenia = 1, KodUrzedu = TKodUS.Item1471, Data = new TNaglowekData { Value = DateTime.Today }, KodFormularza = new TNaglowekKodFormularza(), WariantFormularza = 1 };
            dek.Podmiot1 = new DeklaracjaPodmiot1 { Item = new TIdentyfikatorOsobyFizycznej2 { NIP = "1234563218", Nazwisko = "Kowalski", ImiePierwsze = "Jan", DataUrodzenia = new DateTime(1980, 3, 5) } };
            dek.PozycjeSzczegolowe = new PozycjeSzczegolowe { P_C = new PozycjeSzczegoloweP_C[0] };
            if (!podpisany)
                dek.DaneAutoryzujace = new DaneAutoryzujace { Item = "85030512345", ItemElementName = ItemChoiceType.PESEL, ImiePierwsze = "Łukasz", Nazwisko = "Kowalski", DataUrodzenia = new DateTime(1980, 3, 5), Kwota = 1000m };
            return dek;
        }

        static string Pole(PrintUpo print, string nazwa)
        {
            // PrintUpo keeps its printable values in private string fields, read here by name.
            return (string)typeof(PrintUpo).GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(print);
        }

        [Fact]
        public void NiepodpisanaDeklaracjaWyslanaIUpoDoWydruku()
        {
            BramkaEdek bramka = new BramkaEdek(true);
            Deklaracje dek = bramka.TestWyslijNiepodpisany(Adapter.GetBuffer(Dokument(false), typeof(Deklaracja)));
            // A reference number is 32 lowercase hex digits.
            Assert.Matches("^[0-9a-f]{32}$", dek.RefId);

            // The result fields of dek are checked after the call, which takes it by ref.
            bramka.TestPobierzUpo(ref dek);
            Assert.Equal("200", dek.ResultCode);
            Assert.True(dek.IsUpo);

            PrintUpo print = new PrintUpo();
            print.GetPrintData(dek);
            Assert.Equal(dek.RefId, Pole(print, "NumerReferencyjny"));
            Assert.Equal("1471", Pole(print, "UrzadSkarbowy"));
            // The first identifier comes from Podmiot1's NIP, the second from the PESEL in
            // DaneAutoryzujace, each after its label and three spaces.
            Assert.Equal("NIP   1234563218", Pole(print, "Nip1"));
            Assert.Equal("PESEL   85030512345", Pole(print, "Nip2"));
        }

        [Fact]
        public void DaneAutoryzujaceZapisaneWInnymKodowaniuWracajaBezZmian()
        {
            // "Ł" lies outside ASCII, so it comes back intact only if the file is written and read
            // in windows-1250 as declared.
            Encoding cp1250 = Encoding.GetEncoding(1250);
            string plik = Path.GetTempFileName();
            Dokument(false).DaneAutoryzujace.SaveToFile(plik, cp1250);
            Assert.Contains("encoding=\"windows-1250\"", File.ReadAllText(plik, cp1250));

            DaneAutoryzujace wczytane = DaneAutoryzujace.LoadFromFile(plik, cp1250);
            File.Delete(plik);
            Assert.Equal("Kowalski Łukasz", wczytane.Nazwisko + " " + wczytane.ImiePierwsze);
        }

        [Fact]
        public void NieznanyNumerReferencyjnyBezUpo()
        {
            // The reference number is known to no gateway submission. Upo is given a value so the
            // test can show that a failed fetch leaves it in place.
            Deklaracje dek = new Deklaracje { RefId = "0123456789abcdef0123456789abcdef", Upo = "poprzednie" };
            new BramkaEdek(true).TestPobierzUpo(ref dek);
            Assert.NotEqual("200", dek.ResultCode);
            Assert.False(dek.IsUpo);
            Assert.Equal("poprzednie", dek.Upo);
            Assert.Contains(dek.RefId, dek.ResultDesc);
        }

        // A self-signed test certificate in CurrentUser\My (Mono keeps its key in the container named by the certificate's hash);
        // the certificate dialog is answered the way a person would: the row selected, then OK.
        [Fact]
        public void PodpisanaDeklaracjaMaWaznyPodpisIJestWyslana()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048);
            // The certificate is self-signed: issuer and subject are equal, the key signs itself,
            // and it is valid from yesterday for a year.
            Mono.Security.X509.X509CertificateBuilder builder = new Mono.Security.X509.X509CertificateBuilder(3) { SerialNumber = new byte[] { 1 }, IssuerName = "CN=Test Podpis", SubjectName = "CN=Test Podpis", NotBefore = DateTime.Now.AddDays(-1), NotAfter = DateTime.Now.AddYears(1), SubjectPublicKey = rsa, Hash = "SHA256" };
            byte[] raw = builder.Sign(rsa);
            X509Certificate2 cert = new X509Certificate2(raw);
            RSACryptoServiceProvider klucz = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = BitConverter.ToString(new Mono.Security.X509.X509Certificate(raw).Hash).Replace("-", "") });
            // The private key goes into that container and persists there, so the certificate
            // added to the store has a usable private key.
            klucz.ImportParameters(rsa.ExportParameters(true));
            klucz.PersistKeyInCsp = true;
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(cert);

            // wybierz starts as null so the delegate can refer to itself and unsubscribe once it
            // succeeds.
            EventHandler wybierz = null;
            wybierz = delegate
            {
                Form dialog = Application.OpenForms.OfType<eDeklaracje.Forms.CertyfikatyDialog>().FirstOrDefault();
                if (dialog == null) return;
                ListView lista = dialog.Controls.OfType<ListView>().First();
                foreach (ListViewItem item in lista.Items)
                    item.Selected = (string)item.Tag == cert.Thumbprint;
                // Mono reports no selected item until the list has a handle, which an early idle call can precede: wait for the next one.
                if (lista.SelectedItems.Count == 0) return;
                Application.Idle -= wybierz;
                // Setting DialogResult closes the modal dialog with OK.
                dialog.DialogResult = DialogResult.OK;
            };
            Application.Idle += wybierz;
            string plik = Path.GetTempFileName();
            File.WriteAllBytes(plik, Adapter.GetBuffer(Dokument(true), typeof(Deklaracja)));
            eDeklaracje.eSigner signer = new eDeklaracje.eSigner();
            try
            {
                // Input and output are the same file. The idle handler above answers the
                // certificate dialog during this call.
                signer.Sign(plik, plik);
            }
            finally
            {
                // Cleanup runs even when signing fails: the certificate leaves the store, the key
                // container is no longer persisted and is cleared, and the temp file is deleted.
                store.Remove(cert);
                store.Close();
                klucz.PersistKeyInCsp = false;
                klucz.Clear();
                File.Delete(plik);
            }

            // Base64Signed holds the signed XML bytes, decoded here as UTF-8.
            byte[] podpisany = Convert.FromBase64String(signer.Base64Signed);
            XmlDocument xml = new XmlDocument { PreserveWhitespace = true };
            xml.LoadXml(Encoding.UTF8.GetString(podpisany));
            SignedXml signedXml = new SignedXml(xml);
            signedXml.LoadXml((XmlElement)xml.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // Passing true checks only the signature value and skips chain building, which a
            // self-signed certificate would fail.
            Assert.True(signedXml.CheckSignature(cert, true));

            Deklaracje dek = new BramkaEdek(true).TestWyslijPodpisany(podpisany);
            Assert.Matches("^[0-9a-f]{32}$", dek.RefId);
            // Edek holds the sent document, which must still carry the signature.
            Assert.Contains("SignatureValue", dek.Edek);
        }
    }
}
