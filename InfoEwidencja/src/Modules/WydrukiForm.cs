/*
 * Shows VAT-26 documents in a ribbon window and lets the user save the set, print it over the
 * blank PDF pages, export filled PDFs, or send it with SendEdeklaracje. LoadPdf or LoadData fills
 * docs with documents shown in docItemView1. The print, export and send actions call
 * CheckDocuments, ask for a save when docs.Edit is false, and check validation before acting.
 * Printing flattens every page into m_printPages, and PrintPage and QueryPageSettings walk that
 * list through static fields that DoPrint resets and then fills from the print dialog. Validation
 * goes through the global Settings.Settings.DocItemView, which the constructor points at this
 * form's view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using O2S.Components.PDFRender4NET;
using DevExpress.XtraPrinting;
using Info_Ewidencja.Dialogs;
using O2S.Components.PDFView4NET;
using Info_Ewidencja.Documents;
using Belvator.DataBase;
using eDeklaracje;

namespace Info_Ewidencja.Modules
{
    public partial class WydrukiForm : RibbonForm
    {
        /// <summary>
        /// Menedżer dokumentów
        /// </summary>
        private Documents.Documents docs;

        /// <summary>
        /// The DocItemView assignment must follow InitializeComponent, because docItemView1 is only
        /// created there. The static setting is replaced by each new form, so IsValidate checks the
        /// view of the most recently constructed form.
        /// </summary>
        public WydrukiForm(bool edit)
        {
            docs=new Documents.Documents();
            docs.Edit = edit;
            InitializeComponent();
            Settings.Settings.DocItemView = docItemView1;
        }


        /// <summary>
        /// Flat list of every page of every document, in docs order, rebuilt on each print; a
        /// 0-based index into it is one less than the printed page number.
        /// </summary>
        private List<Components.Page> m_printPages = new List<Components.Page>(); 
        /// <summary>
        /// Static print state shared by PrintPage and QueryPageSettings during one job, and by all
        /// WydrukiForm instances; DoPrint resets it before each dialog.
        /// </summary>
        public static int m_currentPageIndex = 0;
        public static bool tylkoParzyste = false;
        public static bool tylkoNieparzyste = false;

        /// <summary>
        /// Chooses what PrintPage draws: 1 draws only the background PDF image, 2 only the field
        /// values, and any other value draws both.
        /// </summary>
        public static int elementy = 0;

        /// <summary>
        /// Multiplier on the 793.33 base width used to render and place printed pages; at 1 pages
        /// are drawn 793.33 units wide.
        /// </summary>
        public static float scale = 1f;

        private void drukuj_item_ItemClick(object sender, ItemClickEventArgs e)
        {

            // The trial check comes before any save or validation prompt, so trial users never
            // reach the print dialog.
            if (Settings.Settings.IsTrial)
            {
                CommonDialogs.MessageBoxInfo("Korzystasz z wersji testowej.\nAby móc drukować wykup pełną licencje");
                return;
            }

            docs.CheckDocuments();

            // An unsaved set must go through the save dialog first; cancelling that dialog aborts
            // printing.
            if (docs.Edit==false)
            {
                CommonDialogs.MessageBoxInfo("Przed wydrukowaniem należy zapisać formularze");
                if (SaveVoid() == false)
                    return;
            }

            // Validation errors only warn here; answering Yes prints anyway.
            if (IsValidate() == false)
            {   
                if (CommonDialogs.MessageBoxYesNo("Formularz zawiera błędy.\nWydrukować momo to?") == DialogResult.No)
                    return;
            }

            m_printPages.Clear();

            int documentCount = docs.GetDocumentCount();
            if (documentCount > 0)
            {
                // Two documents of 2 and 3 pages give five entries, indices 0 to 4, printed as
                // pages 1 to 5.
                for (int i = 0; i < documentCount; i++)
                {
                    Documents.Document document = docs.DocItems[i];
                    for (int j=0;j<document.Pages.Count;j++)
                    {
                        Components.Page page = document.Pages[j];
                        m_printPages.Add(page);
                    }
                }
                // With no documents nothing is printed and no dialog appears.
                DoPrint();
            }
        }

        /// <summary>
        /// Shows the save dialog bound to docs and returns true only on OK, which every caller
        /// treats as permission to continue.
        /// </summary>
        private bool SaveVoid()
        {
           var form= new SaveZestawDialog();
            form.Docs = docs;

            if(form.ShowDialog()==DialogResult.OK)
            {
                CommonDialogs.MessageBoxInfo("Zapisano dane");
                return true;
            }

            return false;
        }


        private void DoPrint()
        {
            // The statics keep values from the previous job, so they are cleared before the dialog
            // can set them again.
            m_currentPageIndex = 0;
            tylkoNieparzyste = false;
            tylkoParzyste = false;

            MyPrintDialog printDialog = new MyPrintDialog();
            PrintDocument printDocument = new PrintDocument();

            // PrintDocument raises QueryPageSettings before each PrintPage, which lets the
            // even/odd skip move the index before the page is drawn.
            printDocument.PrintPage += new PrintPageEventHandler(this.PrintPage);
            printDocument.QueryPageSettings += printDocument_QueryPageSettings;
            printDialog.Document = printDocument;
            printDialog.Text = printDialog.Text + "VAT-26_" + docs.Zestaw.Nazwa;


            if (string.IsNullOrEmpty(Info_Ewidencja.Properties.Settings.Default.DefaultPrinterName) == false)
            {
                printDialog.PrinterSettings.PrinterName = Info_Ewidencja.Properties.Settings.Default.DefaultPrinterName;
            }

            // The selectable range covers exactly the collected pages, e.g. 1 to 5 for five pages.
            printDialog.PrinterSettings.FromPage = 1;
            printDialog.PrinterSettings.ToPage = m_printPages.Count;
            printDialog.PrinterSettings.MinimumPage = 1;
            printDialog.PrinterSettings.MaximumPage = m_printPages.Count;

            if (printDialog.PrinterSettings.CanDuplex)
            {
                // A stored -1 means no saved choice and Horizontal is used; otherwise the stored
                // integer is cast back to Duplex, as written at the end of each confirmed dialog.
                if (Info_Ewidencja.Properties.Settings.Default.DefaultPrinterDuplex == -1)
                {
                    printDialog.Document.PrinterSettings.Duplex = Duplex.Horizontal;
                }
                else
                    printDialog.Document.PrinterSettings.Duplex = (Duplex)Info_Ewidencja.Properties.Settings.Default.DefaultPrinterDuplex;
            }


            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The later assignments win: the start index ends as FromPage - 1 (FromPage 3
                    // gives index 2), and the even/odd flags come from the dialog's properties.
                    m_currentPageIndex = printDialog.m_currentPageIndex;
                    elementy = printDialog.elementy;
                    tylkoParzyste = printDialog.tylkoParzyste;
                    tylkoNieparzyste = printDialog.tylkoNieparzyste;
                    // Remembered so the next DoPrint starts with the duplex mode chosen here.
                    Info_Ewidencja.Properties.Settings.Default.DefaultPrinterDuplex = (int)printDialog.PrinterSettings.Duplex;
                    m_currentPageIndex = printDialog.Document.DefaultPageSettings.PrinterSettings.FromPage - 1;
                    tylkoParzyste = printDialog.TylkoParzyste;
                    tylkoNieparzyste = printDialog.TylkoNieparzyste;

                    // Any exception thrown while printing, including from the page handlers, is
                    // shown as an error message.
                    printDialog.Document.Print();

                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
        }


        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // The index must be in range here; the guard in QueryPageSettings keeps it at most
            // Count - 1.
            Info_Ewidencja.Components.Page page = m_printPages[m_currentPageIndex];
            ev.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Units stay hundredths of an inch (points scaled by 0.72): Mono's printer graphics
            // places text in points whatever the page unit, and in Display clips it all away.
            // It also keeps one Graphics for all pages, so the transform is set, not multiplied.
            ev.Graphics.PageUnit = GraphicsUnit.Point;
            ev.Graphics.Transform = new Matrix(0.72f, 0, 0, 0.72f, 0, 0);

            // Blank form pages come from the pdf folder next to the executable, and the file is
            // opened again for every printed page.
            string vat26PathPdf = Path.Combine(Application.StartupPath, "pdf", page.PdfName);

            PDFFile pdfFiele = PDFFile.Open(vat26PathPdf);
            pdfFiele.SerialNumber = "PDFRENDER4NET-SERIAL-NUMBER";

            // The image height is scaled by the same factor as its width, keeping the aspect
            // ratio; a 1600x2260 image at scale 1 gives scaleX about 2.017 and pageHeight about
            // 1120.6.
            Image image = pdfFiele.GetPageImage(page.PageNumber, GetDpi(793.33f * scale));
            float scaleX = image.Width / (793.33f*scale);
            float pageHeight = image.Height / scaleX;
            float pageWidth = 793.33f*scale;

            if (elementy != 2)
            {
                // The image is shifted 40 left and 30 up from the margins; the fields below get
                // the same offsets so they line up with it.
                ev.Graphics.DrawImage(image, ev.PageSettings.Margins.Left - 40, ev.PageSettings.Margins.Top - 30, pageWidth, pageHeight);
            }

            image = null;
            if (elementy != 1)
            {
                float ypos = 0;
                // Only PageNumber 0 gets 1152; at scale 1 the ratio is about 1.452 there and 1162
                // / 793.33, about 1.465, elsewhere, passed as the second argument of each field's
                // Draw.
                if (page.PageNumber == 0) 
                {
                    ypos=1152/pageWidth;               
                    } 
                else
                {
                    ypos = 1162 / pageWidth;  
                }

                for (int i = 0; i < page.GetFieldCount(); i++)
                {
                    page.GetField(i).Draw(ev.Graphics, ypos, ev.PageSettings.Margins.Left-40, ev.PageSettings.Margins.Top-30);
                }
            }

            m_currentPageIndex++;
            // ToPage is 1-based, so comparing it with the already incremented 0-based index stops
            // after page ToPage. For example, with ToPage 4, printing index 3 raises the index to
            // 4 and printing ends. A page the even/odd choice skips counts as printed.
            int next = m_currentPageIndex + ((tylkoParzyste && m_currentPageIndex % 2 == 0) || (tylkoNieparzyste && m_currentPageIndex % 2 != 0) ? 1 : 0);
            ev.HasMorePages = next < ev.PageSettings.PrinterSettings.ToPage;
        }

        private void printDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            // Indices are 0-based, so an even index is an odd-numbered page: tylkoParzyste skips
            // index 0 to print page 2, and tylkoNieparzyste skips odd indices. The Count - 1 guard
            // keeps the index inside the list.
            if (tylkoParzyste)
            {
                if (m_currentPageIndex % 2 == 0 && m_currentPageIndex < m_printPages.Count - 1)
                    m_currentPageIndex++;
            }
            else if (tylkoNieparzyste)
            {
                if (m_currentPageIndex % 2 != 0 && m_currentPageIndex < m_printPages.Count - 1)
                    m_currentPageIndex++;
            }
        }

        /// <summary>
        /// Returns 500 * width / 4132, raised to at least 200, or 0 for a non-positive width.
        /// 793.33 gives about 96, so 200 is used; only widths above 1652.8 exceed it, e.g. scale 3
        /// gives 2379.99 and about 288 dpi.
        /// </summary>
        private double GetDpi(float pageWidth)
        {
            if (pageWidth <= 0)
                return 0;

            float dpi = 500f * pageWidth / 4132f;
            if (dpi < 200f)
                dpi = 200f;

            return Convert.ToDouble(dpi);
        }

        /// <summary>
        /// This creates a new form prefilled from the default company and its vehicles. For a natural person, field
        /// 9 is "Nazwisko; Imie; dd-MM-yyyy". Otherwise it is "Nazwa; REGON".
        /// </summary>
        public void LoadPdf()
        {         
            // The vehicle list for the default company is stored on docs before the document is
            // built with docs.
            docs.ListaPojazdow = InstanceDB.DataBaseEPPS.GetPojazdyByFirma(Settings.Settings.DefaultFirma);
            var document = new Vat_26_Document(docs,true);
            docs.DocItems.Add(document);
            document.DocView = docItemView1;

            // The view shows the new document before its fields are filled.
            docItemView1.SetDocument(document);

            document.GetField("1").SetValue(Settings.Settings.DefaultFirma.NIP);
            document.GetField("4").SetValue(1);
            document.GetField("5").SetValue(Settings.Settings.DefaultFirma.UrzadSkarbowy);
            document.GetField("6").SetValue(true);
            // Field 14 gets today's date as two-digit day, two-digit month and four-digit year
            // separated by dashes.
            document.GetField("14").SetValue(DateTime.Now.ToString("dd-MM-yyyy"));

            document.GetField("13").SetValue(Settings.Settings.DefaultFirma.Telefon);
            // Exactly one of the boxes 8.1 and 8.2 is set true, chosen by IsOsFiz.
            if(Settings.Settings.DefaultFirma.IsOsFiz)
            {
                document.GetField("8.2").SetValue(true);

                string text = Settings.Settings.DefaultFirma.Nazwisko + "; " + Settings.Settings.DefaultFirma.Imie + "; " + Settings.Settings.DefaultFirma.DataUrodzenia.ToString("dd-MM-yyyy");
                document.GetField("9").SetValue(text);
            }
            else
            {
                document.GetField("8.1").SetValue(true);

                string text = Settings.Settings.DefaultFirma.Nazwa + "; " + Settings.Settings.DefaultFirma.REGON;
                document.GetField("9").SetValue(text);
            }
      
        }


        /// <summary>
        /// Restores a saved set: documents are separated by '|', fields by '#', and each field is
        /// "key=value", so "1=123#4=1|1=456" builds two documents. Empty segments, such as after a
        /// trailing '|', are skipped.
        /// </summary>
        public void LoadData(Zestaw zestaw, List<Pojazdy> listaPojazdow)
        {
            docs.ListaPojazdow = listaPojazdow;

            string[] lines = zestaw.Data.Split('|');

            // The set is kept so SaveZestaw can write back into it and send_item can pass it on.
            docs.Zestaw = zestaw;

            for (int i = 0; i < lines.Length; i++)
            {

                if (string.IsNullOrEmpty(lines[i]) == false)
                {
                    string[] entry = lines[i].Split('#');

                    var document = new Vat_26_Document(docs,true);
                    docs.DocItems.Add(document);
                    document.DocView = docItemView1;

                    // Each new document is displayed in turn, so the view ends on the last one.
                    docItemView1.SetDocument(document);

                    for (int j = 0; j < entry.Length; j++)
                    {
                        string[] data = entry[j].Split('=');
                        // Entries that do not split into exactly two parts, such as an empty entry
                        // or a value containing '=', are skipped.
                        if (data.Length == 2)
                        {
                            document.GetField(data[0]).SetValue(data[1]);
                        }
                    }
                    string[] pojazdy = zestaw.ListaPojazdow.Split('|');

                }
            }



        }
        private void pdfPageView1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void save_pdf_item_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Same order of checks as printing: trial, CheckDocuments, save, then validation;
            // every exception, including the document-named one from ExportToPdf, ends in an error
            // message.
            if (Settings.Settings.IsTrial)
            {
                CommonDialogs.MessageBoxInfo("Korzystasz z wersji testowej.\nAby móc eksportować plik do PDF wykup pełną licencje");
                return;
            }

            docs.CheckDocuments();

            try
            {
                if (docs.Edit==false)
                {
                    CommonDialogs.MessageBoxInfo("Przed eksportem należy zapisać formularz.");
                    if(SaveVoid()==false)
                        return;
                }

                if (IsValidate() == false)
                {
                    if (CommonDialogs.MessageBoxYesNo("Formularz zawiera błędy.\nWydrukować momo to?") == DialogResult.No)
                        return;
                }
                    


                FolderBrowserDialog dialog = new FolderBrowserDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The done message appears only after all documents have been written.
                    ExportToPdf(dialog.SelectedPath);
                    CommonDialogs.MessageBoxDone();
                }

            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }

        }


        /// <summary>
        /// Writes one filled PDF per document into path and returns the file paths joined with ';',
        /// including a trailing one, e.g. "A.pdf;B.pdf;" with full paths.
        /// </summary>
        string ExportToPdf(string path)
        {
            string currentName="";
            string fileNames="";
            try
            {
                int documentCount = docs.GetDocumentCount();
                // The PdfSharp font resolver is process-wide, so it is registered only when none
                // is set.
                if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null)
                    PdfSharp.Fonts.GlobalFontSettings.FontResolver = new Info_Ewidencja.classes.LiberationFontResolver();

                for(int i=0;i<documentCount;i++)
                    {

                        Documents.Document document = docs.DocItems[i];
                        currentName=document.GetFriendlyName();

                        // Pages are matched by position j, so a document with more pages than its
                        // source PDF throws, and the error is reported with that document's name.
                        PdfDocument pdfDocument = PdfReader.Open(document.GetSrcPdfPath(), PdfDocumentOpenMode.Modify);
                                               
                        for (int j=0;j<document.Pages.Count;j++)
                            {
                                Components.Page page = document.Pages[j];
                                PdfPage pdfPage = pdfDocument.Pages[j];
                                XGraphics graphics = XGraphics.FromPdfPage(pdfPage);
                      
                                for (int m = 0; m < page.GetFieldCount();m++ )
                                {
                                    Components.PageField field= page.GetField(m);
                                    // The first page uses factor 1.9361345 and every other page
                                    // 1.3751345 when field values are drawn onto the PDF.
                                    if(j==0)
                                        field.XDraw(graphics, 1.9361345f);
                                    else
                                        field.XDraw(graphics, 1.3751345f);
                                }

                                XRect footerRect = new XRect(0, 0, pdfPage.Width.Value, pdfPage.Height.Value);
                                XFont footerFont = new XFont("Arial", 10, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
                                XBrush footerBrush = XBrushes.Black;
                                XStringFormat footerFormat = XStringFormat.BottomCenter;

                                footerFormat.Alignment = XStringAlignment.Center;
                                footerFormat.LineAlignment = XLineAlignment.Far;
                            }

                        // Files are named from GetTitle inside the chosen folder, so documents
                        // with the same title map to the same path.
                        string fileName=Path.Combine(path, String.Format("{0}.pdf",document.GetTitle()));
                        pdfDocument.Save(fileName);

                        fileNames += fileName;
                        fileNames += ";";
                   } 
                
                return fileNames;
            }
            catch (Exception ex)
            {
                // The message is prefixed with the friendly name of the document being processed,
                // which is still empty if the failure happens before the first document.
                throw new Exception(string.Format("{0}: {1}", currentName,ex.Message));
            }
          
        }

        private void send_item_ItemClick(object sender, ItemClickEventArgs e)
        {
            docs.CheckDocuments();

            // Validation is asked before any save, so this prompt appears even for an unsaved set.
            if (IsValidate() == false)
            {
                if (CommonDialogs.MessageBoxYesNo("Formularz zawiera błędy.\nWydrukować momo to?") == DialogResult.No)
                    return;
            }


            // For an unsaved set SaveZestaw goes through the save dialog, and docs.Zestaw must be
            // set afterwards before the send form opens.
            if (docs.Edit == false)
            {
                CommonDialogs.MessageBoxInfo("Zestaw musi zostać zapisany przed wysyłką");

                if (SaveZestaw())
                {
                    if (docs.Zestaw == null)
                    {
                        CommonDialogs.MessageBoxError("Wystąpił błąd załaduj ponownie zestaw");
                        return;
                    }

                    SendEdeklaracje sendForm = new SendEdeklaracje(docs);
                    sendForm.Zestaw = docs.Zestaw;
                    sendForm.ShowDialog();
                }
                else
                {
                    return;
                }
            }
            else
            {
                // A set whose declaration already has IsUpo set cannot be sent again.
                if (docs.Zestaw != null)
                {
                    if (docs.Zestaw.Deklaracja != null)
                    {
                        if (docs.Zestaw.Deklaracja.IsUpo)
                        {
                            CommonDialogs.MessageBoxInfo("Istnieje UPO dla tego zestawu.\nNie można wysłać go ponownie");
                            return;
                        }
                    }
                }

                // In edit mode errors block sending outright, so the earlier Yes answer does not
                // carry over.
                if (IsValidate() == false)
                {
                    CommonDialogs.MessageBoxError("Formularz zawiera błędy");
                    return;
                }

                if (docs.Zestaw == null)
                {
                    CommonDialogs.MessageBoxError("Wystąpił błąd załaduj ponownie zestaw");
                    return;
                }


                    
                SendEdeklaracje sendForm = new SendEdeklaracje(docs);
                sendForm.Zestaw = docs.Zestaw;
                sendForm.ShowDialog();

            }
        }

        /// <summary>
        /// Clears earlier messages on the global view, then counts its errors; true only when the
        /// count is zero.
        /// </summary>
        bool IsValidate()
        {
            Settings.Settings.DocItemView.ClearViewMessages();

            if(Settings.Settings.DocItemView.GetErrorsCount()>0)
                return false;
            return true;
        }

        private void save_item_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveZestaw();
        }

        /// <summary>
        /// Three outcomes: an unsaved set goes through the save dialog, an edited set with a Zestaw
        /// is written to the database, and an edited set without one returns false.
        /// </summary>
        bool SaveZestaw()
        {
            if(docs.Edit==false)
            {
                if (SaveVoid() == false)
                    return false;
                return true;
            }

            if (docs.Zestaw != null)
            {
                // The current documents are serialized into Zestaw.Data and stored without any
                // dialog.
                docs.Zestaw.Data = docs.GetDocumentsData();
                InstanceDB.DataBaseEPPS.UpdateZestaw(docs.Zestaw);
                return true;
            }

            // Edit mode without a set reports failure, which stops send_item.
            return false;
        }

    }
}
