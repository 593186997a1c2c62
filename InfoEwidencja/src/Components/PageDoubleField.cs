/*
 * A right-aligned currency field for screen and PDF, whose Value is the stored amount plus an
 * optional AddedField amount.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using Info_Ewidencja.Documents;


namespace Info_Ewidencja.Components
{
    public class PageDoubleField : PageTextField
    {
        /// <summary>
        /// One to eight digits, then optionally a comma and up to two decimals: "1234,5" matches,
        /// "1.5" does not.
        /// </summary>
        private const string KwotaPattern = @"^[0-9]{1,8}([,][0-9]{0,2})?$";
                

        public PageDoubleField(Document doc, RectangleF r, Page p, string regex)
            : base (doc, r, p, regex)            
        {            
            // The type is set before SetValue so 0.0 takes the currency branch; the AddedField is
            // attached only after the start value is stored.
            m_type = FieldType.Currency;
            SetValue(0.0);            
            m_addedValue = new AddedField();
        }

        public PageDoubleField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, KwotaPattern)            
        {
            m_type = FieldType.Currency;
            SetValue(0.0);
            m_addedValue = new AddedField();
        }

        protected override void FieldXDraw(PdfSharp.Drawing.XGraphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            float fSize = GetXFontSize(scale);

            PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Arial", fSize, PdfSharp.Drawing.XFontStyleEx.Regular, new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));
            PdfSharp.Drawing.XBrush brush = PdfSharp.Drawing.XBrushes.Black;
            string Text = ValueFormat();

            
            PdfSharp.Drawing.XStringFormat Format = new PdfSharp.Drawing.XStringFormat();
            Format.Alignment = PdfSharp.Drawing.XStringAlignment.Far;

            // The rectangle is filled white first so the amount covers what lies beneath; the text
            // is anchored 3 units in from the right edge.
            g.DrawRectangle(PdfSharp.Drawing.XBrushes.White, new PdfSharp.Drawing.XRect(r.X, r.Y, r.Width, r.Height));       
            g.DrawString(Text, font, brush, r.Right - 3, r.Top, Format);
        }

        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            float fSize = GetFontSize(scale);

            float offset = GetCharOffset(scale);

            string Text = ValueFormat();
            
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            g.FillRectangle(Brushes.White, r);
            using (Font font = new Font("Arial", fSize, GraphicsUnit.Pixel))
                g.DrawString(Text, font, Brushes.Black, r.Right, r.Top, format);
            format.Dispose();
        }

        /// <summary>
        /// Reads m_value back through its string form and adds the AddedField amount; a value that
        /// fails to parse counts as 0. Example: 12.5 stored and 3 added gives 15.5.
        /// </summary>
        public override object Value
        {
            get
            {
                string val = Convert.ToString(m_value);
                double value = 0;
                double.TryParse(val, out value);
                
                if (m_addedValue != null)
                    value += (double)m_addedValue.Value;
                    
                return value;
            }
        }
    }
}
