/*
 * A Boolean page field, edited through a CheckBoxEx and drawn as an X across its rectangle when
 * true, both on screen and in PdfSharp output.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Info_Ewidencja.Documents;

namespace Info_Ewidencja.Components
{
    public class PageCheckedField : PageField
    {        
        /// <summary>
        /// Created by its initializer, which runs before any constructor, so it already exists when
        /// Init stores it as the edit control.
        /// </summary>
        CheckBoxEx m_check = new CheckBoxEx();

        public PageCheckedField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, "")
        {
            // The type is set before SetValue so false goes through the Boolean conversion.
            m_type = FieldType.Boolean;
            SetValue(false);
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            m_editControl = m_check;
            m_check.BackColor = Color.White;

            base.Init(doc, r, p);
        }

        
        protected override void FieldXDraw(PdfSharp.Drawing.XGraphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            if (Convert.ToBoolean(Value))
            {

                g.DrawLine(new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColors.Black, 1), r.Left, r.Top, r.Right, r.Bottom);
                g.DrawLine(new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColors.Black, 1), r.Left, r.Bottom, r.Right, r.Top);
            }
        }

        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            if (Convert.ToBoolean(Value))
            {
                
                // Screen strokes are 2 pixels wide; the PDF strokes use width 1.
                using (Pen pen = new Pen(Color.Black, 2))
                {
                    g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                    g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
                }
            }

        }

        public override void EditField(float scale)
        {
            m_check.CheckAlign = ContentAlignment.MiddleCenter;            
            m_check.FlatStyle = FlatStyle.Flat;
            m_check.Checked = Convert.ToBoolean(Value);
            m_check.Text = "";
            // Any flag other than Normal, even NotRequired alone, disables the check box.
            m_check.Enabled = m_attribute == FieldAttribute.Normal;

            base.EditField(scale);
        }
    }
}
