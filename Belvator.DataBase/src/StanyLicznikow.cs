/*
 * Stores one integer reading Stan for a Pojazdy, keyed by the integer Miesiac and Rok.
 */
namespace Belvator.DataBase
{
    public class StanyLicznikow
    {
        public int ID { get; set; }

        public Pojazdy Pojazd { get; set; }

        public int Stan { get; set; }

        public int Miesiac { get; set; }

        public int Rok { get; set; }
    }
}
