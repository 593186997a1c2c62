/*
 * Maps a document type to its display label, returning "no name" for any type without a case.
 */
namespace Info_Ewidencja.Documents
{
    public class DocName
    {
        public static string GetFriendlyName(DocType t)
        {
            string s = "no name";
            switch (t)
            {
                case DocType.VAT_26_Document: {s = "VAT-26"; break;}
            }

            return s;
        }
    }
}
