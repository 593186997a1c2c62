namespace Info_Ewidencja.Dialogs
{
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Okno "O programie": nazwa, wersja i licencja programu.
    /// </summary>
    public class AboutDialog : BaseForm
    {
        private LabelControl nazwaLabel;
        private LabelControl wersjaLabel;
        private LabelControl licencjaLabel;

        public AboutDialog()
        {
            InitializeComponent();
            wersjaLabel.Text = "Wersja: " + Application.ProductVersion;
            licencjaLabel.Text = Settings.Settings.IsTrial ? "Licencja testowa" : "Licencja";
        }

        /// <summary>
        /// Setting DialogResult is what closes the dialog; BaseForm.OkClick does nothing and leaves
        /// closing to derived classes.
        /// </summary>
        protected override void OkClick()
        {
            base.OkClick();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            nazwaLabel = new LabelControl();
            wersjaLabel = new LabelControl();
            licencjaLabel = new LabelControl();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            nazwaLabel.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            nazwaLabel.Location = new Point(12, 20);
            nazwaLabel.Name = "nazwaLabel";
            nazwaLabel.Text = Settings.Settings.AppName;
            wersjaLabel.Location = new Point(14, 60);
            wersjaLabel.Name = "wersjaLabel";
            licencjaLabel.Location = new Point(14, 84);
            licencjaLabel.Name = "licencjaLabel";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 160);
            Controls.Add(licencjaLabel);
            Controls.Add(wersjaLabel);
            Controls.Add(nazwaLabel);
            Name = "AboutDialog";
            Text = "O programie";
            Controls.SetChildIndex(nazwaLabel, 0);
            Controls.SetChildIndex(wersjaLabel, 0);
            Controls.SetChildIndex(licencjaLabel, 0);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
