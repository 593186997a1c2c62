/*
 * Ties a description and decimal Kwota to a Dokumenty and a Pojazdy.
 */
namespace Belvator.DataBase
{
    public class Zamowienie
    {
        public int ID { get; set; }

        public string Opis { get; set; }

        public Dokumenty Dokument { get; set; }

        public decimal Kwota { get; set; }

        public Pojazdy Samochod { get; set; }
    }
}
