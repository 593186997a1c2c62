/*
 * A combo field edited through a DevExpress LookUpEdit, holding its value as a string.
 */
using System.Drawing;
using Info_Ewidencja.Documents;
using DevExpress.XtraEditors;
using System.Text.RegularExpressions;

namespace Info_Ewidencja.Components
{
    public class PageComboField : PageField
    {
        protected LookUpEdit m_combo = new LookUpEdit();

        public PageComboField()
        {

        }
        
        /// <summary>
        /// Init is called directly here with an empty pattern, which matches any text; the type is
        /// set before SetValue so the empty start value takes the string branch.
        /// </summary>
        public PageComboField(Document doc, RectangleF r, Page p)
        {
            m_regex = new Regex("");            

            Init(doc, r, p);

            m_type = FieldType.Combo;
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            m_editControl = m_combo;

            base.Init(doc, r, p);
        }
               

        public override void EditField(float scale)
        {
            m_combo.EditValue = Value.ToString();            
            m_combo.Text = Value.ToString();
            m_combo.Enabled = m_attribute == FieldAttribute.Normal;
            
            base.EditField(scale);
        }
    }
}
