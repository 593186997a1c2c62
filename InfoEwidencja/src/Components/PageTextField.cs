using System.Drawing;
using System.Windows.Forms;
using Info_Ewidencja.Documents;

namespace Info_Ewidencja.Components
{
    /// <summary>
    /// Text field whose editor is a single-line TextBox that upper-cases input as it is typed.
    /// </summary>
    public class PageTextField : PageField
    {
        protected TextBox m_text;
        protected Field.Kategoria m_kategoria = Field.Kategoria.NieDotyczy;

        public PageTextField(Document doc, RectangleF r, Page p, int length)
            : base(doc, r, p, "")
        {
            m_maxLength = length;
            SetValue("");
        }

        public PageTextField(Document doc, RectangleF r, Page p, int length, Field.Kategoria kategoria)
            : this(doc, r, p, length)
        {
            m_kategoria = kategoria;
        }

        public PageTextField(Document doc, RectangleF r, Page p, string regex)
            : base(doc, r, p, regex)
        {
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            m_text = new TextBox();
            m_text.BorderStyle = BorderStyle.FixedSingle;
            m_text.CharacterCasing = CharacterCasing.Upper;
            // Assigned before base.Init runs, so the base sees this TextBox as the edit control.
            m_editControl = m_text;

            base.Init(doc, r, p);
        }

        public override void EditField(float scale)
        {
            m_text.MaxLength = m_maxLength;
            m_text.Text = Value.ToString();
            m_text.ReadOnly = (m_attribute & FieldAttribute.ReadOnly) != 0;

            base.EditField(scale);
            // Called after base.EditField so the first keystroke replaces the whole current value.
            m_text.SelectAll();
        }
    }

    /// <summary>
    /// NIP (10 cyfr) albo PESEL (11 cyfr), bez kresek.
    /// </summary>
    public class PageNipPeselField : PageTextField
    {
        public PageNipPeselField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^([0-9]{10}|[0-9]{11})$")
        {
            m_type = FieldType.NipPesel;
            ValidationErrorMessage = "Wpisz poprawny NIP (10 cyfr) lub PESEL (11 cyfr) bez kresek";
        }
    }

    /// <summary>
    /// Kwota w pełnych złotych.
    /// </summary>
    public class PageShortCurrencyField : PageDoubleField
    {
        /// <summary>
        /// Accepts 1 to 8 digits only, so at most 99 999 999; no sign, separator or decimal part.
        /// </summary>
        public PageShortCurrencyField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^[0-9]{1,8}$")
        {
            m_type = FieldType.ShortCurrency;
            SetValue(0.0);
            ValidationErrorMessage = "Wpisz kwotę w pełnych złotych - do 8 cyfr";
        }
    }
}
