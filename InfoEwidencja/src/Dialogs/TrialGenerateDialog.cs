/*
 * Asks the license library for a test license tied to the entered NIP number. The dialog closes
 * with OK only when the library reports success; otherwise an error message leaves it open.
 */
namespace Info_Ewidencja.Dialogs
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Prośba o licencję testową dla numeru NIP, skierowana do biblioteki licencji.
    /// </summary>
    public class TrialGenerateDialog : BaseForm
    {
        private LabelControl labelControl1;
        private TextEdit nipInput;

        public TrialGenerateDialog()
        {
            InitializeComponent();
        }

        protected override void OkClick()
        {
            base.OkClick();
            // Hyphens are removed before trimming, so "123-456-78-90" becomes "1234567890", and
            // input made only of hyphens and spaces ends up empty.
            string _NIP = nipInput.Text.Replace("-", "").Trim();
            if (string.IsNullOrEmpty(_NIP))
            {
                errorProvider.SetError(nipInput, "Wprowadź numer NIP");
                return;
            }
            if (new Belvator.License.License().GenerateTrial(_NIP))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                CommonDialogs.MessageBoxError("Nie udało się uzyskać licencji testowej dla podanego numeru NIP");
            }
        }

        private void InitializeComponent()
        {
            labelControl1 = new LabelControl();
            nipInput = new TextEdit();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            labelControl1.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            labelControl1.Location = new Point(12, 23);
            labelControl1.Name = "labelControl1";
            labelControl1.Text = "NIP:";
            nipInput.Location = new Point(74, 20);
            nipInput.Name = "nipInput";
            nipInput.Size = new Size(240, 20);
            nipInput.TabIndex = 1;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(330, 100);
            Controls.Add(nipInput);
            Controls.Add(labelControl1);
            Name = "TrialGenerateDialog";
            Text = "Licencja testowa";
            Controls.SetChildIndex(labelControl1, 0);
            Controls.SetChildIndex(nipInput, 0);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
