/*
 * A record pairing an integer ID with the Miesiac string.
 */
namespace Belvator.DataBase
{
    public class Miesiace
    {
        public int ID { get; set; }

        public string Miesiac { get; set; }


       
    }
}
