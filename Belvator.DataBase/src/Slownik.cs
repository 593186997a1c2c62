/*
 * A named string value kept per Firmy, with an integer ID.
 */
namespace Belvator.DataBase
{
    public class Slownik
    {
        public int ID { get; set; }

        public string Nazwa { get; set; }

        public string Wartosc { get; set; }

        public Firmy Firma { get; set; }
    }
}
