/*
 * Shows a Document's pages as scaled PagePanel controls stacked in a scrolling panel, with a list
 * of field warnings and errors docked below it behind a splitter. SetDocument builds one panel per
 * page from the page images, rendering any missing image from the source PDF. LayoutPages sizes
 * the pages to the view width again on every resize. Validation reports through
 * UpdateErrorMessage, one list row per document and field, and ClearViewMessages later drops rows
 * whose message was emptied. Double-clicking a row scrolls to its field and opens it for editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Info_Ewidencja.Documents;
using O2S.Components.PDFRender4NET;

namespace Info_Ewidencja.Components
{
    /// <summary>
    /// Null marks a row with no type: its type column is blank and it is drawn in the warning
    /// color.
    /// </summary>
    public enum WarningType { Warning, Error, Null }

    /// <summary>
    /// Strony dokumentu (m_panelView) i lista ostrzeżeń i błędów pod nimi.
    /// </summary>
    public class DocItemView : UserControl
    {
        /// <summary>
        /// Pixel spacing used by LayoutPages: the margin around and between pages, and the space
        /// above the first page.
        /// </summary>
        const int PAGE_MARGIN = 20;
        const int PAGE_HEADER_HEIGHT = 25;

        private DocumentPanel m_panelView;
        private ListView m_listMessages;
        private Splitter m_splitter;

        /// <summary>
        /// Tag of each list row, linking the row back to its field and keeping its type for
        /// GetErrorsCount.
        /// </summary>
        private class Wpis
        {
            public PageField Pole;
            public WarningType Typ;
        }

        public DocItemView()
        {
            m_panelView = new DocumentPanel();
            m_listMessages = new ListView();
            m_splitter = new Splitter();
            SuspendLayout();

            m_panelView.Name = "m_panelView";
            m_panelView.Dock = DockStyle.Fill;
            m_panelView.AutoScroll = true;
            m_panelView.BackColor = Color.DarkGray;
            m_panelView.Resize += new EventHandler(m_panelView_Resize);

            m_listMessages.Name = "m_listMessages";
            m_listMessages.Dock = DockStyle.Bottom;
            m_listMessages.Height = 110;
            m_listMessages.View = View.Details;
            m_listMessages.FullRowSelect = true;
            m_listMessages.Columns.Add("Typ", 90);
            m_listMessages.Columns.Add("Dokument", 90);
            m_listMessages.Columns.Add("Pole", 60);
            m_listMessages.Columns.Add("Komunikat", 500);
            m_listMessages.DoubleClick += new EventHandler(m_listMessages_DoubleClick);

            m_splitter.Dock = DockStyle.Bottom;

            // Docking is applied from the last-added control back, so the list takes the bottom,
            // the splitter sits right above it and the page panel fills the rest.
            Controls.Add(m_panelView);
            Controls.Add(m_splitter);
            Controls.Add(m_listMessages);
            ResumeLayout(false);
        }

        public void SetDocument(Document doc)
        {
            // Old page panels are removed first, since LayoutPages treats every child of
            // m_panelView as a PagePanel.
            m_panelView.Controls.Clear();
            m_panelView.Document = doc;

            PDFFile pdf = PDFFile.Open(doc.GetSrcPdfPath());
            foreach (Page page in doc.Pages)
            {
                // Only pages without an image are rendered, at 96 dpi, so a page that was shown
                // before reuses its image.
                if (page.Image == null)
                    page.Image = pdf.GetPageImage(page.PageNumber, 96);

                PagePanel panel = new PagePanel(page);
                // The page and its panel are linked both ways.
                page.SetPagePanel(panel);
                m_panelView.Controls.Add(panel);
            }
            LayoutPages();
        }

        private void m_panelView_Resize(object sender, EventArgs e)
        {
            LayoutPages();
        }

        /// <summary>
        /// Strony jedna pod drugą na szerokość widoku, z miejscem na podpis strony nad każdą.
        /// </summary>
        private void LayoutPages()
        {
            // Example: a client width of 900 with a 17-pixel scroll bar gives 900 − 17 − 40 = 843;
            // narrower views still get 300.
            int width = Math.Max(300, m_panelView.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2 * PAGE_MARGIN);
            int height = (int)(width * PagePanel.PageHeight / PagePanel.PageWidth);
            // AutoScrollPosition is negative once scrolled, so adding it places pages relative to
            // the scrolled content rather than the visible area.
            Point scroll = m_panelView.AutoScrollPosition;
            int y = PAGE_HEADER_HEIGHT;
            foreach (PagePanel p in m_panelView.Controls)
            {
                p.Bounds = new Rectangle(PAGE_MARGIN + scroll.X, y + scroll.Y, width, height);
                p.ScaleFactor = width / PagePanel.PageWidth;
                // Example: with a page height of 1190, the first page is at y 25 and the second at
                // 25 + 1190 + 20 = 1235, before scrolling.
                y += height + PAGE_MARGIN;
            }
            m_panelView.Invalidate();
        }

        /// <summary>
        /// Pusty komunikat zeruje wpis pola; ClearViewMessages usuwa takie wpisy z listy.
        /// </summary>
        public void UpdateErrorMessage(PageField pf, WarningType type, string docTitle, string fieldName, string msg)
        {
            // Rows are found by Name, so each document title and field name pair has at most one
            // row.
            string key = docTitle + ":" + fieldName;
            ListViewItem item = m_listMessages.Items[key];
            if (item == null)
            {
                // An empty message for a field that has no row adds nothing.
                if (string.IsNullOrEmpty(msg))
                    return;
                item = new ListViewItem(new string[] { "", docTitle, fieldName, "" });
                item.Name = key;
                m_listMessages.Items.Add(item);
            }
            item.Tag = new Wpis { Pole = pf, Typ = type };
            item.Text = type == WarningType.Error ? "Błąd" : (type == WarningType.Warning ? "Ostrzeżenie" : "");
            // Any type but Error, Null included, gets the warning color.
            item.ForeColor = type == WarningType.Error ? Color.Red : Color.DarkOrange;
            item.SubItems[3].Text = msg;
        }

        public void ClearViewMessages()
        {
            // Walks backwards so that removing a row does not shift the rows still to be visited.
            for (int i = m_listMessages.Items.Count - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(m_listMessages.Items[i].SubItems[3].Text))
                    m_listMessages.Items.RemoveAt(i);
            }
        }

        public int GetErrorsCount()
        {
            int count = 0;
            foreach (ListViewItem item in m_listMessages.Items)
            {
                // Rows whose message was emptied but not yet cleared are not counted.
                if (((Wpis)item.Tag).Typ == WarningType.Error && !string.IsNullOrEmpty(item.SubItems[3].Text))
                    count++;
            }
            return count;
        }

        private void m_listMessages_DoubleClick(object sender, EventArgs e)
        {
            if (m_listMessages.SelectedItems.Count == 0)
                return;
            PageField pf = ((Wpis)m_listMessages.SelectedItems[0].Tag).Pole;
            // The field's panel must still belong to this view; panels of a previous document are
            // no longer its children.
            if (pf != null && pf.Panel != null && pf.Panel.Parent == m_panelView)
            {
                m_panelView.ScrollControlIntoView(pf.Panel);
                pf.Panel.EditField(pf);
            }
        }
    }
}
