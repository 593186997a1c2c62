/*
 * Tells the user how many trial days are left, or that the license has expired, and lets them
 * enter a full key through the license-key dialog. A non-trial key is Base64-encoded together with
 * the NIP and saved under the user's app folder, and DialogResult becomes Yes. OK means the notice
 * was only acknowledged, and Cancel means the key dialog was dismissed.
 */
using System;
using System.Windows.Forms;
using Info_Ewidencja.Settings;
using System.IO;
using System.Security.Cryptography;

namespace Info_Ewidencja.Dialogs
{
    public partial class TrialInfoDialog : BaseForm
    {
        public Boolean ExitApp { get; set; }
        
        public TrialInfoDialog(Int32 dni)
        {
            InitializeComponent();
            // Only a negative count means expired; zero still shows the trial message with 0 days
            // left.
            if (dni < 0)
            {
                infoLab.Text = "Licencja straciła ważność.\nWykup nową licencje";
            }
            else
            {
                infoLab.Text = "Korzystasz z licencji testowej.\nPozostało jeszcze " + dni + " ważności licencji testowej";  
            }
        }

        protected override void OkClick()
        {
            base.OkClick();
            DialogResult = DialogResult.OK;
        }

        private void kluczLabel_Click(object sender, EventArgs e)
        {
            LoadLicenseDialog loadLicenceKeyDialog = new LoadLicenseDialog();
            loadLicenceKeyDialog.HideTrialButton();
            if (loadLicenceKeyDialog.ShowDialog() == DialogResult.OK)
            {                
                // A trial key is refused and DialogResult is left unchanged.
                if (loadLicenceKeyDialog.IsTrial)
                {
                    CommonDialogs.MessageBoxError("Wprowadziłeś licencję testową!.");                        
                }
                else
                {
                    // The file is overwritten each time with one line holding Base64 of "NIP;Key".
                    StreamWriter plik = new StreamWriter(Path.Combine(Settings.Settings.AppUserPath, "Register.txt"));
                    plik.WriteLine(Settings.Settings.Base64Encode(loadLicenceKeyDialog.NIP + ";" + loadLicenceKeyDialog.Key));
                    plik.Close();
                    CommonDialogs.MessageBoxInfo("Licencja została aktywowana.\n");
                    DialogResult = DialogResult.Yes;
                }
            }            
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }        
    }
}
