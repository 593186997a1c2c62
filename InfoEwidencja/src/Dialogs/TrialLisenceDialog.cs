/*
 * Asks the license library to send a test license to the entered e-mail address. The dialog closes
 * with OK only when the library reports success; otherwise it shows an error and stays open.
 */
namespace Info_Ewidencja.Dialogs
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Prośba o przesłanie licencji testowej na adres e-mail, skierowana do biblioteki licencji.
    /// </summary>
    public class TrialLisenceDialog : BaseForm
    {
        private LabelControl labelControl1;
        private TextEdit emailInput;

        public TrialLisenceDialog()
        {
            InitializeComponent();
        }

        protected override void OkClick()
        {
            base.OkClick();
            // The address is trimmed before ValidateEmail sees it, and the trimmed form is the one
            // sent.
            string _Email = emailInput.Text.Trim();
            if (!ValidateEmail(_Email))
            {
                errorProvider.SetError(emailInput, "Błędny adres e-mail");
                return;
            }
            // SendTrial's boolean result alone decides between closing and the error message.
            if (new Belvator.License.License().SendTrial(_Email))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                CommonDialogs.MessageBoxError("Nie udało się uzyskać licencji testowej na podany adres e-mail");
            }
        }

        private void InitializeComponent()
        {
            labelControl1 = new LabelControl();
            emailInput = new TextEdit();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            labelControl1.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            labelControl1.Location = new Point(12, 23);
            labelControl1.Name = "labelControl1";
            labelControl1.Text = "E-mail:";
            emailInput.Location = new Point(74, 20);
            emailInput.Name = "emailInput";
            emailInput.Size = new Size(240, 20);
            emailInput.TabIndex = 1;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(330, 100);
            Controls.Add(emailInput);
            Controls.Add(labelControl1);
            Name = "TrialLisenceDialog";
            Text = "Uzyskaj licencję testową";
            Controls.SetChildIndex(labelControl1, 0);
            Controls.SetChildIndex(emailInput, 0);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
