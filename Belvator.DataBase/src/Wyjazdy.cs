/*
 * Records one trip: vehicle, Osoby as Pracownik, Firmy, departure and return times, start and stop
 * codes, distance, purpose, Stawki, price and flags.
 */
using System;

namespace Belvator.DataBase
{
    public class Wyjazdy
    {
        public int ID { get; set; }

        public Pojazdy Pojazd { get; set; }

        public Osoby Pracownik { get; set; }

        public Firmy Firma { get; set; }

        public DateTime DataWyjazdu { get; set; }

        public DateTime DataPowrotu { get; set; }

        public string StartKod { get; set; }

        public string StopKod { get; set; }

        public int Odleglosc { get; set; }

        public string Cel { get; set; }

        public Stawki Stawka { get; set; }

        /// <summary>
        /// Cena is stored on its own and is not worked out here from Stawka or Odleglosc.
        /// </summary>
        public decimal Cena { get; set; }

        public string OpisTrasy { get; set; }

        public bool IsBlock { get; set; }

       public bool ObieStrony { get; set; }
    }

    

}
