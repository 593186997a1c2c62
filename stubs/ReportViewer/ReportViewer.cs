// Stands in for Microsoft ReportViewer (Microsoft.Reporting.WinForms): shows a local report's text boxes as
// labels and each of its tables as a grid of the rows of its data set.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.White };

        public ReportViewer()
        {
            LocalReport = new LocalReport { Viewer = this };
            Controls.Add(panel);
        }

        public LocalReport LocalReport { get; }

        public void RefreshReport()
        {
            LocalReport.Load();
            XNamespace ns = LocalReport.Ns;
            panel.Controls.Clear();
            // Only top-level text boxes and tables are shown and other report items are skipped,
            // unlike ReportViewer, which renders all of them.
            foreach (XElement item in LocalReport.Definition.Element(ns + "Body").Element(ns + "ReportItems").Elements())
            {
                if (item.Name == ns + "Textbox")
                    panel.Controls.Add(new Label { AutoSize = true, Text = Text(item, null, null), Font = item.Descendants(ns + "FontWeight").Any() ? new Font(Font, FontStyle.Bold) : Font });
                else if (item.Name == ns + "Tablix")
                    panel.Controls.Add(Table(item));
            }
        }

        private string Text(XElement textbox, string dataSet, object row)
        {
            XNamespace ns = LocalReport.Ns;
            return string.Concat(textbox.Descendants(ns + "TextRun").Select(r => LocalReport.Evaluate((string)r.Element(ns + "Value"), dataSet, row)));
        }

        /// <summary>Rows whose text boxes read no field are the column headers; the others repeat for each data row.</summary>
        private DataGridView Table(XElement tablix)
        {
            XNamespace ns = LocalReport.Ns;
            string dataSet = (string)tablix.Element(ns + "DataSetName");
            var grid = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, Width = panel.ClientSize.Width - 10, Name = (string)tablix.Attribute("Name") };
            var rows = tablix.Descendants(ns + "TablixRow").Select(r => r.Descendants(ns + "Textbox").ToList()).ToList();
            foreach (var header in rows.Where(r => !r.Any(t => t.Descendants(ns + "Value").Any(v => v.Value.Contains("Fields!")))).Take(1))
                foreach (var t in header)
                    grid.Columns.Add((string)t.Attribute("Name"), Text(t, dataSet, null));
            foreach (var detail in rows.Where(r => r.Any(t => t.Descendants(ns + "Value").Any(v => v.Value.Contains("Fields!")))))
                foreach (object row in LocalReport.Rows(dataSet))
                {
                    if (grid.Columns.Count == 0)
                        foreach (var t in detail)
                            grid.Columns.Add((string)t.Attribute("Name"), (string)t.Attribute("Name"));
                    grid.Rows.Add(detail.Select(t => (object)Text(t, dataSet, row)).ToArray());
                }
            grid.Height = grid.ColumnHeadersHeight + grid.Rows.Count * grid.RowTemplate.Height + 4;
            return grid;
        }
    }
}
