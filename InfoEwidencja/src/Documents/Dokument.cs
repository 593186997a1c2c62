/*
 * Models a form-based document made of pages of fields, plus a collection that owns the documents
 * and keeps master and child documents in order. Document gives access to fields by name, tag or
 * flat index, keeps check-box groups consistent, validates fields and sends warnings to a shared
 * view through UpdateErrorMessage. Documents creates documents through the Document.DocumentNew
 * factory, keeps at most one master per type, and removes documents. Removal goes through
 * DocumentClear, which also unlinks children. A child links to its master through AddChild, which
 * also moves the child in the shared list so that it sits before the next master.
 */
using System;
using System.Collections.Generic;
using Info_Ewidencja.Components;
using System.Windows.Forms;
using System.Xml.Serialization;
using Info_Ewidencja.Settings;
using Info_Ewidencja.Dialogs;

namespace Info_Ewidencja.Documents
{
    public class Document
    {

        /// <summary>
        /// The owning collection, shared with every other document in it; AddChild, GetTitle and
        /// UpdateTagFields all read its DocItems list.
        /// </summary>
        protected Documents m_documents;
        /// <summary>
        /// Set only by AddChild and cleared in DocumentClear; null means the document is not
        /// attached to any master.
        /// </summary>
        protected Document m_masterDocument;
        /// <summary>
        /// Children in the order they were attached; GetChildNumber depends on this order to number
        /// children.
        /// </summary>
        private List<Document> m_childDocuments = new List<Document>();

        public Document MasterDocument
        {
            get { return m_masterDocument; }
        }

        public List<Document> ChildDocuments
        {
            get { return m_childDocuments; }
        }

        protected string m_pathToSoftware = "";

        protected string m_pdfName = "";

        protected int m_iPodatnikStartFieldName;

        /// <summary>
        /// Chooses between the two NIP tags in SetNipTag and filters children in GetChildCount();
        /// fixed by the constructor.
        /// </summary>
        protected bool m_bPodatnik = true;

        protected DocType m_docType;

        /// <summary>
        /// Defaults to true, so a document counts as a master until Documents.AddDocument calls
        /// SetMaster with the caller's flag.
        /// </summary>
        protected bool m_bMaster = true;

        protected string m_strPesel = "";

        /// <summary>
        /// The virtual DocumentNew runs before SetNipTag, so any pages a derived type builds there
        /// already exist when field "1" is tagged. With no pages, SetNipTag does nothing.
        /// </summary>
        public Document(Documents docItems, bool bPodatnik)
        {
            m_bPodatnik = bPodatnik;
            m_documents = docItems;
            m_pathToSoftware = Application.StartupPath;
            DocumentNew();
            SetNipTag();
        }

        public string PdfName
        {
            get { return m_pdfName; }
        }

        public bool Podatnik
        {
            get { return m_bPodatnik; }
        }

        public DocType DocType
        {
            get { return m_docType; }
        }

        /// <summary>
        /// Read by PreventChangeKorektaOrder to pick which of its two fields gets checked.
        /// </summary>
        public bool Korekta { get; set; }

        public virtual bool HasAssistant
        {
            get { return false; }
        }

        /// <summary>
        /// After the child is appended here, it is moved in the shared list to the index of the
        /// first master after this document. Children therefore collect between their master and
        /// the next master. When no master follows, GetMasterDocument returns DocItems.Count, the
        /// test below fails and the child keeps its position.
        /// </summary>
        public void AddChild(Document doc)
        {
            doc.m_masterDocument = this;
            m_childDocuments.Add(doc);

            int docIndex = m_documents.GetDocumentIndex(this);
            // Searching from docIndex + 1 skips this document itself, which is a master.
            int masterIndex = m_documents.GetMasterDocument(docIndex + 1);
            if (masterIndex < m_documents.DocItems.Count)
            {
                m_documents.DocItems.Remove(doc);
                m_documents.DocItems.Insert(masterIndex, doc);
            }

        }

        /// <summary>
        /// Piecewise formula: below the threshold it is 18% of x minus a constant, otherwise a
        /// fixed amount plus 32% of the excess. Example: x = 10000 gives 1800 − 556.02 = 1243.98.
        /// Small x gives a negative result, because nothing clamps it.
        /// </summary>
        protected static double CalcTax(double x)
        {
            double p2012 = 85528.00;
            double p440 = 556.02;
            double tax = 0;
            if (x < p2012)
            {
                tax = x * 0.18 - p440;
            }
            else
            {
                tax = 14839.02 + (x - p2012) * 0.32;
            }
            return tax;
        }

        /// <summary>
        /// Walks every field of every document in the collection, not only this one, and hands each
        /// the tag and value. Field.CopyValue decides whether the field takes the value.
        /// </summary>
        public void UpdateTagFields(string tag, object v)
        {
            foreach (Document doc in m_documents.DocItems)
            {
                int count = doc.GetFieldsCount();
                for (int i = 0; i < count; i++)
                {
                    Field f = doc.GetField(i);
                    if (f != null)
                        f.CopyValue(tag, v);
                }
            }
        }

        public virtual void UpdateFromChilds()
        {
        }

        /// <summary>
        /// Counts direct children of this document whose type equals t; duplicates are counted once
        /// per list entry.
        /// </summary>
        protected int GetChildCount(DocType t)
        {
            int count = 0;
            foreach (Document d in m_childDocuments)
            {
                if (d.m_docType == t)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Counts this document's siblings under the same master that share its type and its
        /// Podatnik flag, itself included. A document with no master gets 0.
        /// </summary>
        protected int GetChildCount()
        {
            int count = 0;

            if (m_masterDocument != null)
            {
                if (m_bPodatnik)
                {
                    foreach (Document d in m_masterDocument.m_childDocuments)
                    {
                        if (d.m_bPodatnik && d.m_docType == m_docType)
                            count++;
                    }
                }
                else
                {
                    foreach (Document d in m_masterDocument.m_childDocuments)
                    {
                        if (!d.m_bPodatnik && d.m_docType == m_docType)
                            count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Gives the 1-based position of this document among same-type siblings, ignoring the
        /// Podatnik flag. Example: siblings [A:T, B:U, C:T] give 2 for C. If this document is not
        /// in the master's list, the result is the total count of that type.
        /// </summary>
        protected int GetChildNumber()
        {
            int count = 0;
            if (m_masterDocument != null)
            {
                foreach (Document d in m_masterDocument.m_childDocuments)
                {
                    if (d.m_docType == m_docType)
                        count++;

                    if (d == this)
                        break;
                }
            }
            return count;
        }


        /// <summary>
        /// Writes the value from GetChildNumber into the named field, if the field exists.
        /// </summary>
        protected void SetChildNumber(string name)
        {
            int childNumber = GetChildNumber();
            PageField pf = GetField(name);
            if (pf != null)
                pf.SetValue(childNumber);
        }

        /// <summary>
        /// Static so it can be called with a null document, which yields an empty list instead of
        /// an exception.
        /// </summary>
        public static List<Document> GetChildDocuments(Document d,
            DocType t)
        {
            List<Document> docList = new List<Document>();
            if (d != null)
            {
                foreach (Document doc in d.m_childDocuments)
                {
                    if (doc.m_docType == t)
                        docList.Add(doc);
                }
            }
            return docList;
        }

        public static List<Document> GetChildDocuments(Document d,
            DocType t, bool podatnik)
        {
            List<Document> docList = new List<Document>();
            if (d != null)
            {
                foreach (Document doc in d.m_childDocuments)
                {
                    if (doc.m_docType == t && doc.Podatnik == podatnik)
                        docList.Add(doc);
                }
            }
            return docList;
        }


        /// <summary>
        /// Each overload writes a child count into a field and does nothing when the field is
        /// missing.
        /// </summary>
        public void SetFieldChildCount(DocType t, PageField f)
        {
            int count = GetChildCount(t);
            if (f != null)
                f.SetValue(count);
        }

        public void SetFieldChildCount(DocType t, string fieldName)
        {
            int count = GetChildCount(t);
            PageField f = GetField(fieldName);
            if (f != null)
                f.SetValue(count);
        }

        /// <summary>
        /// Falls back to counting t2 only when there are no children of type t1. For example, 0 of
        /// t1 and 3 of t2 writes 3.
        /// </summary>
        public void SetFieldChildCount(DocType t1, DocType t2, string fieldName)
        {
            int count = GetChildCount(t1);
            if (count == 0)
                count = GetChildCount(t2);

            PageField f = GetField(fieldName);
            if (f != null)
                f.SetValue(count);
        }


        /// <summary>
        /// Uses the sibling count from GetChildCount(), not this document's own children.
        /// </summary>
        public void SetFieldChildCount(string fieldName)
        {
            int count = GetChildCount();
            PageField f = GetField(fieldName);
            if (f != null)
                f.SetValue(count);
        }

        /// <summary>
        /// Returns true for every type, so the string overload only checks that the name parses;
        /// Enum.Parse throws on an unknown name.
        /// </summary>
        public static bool IsMaster(DocType t)
        {
            return true;
        }

        public static bool IsMaster(string name)
        {
            DocType t = (DocType)Enum.Parse(typeof(DocType), name);
            return IsMaster(t);
        }

        /// <summary>
        /// This instance flag, set by SetMaster, is what Documents and DocumentClear use, not the
        /// static overloads.
        /// </summary>
        public bool IsMaster()
        {
            return m_bMaster;
        }

        public void SetMaster(bool bMaster)
        {
            m_bMaster = bMaster;
        }


        protected List<Page> m_pages = new List<Page>();

        public List<Page> Pages
        {
            get { return m_pages; }
            set { m_pages = value; }
        }

        /// <summary>
        /// Total across all pages; this is the upper bound for the flat index taken by
        /// GetField(int) and used by GetDocumentsData.
        /// </summary>
        public int GetFieldsCount()
        {
            int count = 0;
            for (int i = 0; i < m_pages.Count; i++)
                count += m_pages[i].GetFieldCount();
            return count;
        }

        public double this[string fieldName]
        {
            get
            {
                PageField pf = GetField(fieldName);
                if (pf != null)
                    return Convert.ToDouble(pf.Value);
                return 0;
            }
            set
            {
                PageField pf = GetField(fieldName);
                if (pf != null)
                    pf.SetValue(value);
            }
        }

        /// <summary>
        /// Returns the first field with this name, searching pages in order; null when no page has
        /// it.
        /// </summary>
        public PageField GetField(string name)
        {
            for (int i = 0; i < m_pages.Count; i++)
            {
                for (int j = 0; j < m_pages[i].GetFieldCount(); j++)
                {
                    PageField pf = m_pages[i].GetField(name);
                    if (pf != null)
                        return pf;
                }
            }
            return null;
        }


        /// <summary>
        /// Searches pages in order for the first field with this tag; Validate uses it to find the
        /// two NIP fields set up by SetNipTag.
        /// </summary>
        public PageField GetTagField(string tag)
        {
            for (int i = 0; i < m_pages.Count; i++)
            {
                for (int j = 0; j < m_pages[i].GetFieldCount(); j++)
                {
                    PageField pf = m_pages[i].GetTagField(tag);
                    if (pf != null)
                        return pf;

                }
            }
            return null;
        }


        /// <summary>
        /// Maps a flat index across pages onto a page and field. Example: pages with 3 and 4
        /// fields, index 5 gives page 1, field 2. An index at or past GetFieldsCount returns null.
        /// </summary>
        public PageField GetField(int index)
        {
            int count = 0;
            for (int i = 0; i < m_pages.Count; i++)
            {
                for (int j = 0; j < m_pages[i].GetFieldCount(); j++)
                {
                    if (count == index)
                    {
                        PageField pf = m_pages[i].GetField(j);
                        if (pf != null)
                            return pf;
                    }
                    count++;
                }
            }
            return null;
        }

        /// <summary>
        /// Reports the page and field of the first field in edit state; both are -1 when none is
        /// found.
        /// </summary>
        public bool FindEditField(out int iPage, out int iField)
        {
            iPage = iField = -1;

            for (int i = 0; i < m_pages.Count; i++)
            {
                for (int j = 0; j < m_pages[i].GetFieldCount(); j++)
                {
                    PageField f = m_pages[i].GetField(j);
                    if (f.InEditState)
                    {
                        iPage = i;
                        iField = j;
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// On success, index is the flat position of the edited field, matching GetField(int). With
        /// no field in edit state it ends equal to the total field count.
        /// </summary>
        public bool FindEditField(out int index)
        {
            index = 0;
            for (int i = 0; i < m_pages.Count; i++)
            {
                for (int j = 0; j < m_pages[i].GetFieldCount(); j++)
                {
                    if (m_pages[i].GetField(j).InEditState)
                        return true;
                    index++;
                }
            }
            return false;
        }


        #region SetNipTag
        /// <summary>
        /// Tags field "1" on the first page with one of two tags chosen by m_bPodatnik, so Validate
        /// can find both people's NIP fields across documents by tag.
        /// </summary>
        protected virtual void SetNipTag()
        {
            if (m_pages.Count > 0)
            {
                PageField pf = m_pages[0].GetField("1");
                if (pf != null)
                {
                    if (m_bPodatnik)
                        pf.Tag = "Podatnik.Nip";
                    else
                        pf.Tag = "Malzonek.Nip";
                }
            }
        }
        #endregion

        /// <summary>
        /// The range excludes `to`: (3, 6) sets fields "3", "4" and "5". Missing names are skipped.
        /// </summary>
        protected void SetFieldAttribute(int from, int to, Field.FieldAttribute a)
        {
            for (int i = from; i < to; i++)
            {
                PageField pf = GetField(String.Format("{0}", i));
                if (pf != null)
                    pf.Attribute = a;
            }
        }

        /// <summary>
        /// Every name must exist; a missing field makes GetField return null and the assignment
        /// throws NullReferenceException. SetFieldAttribute(string[], ...) and SetValues have the
        /// same precondition.
        /// </summary>
        protected void SetReadOnlyFieldAttribute(string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                GetField(names[i]).Attribute = Field.FieldAttribute.ReadOnly;
            }
        }

        protected void SetFieldAttribute(string[] names, Field.FieldAttribute a)
        {
            for (int i = 0; i < names.Length; i++)
            {
                GetField(names[i]).Attribute = a;
            }
        }



        public void SetValues(string[] names, double wartosc)
        {
            for (int i = 0; i < names.Length; i++)
            {

                GetField(names[i]).SetValue(wartosc);
            }
        }

        /// <summary>
        /// True only for an existing field that is not read-only.
        /// </summary>
        private bool CanChangePersonData(PageField f)
        {
            return f != null && f.Attribute != Field.FieldAttribute.ReadOnly;
        }

        /// <summary>
        /// Runs each field's own input validation on its current value. A pass clears the field's
        /// warning; a thrown message becomes the warning text. The closing Esc-key hint is removed
        /// from the message, since it only makes sense while editing. Validate(null) then runs the
        /// checks that span the whole document.
        /// </summary>
        public void CheckDocument()
        {
            for (int i = 0; i < m_pages.Count; i++)
            {
                int fieldCount = m_pages[i].GetFieldCount();
                for (int j = 0; j < fieldCount; j++)
                {
                    PageField pf = null;
                    try
                    {
                        pf = m_pages[i].GetField(j);
                        // Throws when the value fails validation; the catch turns the exception
                        // into a warning instead of stopping the walk.
                        pf.UserInputValidate(pf.Value.ToString());
                        UpdateErrorMessage(WarningType.Warning, pf.Name, "");
                    }
                    catch (Exception ex)
                    {
                        string msg = ex.Message;
                        if (msg.Contains("Aby wyjść naciśnij klawisz Esc"))
                            msg = msg.Replace("\n\nAby wyjść naciśnij klawisz Esc", "");
                        UpdateErrorMessage(WarningType.Warning, pf.Name, msg);
                    }
                }
            }
            Validate(null);
        }

        /// <summary>
        /// Enforces at least one checked box in a group. Only an EditPlus field that belongs to the
        /// group triggers it. If unchecking left every box clear, pf is checked again. Each name
        /// must exist and hold a bool, or the cast throws.
        /// </summary>
        protected void CheckBoxesOneOrMore(PageField pf, string[] names)
        {
            if (pf != null && pf.Attribute == Field.FieldAttribute.EditPlus)
            {
                if (new System.Collections.ArrayList(names).Contains(pf.Name))
                {
                    bool atLeastOne = false;
                    foreach (string s in names)
                        atLeastOne |= (bool)GetField(s).Value;

                    if (!atLeastOne)
                        pf.SetValue(true);
                }
            }
        }

        /// <summary>
        /// Enforces exactly one checked box, like radio buttons. With zero or more than one
        /// checked, all are cleared and only pf is checked. Example: pf plus one other checked
        /// gives count 2, so only pf stays checked.
        /// </summary>
        protected void CheckBoxesOnlyOne(PageField pf, string[] names)
        {
            if (pf != null && pf.Attribute == Field.FieldAttribute.EditPlus)
            {
                bool belongsToGroup = new System.Collections.ArrayList(names).Contains(pf.Name);
                int count = 0;
                if (belongsToGroup)
                {
                    foreach (string s in names)
                    {
                        if ((bool)GetField(s).Value)
                            count++;
                    }

                    if (count > 1 || count == 0)
                    {
                        foreach (string s in names)
                            GetField(s).SetValue(false);

                        pf.SetValue(true);
                    }
                }
            }
        }

        /// <summary>
        /// Like CheckBoxesOnlyOne, but zero checked boxes are allowed; only a count above one
        /// resets the group to pf alone.
        /// </summary>
        protected void CheckBoxesOneOrNothing(PageField pf, string[] names)
        {
            if (pf != null && pf.Attribute == Field.FieldAttribute.EditPlus)
            {
                bool belongsToGroup = new System.Collections.ArrayList(names).Contains(pf.Name);
                int count = 0;
                if (belongsToGroup)
                {
                    foreach (string s in names)
                    {
                        if ((bool)GetField(s).Value)
                            count++;
                    }
                    if (count > 1)
                    {
                        foreach (string s in names)
                            GetField(s).SetValue(false);

                        pf.SetValue(true);
                    }
                }
            }
        }



        /// <summary>
        /// Missing fields are skipped; the loop stops at the first non-empty field. An empty list,
        /// or only missing names, gives true.
        /// </summary>
        protected bool IsAllEmpty(string[] names)
        {
            bool allEmpty = true;
            foreach (string s in names)
            {
                PageField pf = GetField(s);
                if (pf != null)
                {
                    allEmpty = pf.IsEmpty();
                    if (!allEmpty)
                        break;
                }
            }
            return allEmpty;
        }

        /// <summary>
        /// Unlike SetFieldAttribute, both ends are included: (3, 5) checks "3", "4" and "5".
        /// </summary>
        protected bool IsAllEmpty(int from, int to)
        {
            bool allEmpty = true;
            for (int i = from; i <= to; i++)
            {
                PageField pf = GetField(i.ToString());
                if (pf != null)
                {
                    allEmpty = pf.IsEmpty();
                    if (!allEmpty)
                        break;
                }
            }
            return allEmpty;
        }

        /// <summary>
        /// Stops at the first empty field. An empty list, or only missing names, gives false,
        /// because hasValue starts false.
        /// </summary>
        public bool IsAllEntered(string[] names)
        {
            bool hasValue = false;
            foreach (string s in names)
            {
                PageField pf = GetField(s);
                if (pf != null)
                {
                    hasValue = !pf.IsEmpty();
                    if (!hasValue)
                        break;
                }

            }
            return hasValue;
        }


        /// <summary>
        /// Inclusive range, with the same results as the name overload for missing or empty fields.
        /// </summary>
        public bool IsAllEntered(int from, int to)
        {
            bool hasValue = false;
            for (int i = from; i <= to; i++)
            {
                PageField pf = GetField(i.ToString());
                if (pf != null)
                {
                    hasValue = !pf.IsEmpty();
                    if (!hasValue)
                        break;
                }
            }
            return hasValue;
        }

        /// <summary>
        /// A null v leaves the value alone and only changes the attribute. Every name must exist,
        /// or pf is null and the call throws.
        /// </summary>
        public void SetFields(string[] names, Field.FieldAttribute att, object v)
        {
            foreach (string n in names)
            {
                PageField pf = GetField(n);
                if (v != null)
                    pf.SetValue(v);
                pf.Attribute = att;
            }
        }

        #region Pliki i katalogi
        /// <summary>
        /// Joins the startup folder, "pdf" and the PDF name.
        /// </summary>
        public string GetSrcPdfPath()
        {
            return System.IO.Path.Combine(m_pathToSoftware, "pdf", m_pdfName);
        }

        public string GetPdfName()
        {
            return m_pdfName;
        }

        public void SetPdfName(string name)
        {
            m_pdfName = name;
        }



        #endregion Pliki i katalogi

        protected virtual void WriteDataset()
        {
        }

        public virtual void ReadDataset()
        {
        }

        /// <summary>
        /// Parses "name=value;name=value" and sets each field from its text value. Parts without
        /// exactly one '=' are skipped. For example, "1=abc;2=x=y" sets field "1" and ignores
        /// "2=x=y". A name with no field makes GetField return null and the call throws.
        /// </summary>
        public void DocumentOpenFromBase(string dane)
        {
            string[] t = dane.Split(new char[] { ';' });

            foreach (string s in t)
            {
                string[] p = s.Split(new char[] { '=' });
                if (p.Length == 2)
                    GetField(p[0]).SetValue(p[1]);
            }

        }


        /// <summary>
        /// A master removes each child through the collection. That call runs the child's
        /// DocumentClear, which removes the child from this master's m_childDocuments while the
        /// loop is still running. Walking backwards with a bounds check keeps the index valid as
        /// the list shrinks. A child only unlinks itself. Both then dispose page panels and drop
        /// the pages.
        /// </summary>
        public void DocumentClear()
        {
            if (IsMaster())
            {
                for (int i = m_childDocuments.Count - 1; i >= 0; i--)
                {
                    if (i >= m_childDocuments.Count)
                        continue;
                    Document d = m_childDocuments[i];
                    m_documents.RemoveDocument(d);
                }
            }
            else
            {
                if (m_masterDocument != null)
                {
                    m_masterDocument.m_childDocuments.Remove(this);
                    m_masterDocument = null;
                };
            }

            for (int i = 0; i < m_pages.Count; i++)
            {
                if (m_pages[i].PagePanel != null)
                    m_pages[i].PagePanel.Dispose();
            }
            m_pages.Clear();

        }

        /// <summary>
        /// Enum.Parse throws for a name that is not a DocType.
        /// </summary>
        public static Document DocumentNew(string name, Documents docItems, bool bPodatnik)
        {
            DocType t = (DocType)Enum.Parse(typeof(DocType), name);
            return DocumentNew(t, docItems, bPodatnik);
        }

        /// <summary>
        /// Only VAT_26_Document is mapped; any other type returns null.
        /// </summary>
        public static Document DocumentNew(DocType type, Documents docItems, bool bPodatnik)
        {
            Document newDocument = null;
            switch (type)
            {
                case Info_Ewidencja.Documents.DocType.VAT_26_Document:
                    newDocument = new Vat_26_Document(docItems, bPodatnik);
                    break;
            }
            return newDocument;
        }

        /// <summary>
        /// The base version builds nothing; the constructor calls it before SetNipTag.
        /// </summary>
        public virtual void DocumentNew()
        {
        }

        #region Nazwa i tytuł dokumentu

        public string GetTypeName()
        {
            return m_docType.ToString();
        }

        public string GetFriendlyName()
        {
            return DocName.GetFriendlyName(m_docType);
        }

        /// <summary>
        /// Adds "(position z count)" when the collection holds more than one document of this type.
        /// Position is this document's 1-based rank among them. Example: the second of three gives
        /// "Name (2z3)"; a single document keeps the plain friendly name.
        /// </summary>
        public string GetTitle()
        {
            string title = GetFriendlyName();
            int count = 0;
            int position = 0;
            for (int i = 0; i < m_documents.GetDocumentCount(); i++)
            {
                if (m_documents.DocItems[i].GetTypeName() == GetTypeName())
                    count++;

                // Position takes the running count at the moment this document is reached, which
                // is its 1-based rank within its type.
                if (m_documents.DocItems[i].Equals(this))
                    position = count;

            }

            if (count > 1)
                title = String.Format("{0} ({1}z{2})", GetFriendlyName(), position, count);
            return title;
        }

        #endregion Nazwa i tytuł dokumentu

        private DevExpress.XtraTab.XtraTabPage GetTabPage(string caption)
        {

            return null;
        }




        /// <summary>
        /// Uses "6.1" and "6.2" unless both names are given and non-empty; a single given name is
        /// ignored. Korekta picks which field is set to true.
        /// </summary>
        protected void PreventChangeKorektaOrder(string zeznanieFieldName, string korektaFieldName)
        {
            string zeznanie = "6.1";
            string korekta = "6.2";
            if (!String.IsNullOrEmpty(zeznanieFieldName) && !String.IsNullOrEmpty(korektaFieldName))
            {
                zeznanie = zeznanieFieldName;
                korekta = korektaFieldName;
            }
            if (Korekta)
                GetField(korekta).SetValue(true);
            else
                GetField(zeznanie).SetValue(true);
        }
        protected virtual void DisplayWarningMessages() { }

        /// <summary>
        /// Accepts ten digits, each optionally followed by one space. Both "1234567890" and "1 2 3
        /// 4 5 6 7 8 9 0" match, but two spaces in a row do not.
        /// </summary>
        protected static void SetKrsRegex(PageField f)
        {
            f.SetRegexPattern(@"^([0-9][ ]?){10}$");
            f.ValidationErrorMessage = "Wpisz poprawny numer KRS - 10 cyfr, dozwolona 1 spacja po każdej cyfrze";
        }

        public virtual bool IsKorekta()
        {
            return false;
        }

        protected virtual void ButtonSumatorClick(object sender)
        { }

        /// <summary>
        /// Forwards the click to the overridable ButtonSumatorClick.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ButtonSumatorClick(sender);
        }

        /// <summary>
        /// The button's Name is the field name, so the shared click handler finds its field through
        /// the sender. The field must exist, or AddButton is called on null.
        /// </summary>
        protected void AddUrzedySkarboweButton(string FieldName)
        {
            PageField pf = GetField(FieldName);
            Button b = new Button();
            b.Name = FieldName;
            b.Height = 20;
            b.Width = 150;
            b.Text = "Wybierz urząd skarbowy...";
            b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            b.Click += new EventHandler(buttonUrzedySkarbowe_Click);
            pf.AddButton(b);
        }

        /// <summary>
        /// Opens the dialog modally with this document, the field's name and its current value as
        /// text.
        /// </summary>
        private void buttonUrzedySkarbowe_Click(object sender, EventArgs e)
        {
            new UrzedySkarboweDialog() { Document = this, FieldName = (sender as Button).Name, FieldValue = GetField((sender as Button).Name).Value.ToString() }.ShowDialog();
        }

        public bool CzyDataOK(string field)
        {
            return true;
        }

        /// <summary>
        /// Runs the checks that span the document. It warns when both NIP tags hold the same
        /// non-empty text. It then redraws every page panel so new error marks show. It also checks
        /// field "5" on masters and lets derived types add warnings. The pf argument is not read by
        /// this base version.
        /// </summary>
        public virtual void Validate(PageField pf)
        {
            #region Sprawdzanie, czy NIP Podatnika i NIP Małżonka są identyczne
            PageField pfPodatnikNip = GetTagField("Podatnik.Nip");
            PageField pfMalzonekNip = GetTagField("Malzonek.Nip");
            if (pfPodatnikNip != null && pfMalzonekNip != null &&
                pfPodatnikNip.Value.ToString() == pfMalzonekNip.Value.ToString() &&
                !string.IsNullOrEmpty(pfPodatnikNip.Value.ToString()) && !string.IsNullOrEmpty(pfMalzonekNip.Value.ToString()))
            {
                UpdateErrorMessage(WarningType.Warning, pfPodatnikNip.Name, "NIP lub PESEL Podatnika i Małżonka są identyczne. Wprowadź poprawne dane.");
            }
            #endregion

            for (int i = 0; i < m_pages.Count; i++)
            {
                if (m_pages[i].PagePanel != null)
                    m_pages[i].PagePanel.Invalidate();
            }

            #region Sprawdzanie, czy dokument zawiera pole Urząd Skarbowy i czy jest wypełnione o ile jest dokumentem macierzym

            ValidateUsExists();

            #endregion

            DisplayWarningMessages();
        }

        /// <summary>
        /// Only masters are checked: an empty field "5" gets an error, a filled one has its message
        /// cleared. Documents without this field, or that are not masters, are left as they are.
        /// </summary>
        private void ValidateUsExists()
        {
            int fieldId = 5;
            PageField pf = GetField(fieldId.ToString());

            if (pf != null && pf.IsEmpty() && IsMaster())
            {
                UpdateErrorMessage(WarningType.Error, fieldId.ToString(), "Wybierz urząd skarbowy");
            }
            else if (pf != null && !pf.IsEmpty() && IsMaster())
                UpdateErrorMessage(WarningType.Null, fieldId.ToString(), "");

        }

        /// <summary>
        /// Passes the field, the document title and the message to the shared view. GetTitle walks
        /// the whole collection on every call.
        /// </summary>
        public void UpdateErrorMessage(WarningType type, string field, string msg)
        {
            PageField pf = GetField(field);
            Settings.Settings.DocItemView.UpdateErrorMessage(pf, type, GetTitle(), field, msg);
        }

        public virtual void RunEvents(bool AfterRemove)
        {
        }

    }

    /// <summary>
    /// Owns the ordered list of documents; order matters because AddChild places children right
    /// after their master.
    /// </summary>
    public class Documents
    {

        public bool Edit { get; set; }

        /// <summary>
        /// Starts true; only stored and exposed here.
        /// </summary>
        private bool assistantCreate = true;

        public bool AssistantCreate { get { return assistantCreate; } set { assistantCreate = value; } }

        public List<Belvator.DataBase.Pojazdy> ListaPojazdow { get; set; }
        public Belvator.DataBase.Zestaw Zestaw { get; set; }

        /// <summary>
        /// Lowercases the title and replaces spaces with underscores; for example "Deklaracja VAT"
        /// gives "deklaracja_vat".
        /// </summary>
        public string GetDefaultFileName(string docTitle)
        {
            docTitle = docTitle.ToLower();
            return docTitle.Replace(" ", "_");
        }

        public List<Document> GetDocuments(DocType t)
        {
            List<Document> docList = new List<Document>();
            foreach (Document d in m_docItems)
            {
                if (d.DocType == t)
                    docList.Add(d);
            }
            return docList;
        }

        public List<Document> GetDocuments(DocType t, bool podatnik)
        {
            List<Document> docList = new List<Document>();
            foreach (Document d in m_docItems)
            {
                if (d.DocType == t && d.Podatnik == podatnik)
                    docList.Add(d);
            }
            return docList;
        }

        /// <summary>
        /// Returns a new list, so callers may change it without touching the collection.
        /// </summary>
        public List<Document> GetDocuments()
        {
            List<Document> docList = new List<Document>();
            foreach (Document d in m_docItems)
            {
                docList.Add(d);
            }
            return docList;
        }

        public List<Document> GetDocuments(string name)
        {
            DocType t = (DocType)Enum.Parse(typeof(DocType), name);
            return GetDocuments(t);
        }


        public int GetDocumentTypeCount(DocType t)
        {
            int count = 0;
            foreach (Document d in m_docItems)
            {
                if (d.DocType == t)
                    count++;
            }
            return count;
        }

        public int GetDocumentTypeCount(string name)
        {
            DocType t = (DocType)Enum.Parse(typeof(DocType), name);
            return GetDocumentTypeCount(t);
        }

        /// <summary>
        /// Titles come from GetTitle, so with several documents of one type the match needs the "(n
        /// z m)" suffix.
        /// </summary>
        public Document GetDocumentByTitle(string title)
        {
            foreach (Document d in m_docItems)
            {
                if (d.GetTitle() == title)
                    return d;
            }
            return null;
        }

        public Document GetFirstDocument(DocType t)
        {
            Document doc = null;

            foreach (Document d in m_docItems)
            {
                if (d.DocType == t)
                {
                    doc = d;
                    break;
                }
            }
            return doc;
        }

        public Document GetFirstDocument(DocType t, bool podatnik)
        {
            Document doc = null;

            foreach (Document d in m_docItems)
            {
                if (d.DocType == t && d.Podatnik == podatnik)
                {
                    doc = d;
                    break;
                }
            }
            return doc;
        }

        private List<Document> m_docItems = new List<Document>();

        public Documents()
        {
        }


        /// <summary>
        /// Each document's DocumentClear runs before the list is emptied.
        /// </summary>
        protected void DocumentsClear()
        {
            for (int i = 0; i < m_docItems.Count; i++)
                m_docItems[i].DocumentClear();
            m_docItems.Clear();
        }


        /// <summary>
        /// Returns the index of the first master at or after start, or Count when there is none.
        /// AddChild uses this as the insertion point for a new child.
        /// </summary>
        public int GetMasterDocument(int start)
        {
            int index = start;
            for (; index < m_docItems.Count;index++)
            {
                if (m_docItems[index].IsMaster())
                    break;
            }
            return index;
        }

        public Document GetMasterDocument()
        {
            Document doc = null;

            for (int i = 0; i < m_docItems.Count; i++)
            {
                if (m_docItems[i].IsMaster())
                {
                    doc = m_docItems[i];
                    break;
                }
            }

            return doc;
        }

        public Document GetFirstDocument(string name)
        {
            DocType t = (DocType)Enum.Parse(typeof(DocType), name);
            return GetFirstDocument(t);
        }

        public List<Document> DocItems
        {
            get { return m_docItems; }
        }

        public int GetDocumentIndex(Document doc)
        {
            return m_docItems.IndexOf(doc);
        }


        public Document AddDocument(bool bMaster, DocType type, bool bPodatnik)
        {
            return AddDocument(bMaster, type.ToString(), bPodatnik);
        }



        /// <summary>
        /// A master is created only when none of that type exists; otherwise the existing one is
        /// returned and its flag reset. A child is always new and appended at the end, and AddChild
        /// later moves it. SetMaster runs after creation because the constructor leaves the flag
        /// true.
        /// </summary>
        public Document AddDocument(bool bMaster, string name, bool bPodatnik)
        {
            Document doc = null;
            if (bMaster)
            {
                if (GetDocumentTypeCount(name) == 0)
                {
                    doc = Document.DocumentNew(name, this, bPodatnik);
                    m_docItems.Add(doc);
                }
                else
                    doc = GetFirstDocument(name);
            }
            else
            {
                doc = Document.DocumentNew(name, this, bPodatnik);
                m_docItems.Add(doc);
            }

            if (doc != null)
                doc.SetMaster(bMaster);

            return doc;
        }


        /// <summary>
        /// DocumentClear runs first, so a master's children leave the list before the master is
        /// removed.
        /// </summary>
        public void RemoveDocument(int i)
        {
            m_docItems[i].DocumentClear();
            m_docItems.RemoveAt(i);
        }

        public void RemoveDocument(Document doc)
        {
            doc.DocumentClear();
            m_docItems.Remove(doc);
        }


        /// <summary>
        /// Removes only the first document whose type name matches.
        /// </summary>
        public void RemoveDocument(string name)
        {
            for (int i = 0; i < m_docItems.Count; i++)
            {
                if (m_docItems[i].GetTypeName().CompareTo(name) == 0)
                {
                    m_docItems[i].DocumentClear();
                    m_docItems.RemoveAt(i);
                    break;
                }
            }

        }

        /// <summary>
        /// Removes every document of that type; the index advances only when nothing was removed,
        /// because RemoveAt shifts later items down.
        /// </summary>
        public void RemoveDocuments(string name)
        {
            int i = 0;
            while (i < m_docItems.Count)
            {
                if (m_docItems[i].GetTypeName().CompareTo(name) == 0)
                {
                    m_docItems[i].DocumentClear();
                    m_docItems.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

        }

        public int GetDocumentCount()
        {
            return m_docItems.Count;
        }

        public void Save(string path)
        {
        }


        public void CheckDocuments()
        {
            for (int i = 0; i < m_docItems.Count; i++)
            {
                m_docItems[i].CheckDocument();
            }
        }

        /// <summary>
        /// Builds "name=value#" for each field and ends each document with "|". For example, one
        /// document with fields 1 and 2 gives "1=a#2=b#|". An empty collection gives an empty
        /// string.
        /// </summary>
        public string GetDocumentsData()
        {
            string s = String.Empty;
            if (DocItems.Count > 0)
            {
                foreach (Document d in DocItems)
                {
                    for (int j = 0; j < d.GetFieldsCount(); j++)
                    {
                        s += d.GetField(j).Name + "=" + d.GetField(j).Value.ToString() + "#";

                    }
                    s += "|";
                }
            }

            return s;

        }
    }
}
