/*
 * A name-value string pair record with an integer ID.
 */
namespace Belvator.DataBase
{
    public class InfoDB
    {
        public int ID { get; set; }

        public string Nazwa { get; set; }

        public string Wartosc { get; set; }
    }
}
