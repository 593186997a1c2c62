/*
 * The main MDI window of the application: it runs the startup sequence, hosts module forms as tabs
 * and keeps the ribbon and status bar in step with license and login state. After construction,
 * MainForm_Shown loads options, opens the database, applies embedded schema scripts, reads or asks
 * for the license, checks for an application update and finally shows the login dialog. The
 * private close flag is shared by the license and update steps: once set, Shown stops early and
 * FormClosing skips its confirmation question. The update check only downloads; StartUpdate, which
 * is public, runs the installer later, and only if UpdateApp set is_update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Modules;
using Info_Ewidencja.Settings;
using Info_Ewidencja.Options;
using Info_Ewidencja.classes;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using Belvator.DataBase;
using System.Diagnostics;
using System.IO;

namespace WindowsApplication1
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Application options; loaded in Shown and reloaded each time the settings dialog opens,
        /// so both see what is stored.
        /// </summary>
        AppOptions options;
        /// <summary>
        /// Maps a ribbon button's Tag string to the form type that module_ItemClick creates for it.
        /// </summary>
        Dictionary<string, Type> lista_modulow;
        /// <summary>
        /// Set when the window is closed by code rather than by the user; stops the startup steps
        /// and suppresses the exit question.
        /// </summary>
        private bool close;
        /// <summary>
        /// True only after an update was downloaded with OK; StartUpdate checks it.
        /// </summary>
        private bool is_update;

        public MainForm()
        {           
            // Must exist before AddModules fills it below.
            lista_modulow = new Dictionary<string, Type>();
            InitializeComponent();
            // Needs rgbSkins, which InitializeComponent creates.
            InitSkinsGalery();

            //na wszelki wypadek od razu przypisuje domyślny skórkę
            UserLookAndFeel.Default.SetSkinStyle(Info_Ewidencja.Properties.Settings.Default.SkinName);
            this.Text = Settings.AppName;
            options = new AppOptions();
            AddModules();
            System.Threading.Thread.Sleep(4000);
        }        

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Options must be loaded first because the database folder and the update switch come
            // from them.
            options.LoadOption();
            InstanceDB db = new InstanceDB(options.Options.FolderData);

            // On a database error the method returns before the license, update and login steps,
            // so the user is never offered login.
            if(InstanceDB.DataBaseEPPS.DbError)
            {
                CommonDialogs.MessageBoxError(InstanceDB.DataBaseEPPS.ErrorDesc);
                return;
            }
            // Schema upgrades run before any license or login dialog, so they happen on every
            // start with a working database.
            SprawdzWersjeDB();
            //sprawdzam czy jest zapisana licencja
            if (File.Exists(Path.Combine(Settings.AppUserPath, "Register.txt")))
            {

                StreamReader stream = new StreamReader(Path.Combine(Settings.AppUserPath, "Register.txt"));
                string result = stream.ReadToEnd();
                stream.Close();
                // The file holds Base64 of "NIP;key", as written by LoadLicencja, so reg[0] is the
                // NIP and reg[1] the key.
                result = Settings.Base64Decode(result);
                string[] reg = result.Split(';');
          
                // Content that does not split into exactly two parts is ignored: no license dialog
                // appears and startup goes on.
                if (reg.Length == 2)
                {
                    Licencja licencja = new Licencja();
                    //array[1] to numer rejestracji
                    int status = licencja.SprawdzLicencje(reg[1],reg[0]);
                    StatusyLicencji(status, licencja, reg[0]);
                }
            }
            else
            {
                LoadLicencja();
            }
            // LoadLicencja or a declined trial may have closed the form; the remaining steps must
            // not run then.
            if (close) return;
            //sprawdzanie czy są dostępne nowe aktualizacje            
          
            UpdateApp();
            // UpdateApp sets close after a completed download, so login is skipped when the
            // application is about to update.
            if (close) return;
            System.Threading.Thread.Sleep(1000);
            ZalogujDoAplikacji();            
        }

        /// <summary>
        /// Acts on the result code of Licencja.SprawdzLicencje; a code outside 0 to 6 does nothing,
        /// leaving the label and Settings.IsTrial as they were.
        /// </summary>
        public void StatusyLicencji(int status, Licencja licencja, string nip)
        {

            switch(status)
            {
                //przypadek kiedy kod źródłowy nie pasuje do generatora
                case 0:
                    // Code 0 reports a key for another product and asks for a new key through
                    // LoadLicencja.
                    CommonDialogs.MessageBoxError("Klucz licencyjny nie jest przeznaczony dla tego produktu.");
                    LoadLicencja();
                    break;
                case 1:
                    // Code 1 shows the trial dialog with the days left; Yes continues, any other
                    // answer closes the application.
                    TrialInfoDialog dlg = new TrialInfoDialog(licencja.PozostaloDni);
                   
                    if (dlg.ShowDialog() == DialogResult.Yes)
                    {
                        LicenseMessage(false, nip);
                        Settings.IsTrial = true;                         
                    }
                    else
                    {
                        close = true;
                        this.Close();
                    }
                    // Runs after both branches, so the label and the trial flag end up taken from
                    // the checked license.
                    LicenseMessage(licencja.IsTrial, nip);
                    Settings.IsTrial = licencja.IsTrial;
                    
                    break;
                case 2:
                    // Code 2 shows the same dialog but continues whatever the answer.
                    TrialInfoDialog dlg2 = new TrialInfoDialog(licencja.PozostaloDni);
                    dlg2.ShowDialog();
                    LicenseMessage(licencja.IsTrial, nip);
                    Settings.IsTrial = licencja.IsTrial;
                    break;
                case 3:
                case 4:
                case 5:
                    // Codes 3 to 5 only update the status bar and trial flag.
                    LicenseMessage(licencja.IsTrial, nip);
                    Settings.IsTrial = licencja.IsTrial;
                    break;
                case 6:
                    // Code 6 asks for a key again, as if no license file existed.
                    LoadLicencja();
                    break;
                    
            }
        }

        private void ZalogujDoAplikacji()
        {
            LoginDialog login = new LoginDialog();
            if (login.ShowDialog() == DialogResult.OK)
            {
                // Both ribbon groups start hidden in the designer and are shown only after a
                // successful login.
                modules.Visible = true;
                vat26_group.Visible = true;
                if (Settings.LoginUser != null)
                {
                    loginName.Caption = "Jesteś zalogowany jako: " + Settings.LoginUser.Login;
                    // Only called when a user is set, because UserPermision reads its flags
                    // without a null check.
                    UserPermision();
                }
                if(Settings.DefaultFirma != null)
                {
                    firmaLabel.Caption = "Firma: " + Settings.DefaultFirma.Nazwa;
                }
                login_Item.Enabled = false;
                logout_Item.Enabled = true;
            }
            // Disposed on both OK and cancel, since the dialog is created anew on each call.
            login.Dispose();
        }
        private void UserPermision()
        {
            // Each module button's visibility mirrors one view flag of the logged-in user, set
            // both ways so a new login overrides the previous user's state.
            if (!Settings.LoginUser.FirmyWidok)
            {
                firmy.Visibility = BarItemVisibility.Never;
            }
            else
            {
                firmy.Visibility = BarItemVisibility.Always;
            }
            if (!Settings.LoginUser.OsobyWidok)
            {
                pracownicy.Visibility = BarItemVisibility.Never;
            }
            else
            {
                pracownicy.Visibility = BarItemVisibility.Always;
            }
            if (!Settings.LoginUser.PojazdyWidok)
            {
                pojazdy.Visibility = BarItemVisibility.Never;
            }
            else
            {
                pojazdy.Visibility = BarItemVisibility.Always;
            }
            if (!Settings.LoginUser.WyjazdyWidok)
            {
                wyjazdy.Visibility = BarItemVisibility.Never;
            }
            else
            {
                wyjazdy.Visibility = BarItemVisibility.Always;
            }
        }

        private void LoadLicencja()
        {
            LoadLicenseDialog dlg = new LoadLicenseDialog();
                    
            // On OK the key is stored and shown; Settings.IsTrial is not changed here.
            if(dlg.ShowDialog()== System.Windows.Forms.DialogResult.OK)
            {
                //zapisuje licencje do pliku
                StreamWriter stream = new StreamWriter(Path.Combine(Settings.AppUserPath, "Register.txt"));
                // Writes "NIP;key" as Base64, the same layout MainForm_Shown splits on ';'.
                stream.WriteLine(Settings.Base64Encode(dlg.NIP + ";" + dlg.Key));
                stream.Close();    
                        
                    
                LicenseMessage(dlg.IsTrial, dlg.NIP);
            }
            else//jeżeli nie wpiszę klucza
            { 
                // Without a key the application closes; close stops the rest of startup and skips
                // the exit question.
                close = true; 
                this.Close();
            } 
        }
        private void LicenseMessage(bool is_trial, string nip)
        { 
            // A full license also hides the status-bar button for entering a key; a trial keeps
            // it.
            if(is_trial)
            {   
                licenseLabel.Caption = "Licencja testowa zarejestrowana dla NIP " + nip;
            }
            else
            {
                licenseLabel.Caption = "Licencja zarejestrowana dla NIP " + nip;
                kluczButton.Visibility = BarItemVisibility.Never;
            }
         }
        
        //po załadowaniu nowego okna, przenoszę zakładkę do pierwszej strony okna
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {

            // The ribbon merges child ribbons (MdiMergeStyle Always), so selecting the first
            // merged page shows the active module's own tab.
            if (main_nav_control.MergedPages.Count > 0)
            {
                main_nav_control.SelectedPage = main_nav_control.MergedPages[0];
            }
        } 



        private void setting_Item_ItemClick(object sender, ItemClickEventArgs e)
        {

            try
            {
                SettingDialog dlg = new SettingDialog();               
                // Reloads stored options first so the dialog shows saved values, not edits
                // cancelled earlier.
                options.LoadOption();
                dlg.SetReportOptionsData(options);
                DialogResult result = dlg.ShowDialog();



                if (result == DialogResult.OK)
                {
                    // Options are written only when the dialog ends with OK.
                    options.SaveOptions();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        private void logout_Item_ItemClick(object sender, ItemClickEventArgs e)
        {
            login_Item.Enabled = true;
            logout_Item.Enabled = false;
            loginName.Caption = string.Empty;
            firmaLabel.Caption = "Firma:[--------]";
            // Clearing the user and hiding both groups returns the UI to its state before login.
            Settings.LoginUser = null;
            modules.Visible = false;
            vat26_group.Visible = false;
        }

        private void login_Item_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZalogujDoAplikacji();
        }

        private void AddModules()
        {
            // The keys must equal the Tag values of the firmy, pracownicy, pojazdy and wyjazdy
            // buttons set in the designer.
            lista_modulow.Add("firmy", typeof(FirmyForms));

            lista_modulow.Add("pracownicy", typeof(PracownicyForm));

            lista_modulow.Add("pojazdy", typeof(PojazdyForm));

            lista_modulow.Add("wyjazdy", typeof(WyjazdyFrom));
        }

        private void module_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // A Tag without a matching key throws KeyNotFoundException from the dictionary lookup.
            string klucz = e.Item.Tag.ToString();
            ModuleBase module = (ModuleBase)Activator.CreateInstance(lista_modulow[klucz]);
            try
            {
                // A data loading error is only reported; the form is still shown.
                module.GetData();
            }
            catch(Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
            // Setting MdiParent lets the DocumentManager show the form as a tab.
            module.MdiParent = this;
            module.Show();
           
            this.Cursor = Cursors.Default;
        }

        private void InitSkinsGalery()
        {
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(rgbSkins, false);
            // Renames the first three gallery groups, so InitSkinsGalery expects SkinHelper to
            // create at least three.
            rgbSkins.Gallery.Groups[0].Caption = "Standardowe (szybsze działanie)";
            rgbSkins.Gallery.Groups[1].Caption = "Standardowe";
            rgbSkins.Gallery.Groups[2].Caption = "Dodatkowe (wolniejsze działanie)";
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
           
            // Polish localizers for grids and editors, set before any module form is opened.
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new GridLocalizerPL();          
            DevExpress.XtraEditors.Controls.Localizer.Active = new LocalizerPL();

            
           
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        { 
            if(!close)
            {        
                // Asked only for user-initiated closing; answering No cancels the close.
                if(CommonDialogs.MessageBoxYesNo("Czy zamknąć aplikacje EPPS?") == DialogResult.No)
                {
                    e.Cancel = true;  
                }
            }

            // The active skin is saved even when closing was cancelled.
            Info_Ewidencja.Properties.Settings.Default.SkinName = UserLookAndFeel.Default.ActiveSkinName;
            Info_Ewidencja.Properties.Settings.Default.Save();
         
           
        }

        private void exit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void UpdateApp()
        {
            try
            {
                //sprawdzanie czy są dostępne nowe aktualizacje            
                if (!options.Options.Update)
                {
                    // With updates switched off in options nothing is downloaded and is_update
                    // stays false.
                    return;
                }

                // Updates_URL is joined by plain concatenation, so it has to end with a separator.
                string versionpath = Info_Ewidencja.Properties.Settings.Default.Updates_URL;
                versionpath += "EPPSUpdate.txt";
                StreamReader Reader = new StreamReader(ServiceQuery(versionpath));
                string remote = Reader.ReadToEnd();
                // Both sides are compared as "major.minor.build"; the revision is dropped by
                // FormatVersion.
                string local = FormatVersion(System.Reflection.Assembly.GetEntryAssembly().GetName().Version);

                if (!IsUpdateRequired(remote, local))
                {
                    is_update = false;
                }
                else
                {
                    string updatepath = Info_Ewidencja.Properties.Settings.Default.Updates_URL + "EPPSUpdate.exe";

                    CommonDialogs.MessageBoxInfo("Dostępna jest nowsza wersja programu.\nPo kliknięciu \"OK\" rozpocznie się jej pobieranie");
                    
                   Form dialog=new UpdateProgressDialog(updatepath);
                   dialog.Owner = this;
                   dialog.TopMost = true;
                   DialogResult result = dialog.ShowDialog();

                   // Only an OK result marks the update as ready and closes the form without the
                   // exit question.
                   if (result == DialogResult.OK)
                   {
                       is_update = true;
                       close = true;
                       this.Close();
                   }
                    
                }
                
            }
            catch (Exception ex)
            {
                // Any failure, including a network timeout from ServiceQuery or an unparsable
                // version text, ends here and startup continues to login.
                CommonDialogs.MessageBoxError( String.Format("{0}{1}{2}", ex.Message,Environment.NewLine + Environment.NewLine, "Sprawdź połączenie z internetem lub skontaktuj się z dostawcą oprogramowania"));                          
            }
        }
        private Stream ServiceQuery(string query)
        {

            Stream result = null;
            try
            {
                System.Net.HttpWebRequest httpRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(query);
                httpRequest.ContentType = "text/xml; encoding='utf-8'";
                // A server that does not answer must not hold the start for long.
                httpRequest.Timeout = 10000;
                httpRequest.Method = "GET";
                // Returns the raw response stream; the caller reads it and any exception reaches
                // UpdateApp's handler.
                result = httpRequest.GetResponse().GetResponseStream();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
		
		/// <summary>
        /// Porównuje obecny stan programu z najnowszym zezsniejszym.
        /// </summary>
        /// <param name="remote">Najnowsza dostępna wersja</param>
        /// <param name="local">Obecna wersja programu.</param>
        /// <returns>Returns "true" if update is required.</returns>
        bool IsUpdateRequired(string remote, string local)
        {
            // Compares the first three dot-separated numbers in order and stops at the first that
            // differ; e.g. remote "1.4.0" and local "1.3.9" are equal at 1, then 4 > 3 gives true.
            // Equal versions return false, and fewer than three parts throw.
            bool result = false;

            string[] remarr = remote.Split('.');
            string[] locarr = local.Split('.');

            for (int i = 0; i < 3; i++)
            {
                int remoteNumber = Convert.ToInt32(remarr[i]);
                int localNumber = Convert.ToInt32(locarr[i]);

                result = (remoteNumber > localNumber);

                if (remoteNumber != localNumber)
                    return result;
            }

            return result;
        }
        public void StartUpdate()
        {
            if (is_update)
            {
                // Looks for the installer in the updates folder under the application's start
                // directory and runs it with /SILENT.
                string update = Path.Combine(Application.StartupPath, "updates", "EPPSUpdate.exe");
                if (File.Exists(update))
                {
                    Process proc = new Process();
                    proc.StartInfo.FileName = update;
                    proc.StartInfo.Arguments = "/SILENT";                   
                    proc.Start(); 
                }
                else
                {
                    CommonDialogs.MessageBoxInfo("Brak pliku aktualizacji");
                }
            }
        }
        static string FormatVersion(System.Version version)
        {
            return string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
        }

        private void message_ItemClick(object sender, ItemClickEventArgs e)
        {
            SendMailDialog dlg = new SendMailDialog();
            dlg.ShowDialog();
        }

        private void oprogramie_ItemClick(object sender, ItemClickEventArgs e)
        {
            AboutDialog dlg = new AboutDialog();
            dlg.ShowDialog();
        }

        private void list_item_ItemClick(object sender, ItemClickEventArgs e)
        {
            ListaZestawowDialog dlg = new ListaZestawowDialog();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;

                WydrukiForm module = new WydrukiForm(true);
                module.MdiParent = this;
                module.LoadData(dlg.Zestaw, dlg.ListaPojazdow);
                module.Show();
                this.Cursor = Cursors.Default;
            }
        }

        private void new_vat26_item_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            WydrukiForm module = new WydrukiForm(false);
            module.MdiParent = this;
            module.LoadPdf();
            module.Show();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Metoda sprawdza czy jest jakaś aktualizacja bazy danych
        /// </summary>
        private void SprawdzWersjeDB()
        {
            //pobieram aktualną wersję bazy danych
            InfoDB wersja = InstanceDB.DataBaseEPPS.GetWartoscByNazwa("Version");
            // The stored "Version" value must be an integer text.
            int wersja_nr = Convert.ToInt32(wersja.Wartosc);
            int actual_version;//aktualna wersja bazy danych       
            string line;//linia pliku


            string[] row;//poszczególne aktualizacje bazy danych


            //odczytuje plik z  wersjami bazy danych jakie są dostępne
            System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Each line of the embedded list is "number|script resource name" and is read in file
            // order.
            StreamReader _textStreamReader = new StreamReader(_assembly.GetManifestResourceStream("Info_Ewidencja.Scripts.Database.txt"));

            bool update_db = false;

            while ((line = _textStreamReader.ReadLine()) != null)
            {

                row = line.Split('|');
                if (row.Length == 0) break;

                // Because wersja_nr is raised after each applied script, the list must be in
                // ascending order; a lower number after a higher one is skipped.
                actual_version = Convert.ToInt32(row[0]);

                //jeżeli numer aktualnej wersji jest wyższy to aktualizuje bazą danych
                if (actual_version > wersja_nr)
                {
                    //pobieram skrypt do aktualizacji
                    StreamReader _sqlStreamReader = new StreamReader(_assembly.GetManifestResourceStream("Info_Ewidencja.Scripts." + row[1]));
                    //uruchamiam zapytanie
                    InstanceDB.DataBaseEPPS.UpdateDatabase(_sqlStreamReader.ReadToEnd());
                    // The version is saved after each script, so a failure later leaves the
                    // database at the last applied step.
                    _sqlStreamReader.Dispose();
                    //ustawiam numer wersji bazy danych na aktulany i zapisuje
                    wersja.Wartosc = actual_version.ToString();
                    InstanceDB.DataBaseEPPS.UpdateInfoDB(wersja);
                    wersja_nr = actual_version;
                    update_db = true;
                }
            }
            _textStreamReader.Dispose();

            //komnukat o aktualizacji bazy danych
            if (update_db)
            {
                // Shown once, however many scripts ran.
                CommonDialogs.MessageBoxInfo("Baza danych została zaktualizowana do najnowszej wersji");
            }

        }

        private void edek_item_ItemClick(object sender, ItemClickEventArgs e)
        {
            EdekListDialog dlg = new EdekListDialog();
            dlg.ShowDialog();
        }

        ~MainForm()
        {
            base.Dispose();
        }

        private void kluczButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Lets a trial user enter a full key later; cancelling the dialog closes the
            // application, as on startup.
            LoadLicencja();
        }     
    }
}
