/*
 * A plain document record with an ID, a number string and a date.
 */
using System;

namespace Belvator.DataBase
{
    public class Dokumenty
    {
        public int ID { get; set; }

        public string Numer { get; set; }

        public DateTime Data { get; set; }
    }
}
