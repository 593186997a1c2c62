/*
 * Holds one page of a document: its number, its image, its fields and the panels it is shown on.
 * Each Add method builds a field of one kind for this page's document and rectangle, sets its
 * Name, appends it to the field list and returns it for further setup. Lookups by name or tag scan
 * that list and stop at the first match. Adding every field before calling SetPagePanel is what
 * binds all of them to the main panel. The preview panel is only stored and handed back.
 */
using System.Drawing;
using Info_Ewidencja.Documents;
using Belvator.DataBase;
using System.Collections.Generic;

namespace Info_Ewidencja.Components
{
    public class Page
    {
        /// <summary>
        /// The panel that SetPagePanel binds the fields to.
        /// </summary>
        private PagePanel m_pagePanel;
        /// <summary>
        /// Stored only; no field is bound to it.
        /// </summary>
        private PagePanel m_pagePanelPreview;
        
        private Document m_document;
        private int m_pageNumber;
        private string m_imageName;        
        /// <summary>
        /// Stored and returned as set; this class does not load or dispose it.
        /// </summary>
        private Image m_image;
                
        public PagePanel PagePanel
        {
            get { return m_pagePanel; }
        }

        public PagePanel PagePanelPreview
        {
            get { return m_pagePanelPreview; }
        }

        /// <summary>
        /// Returns the first field with that name, or null if there is none.
        /// </summary>
        public PageField GetField(string name)
        {
            // The string comparison is ordinal and case-sensitive. Nothing stops duplicate names,
            // so a later field with the same name can never be found here.
            PageField found = null;
            foreach (PageField field in m_fields)
            {
                if (field.Name == name)
                {
                    found = field;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Only the first field with the name is removed. A name that matches nothing leaves the
        /// list unchanged.
        /// </summary>
        public void RemoveField(string name)
        {
            foreach (PageField field in m_fields)
            {
                if (field.Name == name)
                {
                    // break is required, because removing inside foreach makes the next MoveNext
                    // throw.
                    m_fields.Remove(field);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the first match or null. A null tag matches the first field whose Tag is null.
        /// </summary>
        public PageField GetTagField(string tag)
        {
            PageField f = null;
            foreach (PageField field in m_fields)
            {
                // String == compares by value, so equal tags held in different string instances
                // still match.
                if (field.Tag == tag)
                {
                    f = field;
                    break;
                }
            }
            return f;
        }

        /// <summary>
        /// Field indexes follow the order in which the Add methods were called.
        /// </summary>
        public int GetFieldCount()
        {
            return m_fields.Count;
        }

        /// <summary>
        /// An index outside 0 to GetFieldCount() - 1 makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public PageField GetField(int i)
        {
                return m_fields[i];
        }


        public Document Document
        {
            get { return m_document; }
        }

        public int PageNumber
        {
            get { return m_pageNumber; }
        }

        /// <summary>
        /// Field order here is the order used by the index-based GetField and by SetPagePanel.
        /// </summary>
        List<PageField> m_fields = new List<PageField>();

        /// <summary>
        /// -1 means no rectangle index has been set.
        /// </summary>
        private int m_iLastRect = -1;
        public int LastRectIndex
        {
            get { return m_iLastRect; }
            set { m_iLastRect = value; }
        }

        /// <summary>
        /// Creates no panels, so PagePanel and PagePanelPreview return null until their setters are
        /// called.
        /// </summary>
        public Page(Document doc, int number)
        {
            m_pageNumber = number;
            m_document = doc;
        }

        public string ImageName
        {
            get { return m_imageName; }
            set { m_imageName = value; }
        }

        public string PdfName
        {
            // Read from the document on every access, so this throws if the page was built with a
            // null document.
            get { return m_document.PdfName; }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; }
        }

        /// <summary>
        /// Rebinds only the fields that already exist. Fields added after this call are not bound
        /// by it.
        /// </summary>
        public void SetPagePanel(PagePanel panel)
        {
            m_pagePanel = panel;
            for (int i = 0; i < m_fields.Count; i++ )            
            {
                PageField field = GetField(i);
                field.SetFieldPanel(panel);
            }
        }

        public PagePanel GetPagePanel()
        {
            return m_pagePanel;
        }

        /// <summary>
        /// Fields stay bound to the main panel and are not rebound to the preview.
        /// </summary>
        public void SetPagePanelPreview(PagePanel panel)
        {
            m_pagePanelPreview = panel;
                        
        }

        public PagePanel GetPagePanelPreview()
        {
            return m_pagePanelPreview;
        }

        /// <summary>
        /// No name check is made, so a duplicate name is added as a second field.
        /// </summary>
        public PageField AddTextField(string name, RectangleF r)
        {
            // Derived length, truncated by the int cast: a width of 100 gives 8.1632, so 8. Widths
            // under about 12.25 give 0.
            float maxChars = r.Width * 0.081632f;
            PageTextField field = new PageTextField(m_document, r, this, (int) maxChars);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

        /// <summary>
        /// Uses the same width-derived length as the overload without a category.
        /// </summary>
        public PageField AddTextField(string name, RectangleF r, Field.Kategoria kategoria)
        {
            float maxChars = r.Width * 0.081632f;
            PageTextField field = new PageTextField(m_document, r, this, (int)maxChars, kategoria);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

        /// <summary>
        /// The caller's length is used as given, with no check against the rectangle width.
        /// </summary>
        public PageField AddTextField(string name, RectangleF r, int length)
        {
            PageTextField field = new PageTextField(m_document, r, this, length);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

        public PageField AddTextField(string name, RectangleF r, int length, Field.Kategoria kategoria)
        {
            PageTextField field = new PageTextField(m_document, r, this, length, kategoria);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

        /// <summary>
        /// This overload passes a pattern instead of a length.
        /// </summary>
        public PageField AddTextField(string name, RectangleF r, string regex)
        {
            PageTextField field = new PageTextField(m_document, r, this, regex);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }
        

        /// <summary>
        /// The field's constructor gives it the default amount pattern of up to 8 digits with an
        /// optional comma and 2 decimals, and it starts at 0.0.
        /// </summary>
        public PageField AddCurrencyField(string name, RectangleF r)
        {
            PageCurrencyField field = new PageCurrencyField(m_document, r, this);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

        public PageField AddNipPeselField(string name, RectangleF r)
        {
            PageNipPeselField field = new PageNipPeselField(m_document, r, this);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

        public PageField AddUSTextField(string name, RectangleF r)
        {
            // The name of the codes file is passed as is.
            PageUSTextField field = new PageUSTextField(m_document, r, this, "USCodes.txt");
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

        /// <summary>
        /// The field's constructor starts it at false, stored as a bool.
        /// </summary>
        public PageField AddCheckedField(string name, RectangleF r)
        {
            PageCheckedField field = new PageCheckedField(m_document, r, this);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

        public PageField AddShortCurrencyField(string name, RectangleF r)
        {
            PageShortCurrencyField field = new PageShortCurrencyField(m_document, r, this);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

        /// <summary>
        /// source and wiersz are passed to the field unchanged; this page keeps no reference to the
        /// list.
        /// </summary>
        public PageField AddPojazdField(string name, RectangleF r, List<Pojazdy> source, int wiersz)
        {
            PagePojazdField field = new PagePojazdField(m_document, r, this, source, wiersz);
            field.Name = name;
            m_fields.Add(field);

            return field;
        }

    }
}
