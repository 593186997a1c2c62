/*
 * Prints a UPO confirmation for a declaration by drawing its fields over a PDF form template.
 * Print first calls GetPrintData, which parses the XML stored in the declaration into private
 * string fields, and then opens a print dialog. On OK the document raises PrintPage, and
 * document_PrintPage renders the template and draws those fields at fixed positions. The fields
 * are the only link between the two steps, so GetPrintData must run before a page is printed.
 */
using System;
using System.Drawing.Printing;
using Info_Ewidencja.Dialogs;
using Belvator.DataBase;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using O2S.Components.PDFRender4NET;

namespace Info_Ewidencja.classes
{
    public class PrintUpo
    {
        string NazwaPodmiotu = string.Empty;
        string NumerReferencyjny = string.Empty;
        string SkrotDokumentu = string.Empty;
        string SkrotZlozonejStruktury = string.Empty;
        string NazwaStrukturyLogicznej = string.Empty;
        string DataWplyniecia = string.Empty;
        string UrzadSkarbowy = string.Empty;
        string StempelCzasu = string.Empty;
	    string Nip1 = string.Empty;
	    string Nip2 = string.Empty;

        private PrintDocument document;

        public void GetPrintData(Deklaracje deklaracja)
        {
            // A null declaration returns without parsing, so the fields keep their previous values
            // (empty strings on a new instance) and Print goes on to print them.
            if (deklaracja == null)
                return;
            if (string.IsNullOrEmpty(deklaracja.Upo))
                throw new Exception("Nie ma UPO dla tej deklaracji");
            XmlDocument xDoc = new XmlDocument();
            // With no resolver set, external resources referenced by the XML are not fetched while
            // it loads.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(deklaracja.Upo);
            XmlNodeList listaElementow = xDoc.GetElementsByTagName("Potwierdzenie");
            // Each Potwierdzenie element overwrites the fields, so when there are several the last
            // one wins. The seven elements from NumerReferencyjny to StempelCzasu must exist: a
            // missing one yields null, reading its InnerText throws, and Print shows that error as
            // a message.
            foreach (XmlNode node in listaElementow)
            {
                this.NumerReferencyjny = node["NumerReferencyjny"].InnerText;
                this.SkrotDokumentu = node["SkrotDokumentu"].InnerText;
                this.SkrotZlozonejStruktury = node["SkrotZlozonejStruktury"].InnerText;
                this.NazwaStrukturyLogicznej = node["NazwaStrukturyLogicznej"].InnerText;
                this.DataWplyniecia = node["DataWplyniecia"].InnerText;
                this.UrzadSkarbowy = node["KodUrzedu"].InnerText;
                this.StempelCzasu = node["StempelCzasu"].InnerText;
                if (node["NIP1"] != null)
                    this.Nip1 = "NIP   " + node["NIP1"].InnerText;
                // PESEL is checked after NIP, so when both are present the PESEL text replaces the
                // NIP text; when neither is present the field keeps its previous value.
                if (node["PESEL1"] != null)
                    this.Nip1 = "PESEL   " + node["PESEL1"].InnerText;
                if (node["NIP2"] != null)
                    this.Nip2 = "NIP   " + node["NIP2"].InnerText;
                if (node["PESEL2"] != null)
                    this.Nip2 = "PESEL   " + node["PESEL2"].InnerText;
            }

        }

        public void Print(Deklaracje dek)
        {
            try
            {
                GetPrintData(dek);
            }
            catch (Exception ex)
            {
                // Any failure while reading the UPO, including the missing-UPO exception, is shown
                // to the user and nothing is printed.
                CommonDialogs.MessageBoxInfo(ex.Message);
                return;
            }
            document = new PrintDocument();
            // Created without a label, so the controller's status-text steps are skipped for this
            // document.
            document.PrintController = new PrintControllerWithStatus();
            document.DocumentName = "Potwierdzenie UPO";
            document.PrintPage += new PrintPageEventHandler(document_PrintPage);
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = document;
            // Printing happens only when the dialog returns OK, but the dialog and the document
            // are disposed either way.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDialog.Document.Print();
            }
            printDialog.Dispose();
            document.Dispose();
        }

        public void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The template is opened from upo.pdf in the pdf folder under the application's
            // startup directory each time a page is printed.
            PDFFile pdfFile = PDFFile.Open(System.IO.Path.Combine(Application.StartupPath, "pdf", "upo.pdf"));
            pdfFile.SerialNumber = @"YOUR-PDFRENDER-SERIAL-NUMBER";
            Image bmp = pdfFile.GetPageImage(0, 200);
            Font font = new Font("Arial", 12f, GraphicsUnit.Pixel);
            // Hundredths of an inch as points scaled by 0.72: Mono's printer graphics places text
            // in points whatever the page unit, and draws an image pixel per unit unless sized.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            e.Graphics.ScaleTransform(0.72f, 0.72f);
            // The image is sized in hundredths of an inch from its pixel count and dpi. For
            // example, 1654 pixels at 200 dpi gives 827, and the 0.72 scale turns that into about
            // 595 points.
            e.Graphics.DrawImage(bmp, new RectangleF(0, 0, bmp.Width * 100f / bmp.HorizontalResolution, bmp.Height * 100f / bmp.VerticalResolution));
            // Numer referencyjny
            e.Graphics.DrawString(NumerReferencyjny, font, Brushes.Black, new PointF(90, 294));
            // Data Złożenia
            e.Graphics.DrawString(DataWplyniecia, font, Brushes.Black, new PointF(435, 294));
            // Symbol formularza
            e.Graphics.DrawString(SkrotDokumentu, font, Brushes.Black, new PointF(90, 329));
            // symbol złożonej struktury
            e.Graphics.DrawString(SkrotZlozonejStruktury, font, Brushes.Black, new PointF(90, 367));
            // nazwa struktury logicznej
            e.Graphics.DrawString(NazwaStrukturyLogicznej, font, Brushes.Black, new PointF(90, 405));
            // Identyfikator podatkowy
            e.Graphics.DrawString(Nip1, font, Brushes.Black, new PointF(90, 442));
	        // The second identifier goes in the right-hand column, at the same height as the
	        // first.
	        e.Graphics.DrawString(Nip2, font, Brushes.Black, new PointF(425, 442));
            //Urząd Skarbowy
            e.Graphics.DrawString(UrzadSkarbowy, font, Brushes.Black, new PointF(90, 480));
            // Data i czas wysłania
            e.Graphics.DrawString(StempelCzasu, font, Brushes.Black, new PointF(90, 516));
            // data i czas wydruku
            e.Graphics.DrawString(DateTime.Now.ToString(), font, Brushes.Black, new PointF(237, 743));
            font.Dispose();
            bmp.Dispose();
        }

    }
}
