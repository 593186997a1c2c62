/*
 * A named decimal Stawka with its DataWprowadzenia and an integer ID.
 */
using System;

namespace Belvator.DataBase
{
    public class Stawki
    {
        public int ID { get; set; }

        public DateTime DataWprowadzenia { get; set; }

        public string Nazwa { get; set; }

        public decimal Stawka { get; set; }
    }
}
