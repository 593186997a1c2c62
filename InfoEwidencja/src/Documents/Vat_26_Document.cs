/*
 * Lays out the two-page VAT-26 form as positioned, validated fields. DocumentNew must run before
 * the fields are used. It sets the type and PDF name, creates both pages, and adds the header and
 * taxpayer fields, nine vehicle rows split across the pages, and the phone and date fields.
 */
using System.Drawing;
using Info_Ewidencja.Components;

namespace Info_Ewidencja.Documents
{
    /// <summary>
    /// VAT-26: strona 1 - nagłówek (1, 4, 5), cel złożenia (6, 7), podatnik (8.1, 8.2, 9) i pojazdy
    /// w1-w5; strona 2 - pojazdy w6-w9, telefon (13) i data (14). Kolumny wiersza pojazdu: b-e tekst,
    /// f-h daty dd-MM-yyyy.
    /// </summary>
    public class Vat_26_Document : Document
    {
        /// <summary>
        /// Data requires the pattern of two, two and four digits joined by hyphens, and
        /// DataLubPusta also accepts an empty field.
        /// </summary>
        private const string Data = @"^[0-9]{2}-[0-9]{2}-[0-9]{4}$";
        private const string DataLubPusta = @"^([0-9]{2}-[0-9]{2}-[0-9]{4})?$";

        private DocItemView m_docView;

        public DocItemView DocView
        {
            set { m_docView = value; }
        }

        public Vat_26_Document(Documents docs, bool podatnik)
            : base(docs, podatnik)
        {
        }

        public override void DocumentNew()
        {
            m_docType = DocType.VAT_26_Document;
            m_pdfName = "vat26.pdf";

            Page p1 = new Page(this, 0);
            Page p2 = new Page(this, 1);
            m_pages.Add(p1);
            m_pages.Add(p2);

            p1.AddNipPeselField("1", new RectangleF(27, 36, 160, 18));
            p1.AddTextField("4", new RectangleF(444, 36, 36, 18), @"^[0-9]{1,2}$");
            p1.AddUSTextField("5", new RectangleF(27, 71, 320, 18));
            p1.AddCheckedField("6", new RectangleF(27, 107, 14, 14));
            p1.AddCheckedField("7", new RectangleF(142, 107, 14, 14));
            p1.AddCheckedField("8.1", new RectangleF(27, 139, 14, 14));
            p1.AddCheckedField("8.2", new RectangleF(142, 139, 14, 14));
            p1.AddTextField("9", new RectangleF(27, 167, 492, 18), 120);
            // Rows 1 to 5 go on page 1 starting at y 213 and rows 6 to 9 on page 2 starting at y
            // 36, 32 apart, so row 5 lands at 213 + 4*32 = 341 and row 9 at 36 + 3*32 = 132.
            for (int i = 1; i <= 9; i++)
                AddWiersz(i <= 5 ? p1 : p2, i, i <= 5 ? 213 + (i - 1) * 32 : 36 + (i - 6) * 32);
            p2.AddTextField("13", new RectangleF(27, 196, 160, 18), @"^[0-9 +()-]{0,20}$");
            p2.AddTextField("14", new RectangleF(213, 196, 89, 18), Data);

            // The message is set only after the field is added, because GetField looks it up by
            // name.
            GetField("14").ValidationErrorMessage = "Wpisz datę w postaci dd-MM-yyyy";
            AddUrzedySkarboweButton("5");
        }

        /// <summary>
        /// Wiersz pojazdu o numerze nr: b (marka, model pojazdu nr z listy pojazdów), c, d, e, daty f, g, h.
        /// </summary>
        private void AddWiersz(Page p, int nr, float y)
        {
            // x, w and kolumny are parallel arrays: column k sits at x[k] with width w[k], so
            // column f is at x 352 with width 53.
            float[] x = { 27, 125, 190, 290, 352, 409, 466 };
            float[] w = { 95, 62, 97, 59, 53, 53, 53 };
            string[] kolumny = { "b", "c", "d", "e", "f", "g", "h" };
            for (int k = 0; k < kolumny.Length; k++)
            {
                // Names combine row and column, so row 3, column f gives "w3f".
                string name = string.Format("w{0}{1}", nr, kolumny[k]);
                RectangleF r = new RectangleF(x[k], y, w[k], 16);
                // Column b is the vehicle picker, fed the set's vehicle list and the row number;
                // columns c to e are text, and f to h are optional dates.
                if (k == 0)
                    p.AddPojazdField(name, r, m_documents.ListaPojazdow, nr);
                else if (k < 4)
                    p.AddTextField(name, r, 40);
                else
                {
                    p.AddTextField(name, r, DataLubPusta);
                    GetField(name).ValidationErrorMessage = "Wpisz datę w postaci dd-MM-yyyy";
                }
            }
        }
    }
}
