using System;

namespace Belvator.DataBase
{
    /// <summary>
    /// Company whose records are kept; the person fields are used when IsOsFiz is set.
    /// </summary>
    [Serializable]
    public class Firmy
    {
        public int ID { get; set; }

        public string Nazwa { get; set; }

        public string NIP { get; set; }

        public string REGON { get; set; }

        public string Adres { get; set; }

        public string Adres_www { get; set; }

        public string Email { get; set; }

        public string Telefon { get; set; }

        public string UrzadSkarbowy { get; set; }

        public bool IsOsFiz { get; set; }

        public string Nazwisko { get; set; }

        public string Imie { get; set; }

        public DateTime DataUrodzenia { get; set; }
    }
}
