/*
 * Lists the document kinds; VAT-26 is the only one, used to filter documents by type.
 */
namespace Info_Ewidencja.Documents
{
    public enum DocType
    {
        VAT_26_Document
    }
}
