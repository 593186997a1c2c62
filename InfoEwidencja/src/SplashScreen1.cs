using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Info_Ewidencja
{
    /// <summary>
    /// Ekran powitalny pokazywany przez SplashScreenManager do chwili pokazania okna głównego.
    /// </summary>
    public class SplashScreen1 : DevExpress.XtraSplashScreen.SplashScreen
    {
        private LabelControl tytulLabel;
        private LabelControl infoLabel;

        public SplashScreen1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title comes from Settings.AppName, so it matches the main window caption.
        /// </summary>
        private void InitializeComponent()
        {
            tytulLabel = new LabelControl();
            infoLabel = new LabelControl();
            SuspendLayout();
            tytulLabel.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            tytulLabel.Location = new Point(20, 40);
            tytulLabel.Name = "tytulLabel";
            tytulLabel.Text = Settings.Settings.AppName;
            infoLabel.Location = new Point(22, 110);
            infoLabel.Name = "infoLabel";
            infoLabel.Text = "Trwa uruchamianie programu...";
            BackColor = Color.White;
            ClientSize = new Size(560, 160);
            Controls.Add(tytulLabel);
            Controls.Add(infoLabel);
            Name = "SplashScreen1";
            Text = "SplashScreen1";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
