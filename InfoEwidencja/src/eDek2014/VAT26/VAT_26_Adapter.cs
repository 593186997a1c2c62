/*
 * Turns a VAT-26 form, read field by field through doc.GetField, into the generated Deklaracja
 * object graph and serializes it with GetBuffer. Header, taxpayer, detail rows and the fixed
 * notice are filled in that order. Authorisation data is added only when sign is false. Field "9"
 * is semicolon-separated text whose parts mean different things for a legal and a natural person.
 * GetUsCode maps the tax office chosen in a form field to a TKodUS member.
 */
using System;
using System.Xml.Serialization;
using Info_Ewidencja.Documents;
using Info_Ewidencja.Components;

namespace Info_Ewidencja.eDek2014.VAT26
{
    public class VAT_26_Adapter : Adapter
    {
        public override byte[] SerializeDocument(Info_Ewidencja.Documents.Vat_26_Document doc, int docCount, decimal kwota, bool sign)
        {
            Deklaracja dek = new Deklaracja();

            #region Naglowek
            dek.Naglowek = new TNaglowek();

            // Checkboxes "6" and "7" set the filing purpose. If both are checked, "7" is applied
            // second and CelZlozenia ends as 2. If neither is checked, it is never set.
            if ((bool)doc.GetField("6").Value) dek.Naglowek.CelZlozenia = 1;
            if ((bool)doc.GetField("7").Value) dek.Naglowek.CelZlozenia = 2;
            dek.Naglowek.KodUrzedu = GetUsCode(doc, "5");
            dek.Naglowek.Data = new TNaglowekData();
            dek.Naglowek.Data.Value = GetDate(doc.GetField("14").Value.ToString());
            dek.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            dek.Naglowek.WariantFormularza = 1;

            #endregion

            #region Podmiot1

            dek.Podmiot1 = new DeklaracjaPodmiot1();

            // If both "8.1" and "8.2" are true, the natural person set below replaces this item.
            // If neither is true, Podmiot1.Item stays unset.
            if ((bool)doc.GetField("8.1").Value)
            {
                TIdentyfikatorOsobyNiefizycznej niefiz = new TIdentyfikatorOsobyNiefizycznej();
                niefiz.NIP = doc.GetField("1").Value.ToString();
                // Here field 9 reads "name; REGON". For example, "Firma; 123456789" gives
                // PelnaNazwa "Firma" and REGON "123456789". With fewer than two parts, tmp[1]
                // throws IndexOutOfRangeException.
                string[] tmp = doc.GetField("9").Value.ToString().Split(';');
                niefiz.PelnaNazwa = tmp[0].Trim();
                niefiz.REGON = tmp[1].Trim();
                dek.Podmiot1.Item = niefiz;
            }

            if ((bool)doc.GetField("8.2").Value)
            {
                TIdentyfikatorOsobyFizycznej2 fiz = new TIdentyfikatorOsobyFizycznej2();
                fiz.NIP = doc.GetField("1").Value.ToString();
                // For a natural person field 9 reads "surname; first name; dd-MM-yyyy". A birth
                // date that doesn't parse becomes DateTime.MinValue through GetDate.
                string[] tmp = doc.GetField("9").Value.ToString().Split(';');
                fiz.Nazwisko = tmp[0].Trim();
                fiz.ImiePierwsze = tmp[1].Trim();
                fiz.DataUrodzenia = GetDate(tmp[2].Trim());
                dek.Podmiot1.Item = fiz;
            }

            #endregion

            #region PozycjeSzczegolowe

            dek.PozycjeSzczegolowe = new PozycjeSzczegolowe();


            // Counts filled rows by their "b" column, so liczbaWierszy is between 0 and 9.
            int liczbaWierszy = 0;
            for (int i = 1; i <= 9; i++)
            {
                if (!string.IsNullOrEmpty(doc.GetField(string.Format("w{0}b", i)).Value.ToString())) liczbaWierszy++;
            }

            dek.PozycjeSzczegolowe.P_C = new PozycjeSzczegoloweP_C[liczbaWierszy];

            // Rows 1 to liczbaWierszy are written, so filled rows are expected to start at w1 with no gaps.
            // For example, w1b and w2b filled give liczbaWierszy = 2 and rows 1–2.
            for (int i = 1; i <= liczbaWierszy; i++)
            {
                dek.PozycjeSzczegolowe.P_C[i - 1] = new PozycjeSzczegoloweP_C();
                dek.PozycjeSzczegolowe.P_C[i - 1].P_CB = doc.GetField(String.Format("w{0}b", i)).Value.ToString();
                dek.PozycjeSzczegolowe.P_C[i - 1].P_CC = doc.GetField(String.Format("w{0}c", i)).Value.ToString();
                dek.PozycjeSzczegolowe.P_C[i - 1].P_CD = doc.GetField(String.Format("w{0}d", i)).Value.ToString();
                dek.PozycjeSzczegolowe.P_C[i - 1].P_CE = doc.GetField(String.Format("w{0}e", i)).Value.ToString();
                // Column f is always written, and an empty or unparseable value gives
                // DateTime.MinValue.
                dek.PozycjeSzczegolowe.P_C[i - 1].P_CF = GetDate(doc.GetField(String.Format("w{0}f", i)).Value.ToString());
                // Columns g and h are optional. Their Specified flags are set only when the field
                // is filled, so XmlSerializer leaves empty ones out.
                if (!string.IsNullOrEmpty(doc.GetField(string.Format("w{0}g", i)).Value.ToString()))
                {
                    dek.PozycjeSzczegolowe.P_C[i - 1].P_CGSpecified = true;
                    dek.PozycjeSzczegolowe.P_C[i - 1].P_CG = GetDate(doc.GetField(String.Format("w{0}g", i)).Value.ToString());
                }
                if (!string.IsNullOrEmpty(doc.GetField(string.Format("w{0}h", i)).Value.ToString()))
                {
                    dek.PozycjeSzczegolowe.P_C[i - 1].P_CHSpecified = true;
                    dek.PozycjeSzczegolowe.P_C[i - 1].P_CH = GetDate(doc.GetField(String.Format("w{0}h", i)).Value.ToString());
                }

            }

            // P_13 follows the same pattern and is emitted only when field "13" has text.
            if (!string.IsNullOrEmpty(doc.GetField("13").Value.ToString()))
            {
                dek.PozycjeSzczegolowe.P_13 = doc.GetField("13").Value.ToString();
                dek.PozycjeSzczegolowe.P_13Specified = true;
            }
            

            // The purpose checkboxes are repeated as detail positions P_6 and P_7, each with the
            // value 1.
            if ((bool)doc.GetField("6").Value)
            {
                dek.PozycjeSzczegolowe.P_6Specified = true;
                dek.PozycjeSzczegolowe.P_6 = 1;
            }

            if ((bool)doc.GetField("7").Value)
            {
                dek.PozycjeSzczegolowe.P_7Specified = true;
                dek.PozycjeSzczegolowe.P_7 = 1;
            }




            #endregion

            // When sign is false, DaneAutoryzujace is built from the NIP, kwota and field 9 read
            // as surname; first name; birth date. Field 9 therefore needs at least three parts
            // here, even when "8.1" read it as name and REGON.
            if (!sign)
            {
                string[] d = doc.GetField("9").Value.ToString().Split(';');
                dek.DaneAutoryzujace = GetDaneAutoryzujace(doc, kwota, d[0].Trim(), d[1].Trim(), d[2].Trim());
            }

            dek.Pouczenie = DeklaracjaPouczenie.ZapodaniedanychniezgodnychzestanemrzeczywistymdokonującodliczeniapodatkuniezgodniezprzepisamiopodatkuodtowarówiusługgroziodpowiedzialnośćprzewidzianawKodeksiekarnymskarbowym;

            return GetBuffer(dek, typeof(Deklaracja));
        }


        public static TKodUS GetUsCode(Document doc, string name)
        {
            string code = "";

            // A hard cast, so a field of another type throws InvalidCastException; a missing field
            // stays null and leaves code empty.
            PageUSTextField fld = (PageUSTextField)doc.GetField(name);
            
            if (fld != null)
            {
                code = fld.GetCodeNumber(); 
            }

            // Member names are "Item" followed by the code, so stripping "Item" leaves the bare
            // code; for example, "0202" matches Item0202.
            foreach (var value in Enum.GetValues(typeof(TKodUS)))
            {
                if (value.ToString().Replace("Item", string.Empty) == code) return (TKodUS)value; 
            }

            // An unmatched or empty code falls back to Item0202.
            return TKodUS.Item0202;
        }

                

    }
}
