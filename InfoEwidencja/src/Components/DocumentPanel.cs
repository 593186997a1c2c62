/*
 * Shows a vertical stack of PagePanel children as a scrollable document, draws a caption above
 * each page and reports which parts of which pages are on screen. Vertical scroll bar, wheel and
 * key scrolling, and the programmatic ScrollToPagePoint and SetAutoScrollPosition, all end in
 * FireDocumentScroll. Tab and Shift+Tab on the panel named m_panelView step an index cursor
 * through the Document's fields, committing the field being edited and opening the next or
 * previous one. The paint and visibility code cast every child to PagePanel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Info_Ewidencja.Documents;
using System.Collections.Generic;

namespace Info_Ewidencja.Components
{
    public class DocumentPanel : DoubleBufferPanel
    {
        /// <summary>
        /// Height of the caption band above each page; ScrollToPagePoint also counts one per
        /// preceding page.
        /// </summary>
        const int PAGE_MARGIN = 20;
        const int PAGE_HEADER_HEIGHT = 25;
        const int WM_HSCROLL = 0x114;
        const int WM_VSCROLL = 0x115;


        /// <summary>
        /// The lists are parallel: entry i of the first is a child index and entry i of the second
        /// is the visible part of that page. Handlers get the panel's own lists, which are cleared
        /// and refilled on the next scroll, so a handler that keeps them must copy them.
        /// </summary>
        public delegate void DocumentScrollDelegate(List<int> VisiblePagePanel, List<Rectangle> VisiblePagePanelRect);
        private List<int> m_VisiblePagePanel = new List<int>();

        private List<Rectangle> m_VisiblePagePanelRect = new List<Rectangle>();

        private float m_pageCaptionFontSize = 14f;

        public DocumentPanel()
        {
        }

        /// <summary>
        /// For a non-scrollable PagePanel, returning the current DisplayRectangle location stops a
        /// focus change from scrolling the view; other controls keep the default scroll-into-view.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            Point p = new Point();
            if (activeControl is PagePanel)
            {
                if (!((PagePanel)activeControl).IsScrollable)
                    p = this.DisplayRectangle.Location;
                else
                    p = base.ScrollToControl(activeControl);             
            }
            else
                return base.ScrollToControl(activeControl);

            return p;
        }

        public event DocumentScrollDelegate DocumentScroll;
        public delegate void DocumentThumbClickDelegate(float percent, int page);
        public event DocumentThumbClickDelegate DocumentThumbClick;

        public float PageCaptionFontSize
        {
            get { return m_pageCaptionFontSize; }
            set { m_pageCaptionFontSize = value; }
        }

        public void FireDocumentThumbClick(float percent, int page)
        {
            if (DocumentThumbClick != null)

                DocumentThumbClick(percent, page);
        }

        /// <summary>
        /// Clips each page to the client area, then moves the result into page coordinates: X
        /// becomes 0 and Y the distance from the page top to its first visible row. Example: a page
        /// at Y = -150 in a 600-high view gives height 600 and Y = 150.
        /// </summary>
        private void CalcVisiblePagePanelRect()
        {
            m_VisiblePagePanelRect.Clear();
            m_VisiblePagePanel.Clear();
            Rectangle Client = this.ClientRectangle;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                PagePanel P = (PagePanel)this.Controls[i];
                Rectangle PR = new Rectangle(P.Location, P.Size);
                Rectangle Intersect = Rectangle.Intersect(PR, Client);

                if (Intersect != Rectangle.Empty)
                {
                    Intersect.X = 0;
                    if (PR.Y < 0)
                        Intersect.Y = -PR.Y;
                    else
                        Intersect.Y = 0;
                    m_VisiblePagePanelRect.Add(Intersect);
                    m_VisiblePagePanel.Add(i);
                }
            }
        }

        

        public void FireDocumentScroll()
        {
            if (DocumentScroll != null)
            {
                CalcVisiblePagePanelRect();
                DocumentScroll(m_VisiblePagePanel, m_VisiblePagePanelRect);
            }
        }

        private int GetMaxControlTag()
        {
            int Max = 0;
            List<int> tagList = new List<int>();
            foreach (Control control in Controls)
            {
                if (control.Tag != null && ChildReallyVisible(control))
                {
                    tagList.Add((int)control.Tag);
                }
            }

            foreach (int t in tagList)
            {
                if (t > Max)
                {
                    Max = t;
                }
            }

            return Max;
        }

        public bool ChildReallyVisible(Control child)
        {
            // x and y will be in the frame of the panel's canvas/inner area
            // which means below visible area as well.
            Point p = PointToClient(child.PointToScreen(Point.Empty));
            // Walks down the child's left edge and returns true at the first point where the
            // topmost child is this one; a zero-height child, or one covered along that whole
            // edge, gives false.
            for (int y = 1; y <= child.Height; y++)
            {
                if (GetChildAtPoint(new Point(p.X, p.Y + y)) == child)
                    return true;
            }
            return false;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Escape:
                case Keys.Prior:
                case Keys.Next:
                case Keys.Up:
                case Keys.Down:
                        return true;
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Scrolls the point at fraction percent of page index page to the top, counting each
        /// preceding page at the target page's height plus one PAGE_MARGIN, and PAGE_HEADER_HEIGHT
        /// once. Example: page 2, height 1000, percent 0.5 gives 500 + 2000 + 25 + 40 = 2565.
        /// </summary>
        public void ScrollToPagePoint(float percent, int page)
        {
            if (this.Controls.Count > 0)
            {
                PagePanel P = (PagePanel)this.Controls[page];
                float p = P.ClientSize.Height * percent + P.ClientSize.Height * page;
                p += PAGE_HEADER_HEIGHT;
                p += page * PAGE_MARGIN;
                this.AutoScrollPosition = new Point(AutoScrollPosition.X, (int)p);
                FireDocumentScroll();
            }
        }

        public void SetAutoScrollPosition(float position)
        {
            if (this.Controls.Count > 0)
            {
                float p = position * this.DisplayRectangle.Height;
                this.AutoScrollPosition = new Point(AutoScrollPosition.X, (int)p);
                FireDocumentScroll();
            }
        }

        /// <summary>
        /// AutoScrollPosition.Y is zero or negative once scrolled, so this fraction of the display
        /// height has that sign; it is 0 when there are no pages.
        /// </summary>
        public float GetAutoScrollPosition()
        {
            float res = 0.0f;
            if (this.Controls.Count > 0)
                res = (float)AutoScrollPosition.Y / (float)this.DisplayRectangle.Height;

            return res;
        }

        /// <summary>
        /// Returning true consumes the key so focus does not move away from the panel.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == (Keys.Shift | Keys.Tab) &&
            Name == "m_panelView")
            {
                CreateEditBack();
                return true;
            }
            else if (keyData == Keys.Tab &&
                Name == "m_panelView")
            {
                CreateEdit();
                return true;
            }
            

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// AutoScrollPosition reads back negative but is set with a positive offset, so SmallChange
        /// - Y is the current offset plus one step: scrolled 300 down, Y is -300 and Down sets 310.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, VerticalScroll.SmallChange - this.AutoScrollPosition.Y);
                    FireDocumentScroll();
                    break;
                case Keys.Up:
                    this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, -VerticalScroll.SmallChange - this.AutoScrollPosition.Y);
                    FireDocumentScroll();
                    break;
                case Keys.Next:
                    this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, (this.ClientSize.Height) - this.AutoScrollPosition.Y);
                    FireDocumentScroll();
                    break;
                case Keys.Prior:
                    this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, -(this.ClientSize.Height) - this.AutoScrollPosition.Y);
                    FireDocumentScroll();
                    break;
                
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Cursor shared by CreateEdit and CreateEditBack; after a step it sits one past, or one
        /// before, the field that was opened.
        /// </summary>
        int m_iActiveDocumentField;
        Document m_document;
        public Document Document
        {
            get { return m_document; }
            set { m_document = value; }
        }
        
        /// <summary>
        /// If a field is being edited, the cursor restarts from it and that field becomes f1, to be
        /// committed. Example: 5 fields, field 0 open: the cursor wraps from -1 to 4, field 4 opens
        /// and the cursor ends at 3.
        /// </summary>
        public void CreateEditBack()
        {
            int fieldCount = m_document.GetFieldsCount();

            PageField f1 = null;
            int iEditField;
            if (m_document.FindEditField(out iEditField))
            {
                m_iActiveDocumentField = iEditField;
                f1 = m_document.GetField(m_iActiveDocumentField--);
                
            }

            if (m_iActiveDocumentField < 0)
                m_iActiveDocumentField = fieldCount - 1;

            PageField f = m_document.GetField(m_iActiveDocumentField--);

            // If committing f1 or opening f throws, the catch steps the cursor back and shows the
            // message on f1's edit control, or on f's when none was open, through f's panel.
            try
            {
                PagePanel p = (PagePanel)Controls[0];
                if(f1 != null)
                    f1.UpdateField();
                f.EditField(p.ScaleFactor);

                FireDocumentScroll();
            }
            catch (Exception err)
            {
                m_iActiveDocumentField++;
                f.Panel.SetError((f1 ?? f).EditControl, err.Message);                
            }
            
        }

        /// <summary>
        /// Forward twin of CreateEditBack. Example: 5 fields, field 4 open: the cursor passes 5 and
        /// wraps to 0, field 0 opens and the cursor ends at 1.
        /// </summary>
        public void CreateEdit()
        {
            int fieldCount = m_document.GetFieldsCount();

            PageField f1 = null;
            int iEditField;
            if (m_document.FindEditField(out iEditField))
            {
                m_iActiveDocumentField = iEditField;
                f1 = m_document.GetField(m_iActiveDocumentField++);
                
            }

            if (m_iActiveDocumentField >= fieldCount)
                m_iActiveDocumentField = 0;

            PageField f = m_document.GetField(m_iActiveDocumentField++);

            try
            {
                PagePanel p = (PagePanel)Controls[0];
                if(f1 != null)
                    f1.UpdateField();

                f.EditField(p.ScaleFactor);

                FireDocumentScroll();
            }
            catch (Exception err)
            {
                m_iActiveDocumentField--;
                f.Panel.SetError((f1 ?? f).EditControl, err.Message);
            }

        }


        /// <summary>
        /// Each caption goes in the PAGE_MARGIN band above its page, with the 1-based number and
        /// the page count, e.g. "Strona 3/5" for the third of five.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {


                base.OnPaint(e);

                for (int i = 0; i < this.Controls.Count; i++)
                {
                    PagePanel P = (PagePanel)this.Controls[i];
                    Rectangle Client = new Rectangle(new Point(P.Location.X, P.Location.Y - PAGE_MARGIN),
                                                     new Size(P.Width, PAGE_MARGIN));
                    using (Font font = new Font("Arial",m_pageCaptionFontSize, GraphicsUnit.Pixel))
                        e.Graphics.DrawString(string.Format("Strona {0}/{1}", i + 1, Controls.Count),
                                              font, Brushes.Black, Client);
                }
        }

        /// <summary>
        /// The new value is written to the scroll bar before listeners get the recomputed visible
        /// pages.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);

            if (se.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                VerticalScroll.Value = se.NewValue;
                FireDocumentScroll();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            FireDocumentScroll();
        }
        
    }
}
