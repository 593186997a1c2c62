/*
 * A saved set linked to a Deklaracje and a Firmy, keeping Data and ListaPojazdow as plain strings
 * with a save time and a StatusZestawu.
 */
using System;

namespace Belvator.DataBase
{
    public class Zestaw
    {
        public int ID { get; set; }

        public string Data { get; set; }

        public Deklaracje Deklaracja { get; set; }

        public string Nazwa { get; set; }

        public DateTime DataZapisu { get; set; }

        public StatusZestawu Status { get; set; }

        public Firmy Firma { get; set; }

        public string ListaPojazdow { get; set; }
    }
}
