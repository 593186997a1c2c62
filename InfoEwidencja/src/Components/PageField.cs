/*
 * Places an editable field of a Document on a Page and keeps its rectangle in page units. The
 * rectangle is scaled for each target: GDI+ drawing, PdfSharp drawing for PDF output, and the
 * bounds of the in-place edit control. EditField shows the edit control over the field.
 * UpdateField checks the entry against the field's regex, stores it with SetValue and hides the
 * control, while Escape hides it without storing. Buttons attached to the field reach its
 * PagePanel whether they are added before or after the panel is set, and LayoutButtons lines them
 * up to its right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Info_Ewidencja.Documents;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Info_Ewidencja.Components
{
    /// <summary>
    /// Pole formularza leżące na stronie. m_rect jest w jednostkach strony, skala przelicza je na
    /// piksele ekranu, wydruku lub punkty PDF.
    /// </summary>
    public class PageField : Field
    {
        /// <summary>
        /// Created by a subclass; Init reads it, so it must be set by the time Init runs.
        /// </summary>
        protected Control m_editControl;
        protected RectangleF m_rect;
        protected Page m_page;
        private PagePanel m_panel;
        private bool m_inEditState;
        /// <summary>
        /// Default text of the validation error; the ValidationErrorMessage setter replaces it.
        /// </summary>
        private string m_validationErrorMessage = "Wpisz poprawną wartość";
        /// <summary>
        /// Kept here so buttons added before SetFieldPanel can be placed on the panel once it is
        /// known.
        /// </summary>
        private List<Button> m_buttons = new List<Button>();

        public PageField()
        {
        }

        public PageField(Document doc, RectangleF r, Page p, string regex)
        {
            m_regex = new Regex(regex);
            Init(doc, r, p);
        }

        protected virtual void Init(Document doc, RectangleF r, Page p)
        {
            m_document = doc;
            m_rect = r;
            m_page = p;
            m_editControl.Visible = false;
            m_editControl.KeyDown += new KeyEventHandler(EditControl_KeyDown);
        }

        private void EditControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape ends editing without SetValue, so the typed text is dropped and the stored
            // value stays.
            if (e.KeyCode == Keys.Escape)
                EndEdit();
        }

        public bool InEditState
        {
            get { return m_inEditState; }
        }

        public Control EditControl
        {
            get { return m_editControl; }
        }

        public PagePanel Panel
        {
            get { return m_panel; }
        }

        public RectangleF Rect
        {
            get { return m_rect; }
        }

        public string ValidationErrorMessage
        {
            set { m_validationErrorMessage = value; }
        }

        public void SetFieldPanel(PagePanel panel)
        {
            m_panel = panel;
            // Buttons added before the panel existed are placed on it now.
            foreach (Button b in m_buttons)
                m_panel.Controls.Add(b);
        }

        public void AddButton(Button b)
        {
            m_buttons.Add(b);
            // After SetFieldPanel, a new button goes straight onto the panel.
            if (m_panel != null)
                m_panel.Controls.Add(b);
        }

        /// <summary>
        /// Przyciski pola stoją w rzędzie tuż za jego prawą krawędzią.
        /// </summary>
        public void LayoutButtons(float scale)
        {
            RectangleF r = ScaleRectF(scale);
            // Example: a field whose scaled right edge is at 200 gets its first button at x 204,
            // and a 24-wide button puts the next one at 232.
            int x = (int)r.Right + 4;
            foreach (Button b in m_buttons)
            {
                b.Location = new Point(x, (int)r.Top);
                x += b.Width + 4;
            }
        }

        protected RectangleF ScaleRectF(float scale)
        {
            // Example: m_rect (10, 20, 100, 15) at scale 2 becomes (20, 40, 200, 30).
            return new RectangleF(m_rect.X * scale, m_rect.Y * scale, m_rect.Width * scale, m_rect.Height * scale);
        }

        protected float GetXFontSize(float scale)
        {
            // The same rule as GetFontSize, used for the PDF font: 60% of the scaled height, so a
            // height of 15 at scale 2 gives 18.
            return m_rect.Height * scale * 0.6f;
        }

        protected float GetFontSize(float scale)
        {
            return m_rect.Height * scale * 0.6f;
        }

        protected float GetCharOffset(float scale)
        {
            // Left inset of the text, 15% of the scaled height, for example 4.5 for a scaled
            // height of 30.
            return m_rect.Height * scale * 0.15f;
        }

        protected string ValueFormat()
        {
            switch (m_type)
            {
                case FieldType.Currency:
                case FieldType.Double:
                case FieldType.SignedCurrency:
                    // Two decimals with the current culture's group separators; ShortCurrency
                    // drops the decimals.
                    return string.Format("{0:N2}", Value);
                case FieldType.ShortCurrency:
                    return string.Format("{0:N0}", Value);
                default:
                    return Convert.ToString(Value);
            }
        }

        /// <summary>
        /// Pusty znaczy: pole wyboru niezaznaczone, liczba równa 0, tekst bez znaków.
        /// </summary>
        public bool IsEmpty()
        {
            switch (m_type)
            {
                case FieldType.Boolean:
                    return !Convert.ToBoolean(Value);
                case FieldType.Currency:
                case FieldType.Double:
                case FieldType.SignedCurrency:
                case FieldType.ShortCurrency:
                case FieldType.Integer:
                    return Convert.ToDouble(Value) == 0;
                default:
                    return string.IsNullOrEmpty(Convert.ToString(Value));
            }
        }

        public void UserInputValidate(string text)
        {
            // With no regex any text passes; a mismatch throws with ValidationErrorMessage and a
            // hint that Esc leaves editing.
            if (m_regex != null && !m_regex.IsMatch(text))
                throw new Exception(m_validationErrorMessage + "\n\nAby wyjść naciśnij klawisz Esc");
        }

        public virtual void EditField(float scale)
        {
            // The control covers the field's scaled rectangle with the same font size the value is
            // drawn in, so the edit happens in place.
            Rectangle r = Rectangle.Round(ScaleRectF(scale));
            m_editControl.Font = new Font("Arial", GetFontSize(scale), GraphicsUnit.Pixel);
            m_editControl.Bounds = r;
            // The control is added to the panel only once, and later edits reuse it.
            if (m_editControl.Parent != m_panel)
                m_panel.Controls.Add(m_editControl);
            m_panel.SetError(m_editControl, "");
            m_inEditState = true;
            m_editControl.Visible = true;
            m_editControl.BringToFront();
            m_editControl.Focus();
        }

        /// <summary>
        /// Zatwierdza edycję: niepoprawna wartość rzuca wyjątek i pole zostaje w edycji.
        /// </summary>
        public void UpdateField()
        {
            // Nothing is stored unless EditField has started editing.
            if (!m_inEditState)
                return;

            object v;
            // A check box gives a bool, so the regex sees "True" or "False"; other controls give
            // their text.
            if (m_editControl is CheckBox)
                v = ((CheckBox)m_editControl).Checked;
            else
                v = m_editControl.Text;

            // Validation throws before SetValue and EndEdit, so a bad value is neither stored nor
            // closed out and the field stays in edit mode.
            UserInputValidate(v.ToString());
            SetValue(v);
            EndEdit();
        }

        private void EndEdit()
        {
            m_inEditState = false;
            m_panel.SetError(m_editControl, "");
            m_editControl.Visible = false;
            // Redraws the panel so the stored value shows where the hidden control was.
            m_panel.Invalidate();
        }

        public void Draw(Graphics g, float scale, int offX, int offY)
        {
            // The state is saved and restored so this field's translation does not carry over to
            // the next drawing on g.
            GraphicsState state = g.Save();
            g.TranslateTransform(offX, offY);
            FieldDraw(g, scale);
            g.Restore(state);
        }

        public void XDraw(XGraphics g, float scale)
        {
            FieldXDraw(g, scale);
        }

        protected virtual void FieldDraw(Graphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            // One line, vertically centered and indented by GetCharOffset, matching the layout of
            // FieldXDraw.
            format.FormatFlags = StringFormatFlags.NoWrap;
            r.X += GetCharOffset(scale);
            using (Font font = new Font("Arial", GetFontSize(scale), GraphicsUnit.Pixel))
                g.DrawString(ValueFormat(), font, Brushes.Black, r, format);
            format.Dispose();
        }

        protected virtual void FieldXDraw(XGraphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            // The same size and inset as the screen text, with the PDF font set to Unicode
            // encoding.
            XFont font = new XFont("Arial", GetXFontSize(scale), XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
            g.DrawString(ValueFormat(), font, XBrushes.Black,
                new XRect(r.X + GetCharOffset(scale), r.Y, r.Width, r.Height), XStringFormats.CenterLeft);
        }
    }
}
