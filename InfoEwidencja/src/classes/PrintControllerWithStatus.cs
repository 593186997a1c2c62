/*
 * Print controller that puts a caller-supplied text into a status label when a document starts
 * printing and clears the label when printing ends. Page handling is left to
 * StandardPrintController. The label is optional: with the parameterless constructor, or with a
 * null label, printing runs without touching any label.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace Info_Ewidencja.classes
{
    public class PrintControllerWithStatus : StandardPrintController
    {
        private Label statusBarLabel;

        public Label StatusBarLabel
        {
            get { return statusBarLabel; }
            set { statusBarLabel = value; }
        }

        private string opis;

        public PrintControllerWithStatus()
            :
            base()
        {
        }

        public PrintControllerWithStatus(Label label, string opis)
        {
            statusBarLabel = label;
            this.opis = opis;
        }

        public override void OnStartPrint(PrintDocument printDoc, PrintEventArgs e)
        {
            if (statusBarLabel != null) statusBarLabel.Text = opis;
            base.OnStartPrint(printDoc, e);
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            return base.OnStartPage(document, e);
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            base.OnEndPage(document, e);
        }

        public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
        {
            // The label is set to empty text rather than restored, so after printing it is blank
            // whatever it showed before.
            if (statusBarLabel != null) statusBarLabel.Text = "";

            base.OnEndPrint(document, e);
        }

    }
}
