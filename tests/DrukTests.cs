/*
 * Drives WydrukiForm's printing without a printer. After LoadPdf, the first document's pages are
 * pushed into the form's private page list. Its private PrintPage and
 * printDocument_QueryPageSettings handlers are bound by reflection to a PrintDocument whose
 * PreviewPrintController only records the pages. The static page index and odd-pages flag are set
 * before Print runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Reflection;
using Info_Ewidencja.Components;
using Info_Ewidencja.Documents;
using Info_Ewidencja.Modules;
using Xunit;

namespace Tests
{
    public class DrukTests
    {
        // "Tylko nieparzyste" on the two-page VAT-26 prints page 1 alone (it printed page 2 as well).
        [Fact]
        public void TylkoNieparzysteStrony()
        {
            Vat26Tests.NowaBaza("");
            WydrukiForm form = new WydrukiForm(false);
            form.LoadPdf();
            const BindingFlags prywatne = BindingFlags.NonPublic | BindingFlags.Instance;
            // docs and m_printPages are private, so the test fills the print list by reflection,
            // as the form does before printing.
            Documents docs = (Documents)typeof(WydrukiForm).GetField("docs", prywatne).GetValue(form);
            ((List<Page>)typeof(WydrukiForm).GetField("m_printPages", prywatne).GetValue(form)).AddRange(docs.DocItems[0].Pages);

            PreviewPrintController podglad = new PreviewPrintController();
            PrintDocument druk = new PrintDocument { PrintController = podglad };
            // ToPage 2 spans both pages of the document, so only the odd-pages flag can leave page
            // 2 out.
            druk.PrinterSettings.ToPage = 2;
            druk.PrintPage += (PrintPageEventHandler)Delegate.CreateDelegate(typeof(PrintPageEventHandler), form, "PrintPage");
            druk.QueryPageSettings += (QueryPageSettingsEventHandler)Delegate.CreateDelegate(typeof(QueryPageSettingsEventHandler), form, "printDocument_QueryPageSettings");
            // Both are statics shared by every form. The index starts at the first page, and the
            // flag is reset in finally so later tests print all pages.
            WydrukiForm.m_currentPageIndex = 0;
            WydrukiForm.tylkoNieparzyste = true;
            try { druk.Print(); }
            finally { WydrukiForm.tylkoNieparzyste = false; }

            // The preview controller keeps one entry per printed page, so a single entry means
            // page 2 was skipped.
            Assert.Single(podglad.GetPreviewPageInfo());
        }
    }
}
