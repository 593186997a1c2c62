/*
 * Builds e-Deklaracje XML payloads: Construct picks the adapter subclass for a document's type,
 * that subclass's SerializeDocument fills the generated classes, and GetBuffer turns them into
 * bytes. The base SerializeDocument returns an empty array, so a real payload only comes from an
 * adapter returned by Construct.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Info_Ewidencja.Documents;
using Info_Ewidencja.eDek2014.VAT26;

namespace Info_Ewidencja.eDek2014
{
    /// <summary>
    /// Non template adapter
    /// </summary>
    public class Adapter
    {
        public virtual byte[] SerializeDocument(Vat_26_Document doc,int docCount,Decimal kwota, bool sign)
        {
            return new byte[] { };
        }

        public static byte[] GetBuffer(Object deklaracja, Type type)
        {
            MemoryStream mem = new MemoryStream();

            XmlTextWriter xmltext = new XmlTextWriter(mem, Encoding.UTF8);

            xmltext.Formatting = Formatting.Indented;

            XmlSerializer xs = new XmlSerializer(type);

            xs.Serialize(xmltext, deklaracja);

            // ToArray copies the whole stream content regardless of its position, so no rewind is
            // needed.
            byte[] buffer = mem.ToArray();

            xmltext.Close();

            mem.Close();

            return buffer;
        }

        public static DaneAutoryzujace GetDaneAutoryzujace(Document doc, decimal kwota, string naz, string imie, string d_ur)
        {
            // The NIP from field "1" loses its hyphens, e.g. "123-456-78-90" becomes "1234567890",
            // and is written as the NIP choice of the Item element.
            DaneAutoryzujace autoryzujace = new DaneAutoryzujace
            {
                Item = doc.GetField("1").Value.ToString().Replace("-", ""),
                ItemElementName = ItemChoiceType.NIP,
                ImiePierwsze = imie,
                Nazwisko = naz,
                DataUrodzenia = GetDate(d_ur),
                Kwota = kwota
            }; 

            return autoryzujace;
        }

        public static DateTime GetDate(string date)
        {
            DateTime d;
            IFormatProvider f = new CultureInfo("pl-PL", true);
            // If the text isn't exactly dd-MM-yyyy, TryParseExact fails and d is
            // DateTime.MinValue, so an empty or malformed date gives 0001-01-01 instead of an
            // error.
            DateTime.TryParseExact(date, "dd-MM-yyyy", f, DateTimeStyles.None, out d);
            return d;
        } 

        public static Adapter Construct(Document doc)
        {
            Adapter ad=null;

            switch (doc.DocType)
            {
                case DocType.VAT_26_Document:
                    {
                        ad = new VAT_26_Adapter(); 
                        break;
                    }
            }

            // Null for any DocType other than VAT_26_Document.
            return ad;
        }

    }
}
