/*
 * Checks the subject, sender address and body typed into the dialog, then sends them as one
 * message through SendMail and reports the outcome in a message box. The sender address is not
 * passed separately; it is appended to the subject.
 */
using Info_Ewidencja.Mailing;
using System.Windows.Forms;

namespace Info_Ewidencja.Dialogs
{
    public partial class SendMailDialog : BaseForm
    {
        public SendMailDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks subject, email, body in that order and stops at the first failure, so at most one
        /// error marker is set per call.
        /// </summary>
        bool ValidateData()
        {
            if (string.IsNullOrEmpty(subjectEdit.Text))
            {
                errorProvider.SetError(subjectEdit, "Wprowadź temat wiadomości");
                return false;
            }

            if (!ValidateEmail(emailEdit.Text))
            {
                errorProvider.SetError(emailEdit, "Błędny adres e-mail");
                return false;
            }

            if (string.IsNullOrEmpty(bodyEdit.Text))
            {
                errorProvider.SetError(bodyEdit, "Wprowadź treść");
                return false;
            }

            return true;
        }

        protected override void OkClick()
        {
            if (ValidateData())
            {
                SendMail smtp = new SendMail("kontakt@producer.example");

                bool res = smtp.SendMessage(subjectEdit.Text + ", Od: " + emailEdit.Text, bodyEdit.Text);

                if (res)
                {
                    CommonDialogs.MessageBoxInfo("E-mail został wysłany");
                    // DialogResult is set to OK only after a successful send.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    CommonDialogs.MessageBoxError("Błąd przy wysłaniu e-mail'a");
                }
            }

            // This runs on every path, including failed validation or sending.
            base.OkClick();
        }
    }
}
