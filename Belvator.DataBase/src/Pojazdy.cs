/*
 * Describes one vehicle by make, model, colour, registration, dates, engine type, owner,
 * withdrawal state and start and stop counter readings, and is marked Serializable for the runtime
 * serializer.
 */
using System;

namespace Belvator.DataBase
{
    [Serializable]
    public class Pojazdy
    {

        public int ID { get; set; }

        public string Marka { get; set; }

        public string Model { get; set; }

        public string Kolor { get; set; }

        public string NrRejestracyjny { get; set; }

        public int RokProdukcji { get; set; }

        public DateTime DataNabycia { get; set; }

        public DateTime DataWydatku { get; set; }

        public DateTime DataZmWykorzystania { get; set; }

        public string Pojemnosc { get; set; }

        public Firmy Firma { get; set; }

        public TypySilnikow TypSilnika { get; set; }

        public string Wlasciciel { get; set; }

        public bool Wycofany { get; set; }

        /// <summary>
        /// DataWycofania is a non-nullable DateTime, so a vehicle that is not Wycofany still
        /// carries a date, DateTime.MinValue unless one is set.
        /// </summary>
        public DateTime DataWycofania { get; set; }

        public int StanLicznikaStart { get; set; }

        public int StanLicznikaStop { get; set; }

        public bool Wydrukowany { get; set; }

        /// <summary>
        /// Joins Marka and Model with one space; a null part becomes empty.
        /// </summary>
        public string Nazwa
        {
            get
            {
                return Marka + " " + Model;
            }
        } 
    }

    
}
