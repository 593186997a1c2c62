/*
 * A person record with names, PESEL and NIP strings, an address, the owning Firmy and a TypOsoby
 * kind.
 */
namespace Belvator.DataBase
{
    public class Osoby
    {
        public int ID { get; set; }

        public string Nazwisko { get; set; }

        public string Imie1 { get; set; }

        public string Imie2 { get; set; }

        public string PESEL { get; set; }

        public string NIP { get; set; }

        public Firmy Firma { get; set; }

        public string Adres { get; set; }

        public TypOsoby TypOsoby { get; set; }

        /// <summary>
        /// Joins Nazwisko and Imie1 with one space; a null part becomes empty, so the space is
        /// still there.
        /// </summary>
        public string NazwiskoImie { get { return Nazwisko + " " + Imie1; } }
    }

    


}
