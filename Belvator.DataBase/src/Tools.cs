/*
 * Adds a string extension that parses a date in one of four fixed layouts, or throws when none
 * matches.
 */
using System;

namespace Belvator.DataBase
{
    public static class Tools
    {
        static string[] formats_date = new string[] { "dd.MM.yyyy HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "dd-MM-yyyy" };

        public static DateTime Convert2Date(this string v)
        {
            DateTime date;


            // Exact parsing with en-US culture accepts only the listed layouts, so a value
            // carrying hours and minutes but no seconds matches none and throws with the value in
            // the message.
            if (DateTime.TryParseExact(v, formats_date, new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out date))
            {
                return date;
            }
            else throw new Exception("Błąd konwersji wartości " + v + " na wartość daty");
               
        }
    }
}
