// Stands in for O2S PDFView4NET (PDFPageView): a plain control carrying the properties the designer sets; no document is loaded into it.
using System.Drawing;
using System.Windows.Forms;

namespace O2S.Components.PDFView4NET
{
    public enum PDFPageDisplayLayout { SinglePage, OneColumn }

    public enum UserInteractiveWorkMode { None, ModalHideMenu }

    public class PDFPageView : Control
    {
        public bool AutoScroll { get; set; }
        public double DefaultEllipseAnnotationBorderWidth { get; set; }
        public double DefaultInkAnnotationWidth { get; set; }
        public double DefaultRectangleAnnotationBorderWidth { get; set; }
        public PDFPageDisplayLayout PageDisplayLayout { get; set; }
        public int PageNumber { get; set; }
        public Point ScrollPosition { get; set; }
        public object SubstituteFonts { get; set; }
        public UserInteractiveWorkMode WorkMode { get; set; }
        public double Zoom { get; set; }
    }
}
