/*
 * Currency variant of PageDoubleField. Each constructor leaves the rest of the setup to the base,
 * then sets the type to Currency again and stores 0.0 again.
 */
using System.Drawing;
using Info_Ewidencja.Documents;

namespace Info_Ewidencja.Components
{
    public class PageCurrencyField : PageDoubleField
    {
        public PageCurrencyField(Document doc, RectangleF r, Page p, string regex)
            : base (doc, r, p, regex)            
        {            
            // Resets the value to 0.0 after the base constructor has run.
            m_type = FieldType.Currency;
            SetValue(0.0);           
        }

        /// <summary>
        /// Takes the base's default amount pattern, not a caller-supplied one.
        /// </summary>
        public PageCurrencyField(Document doc, RectangleF r, Page p)
            : base(doc, r, p)
        {
            m_type = FieldType.Currency;
            SetValue(0.0);
        }
    }
}
