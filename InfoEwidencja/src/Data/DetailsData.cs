/*
 * Holds plain string values; only the end-date property has logic, storing an empty string instead
 * of the minimum-date text.
 */
using System;

namespace Info_Ewidencja.Data
{
    public class DetailsData
    {
        /// <summary>
        /// Starts empty, so the end-date getter returns an empty string, not null, before any set.
        /// </summary>
        private string data_zak = string.Empty;

        public string NazwaSamochodu { get; set; }
        public string NrRejestracyjny { get; set; }
        public string DzienRozpoczeciaEw { get; set; }

        public string DzienZakonczenieEw
        {
            get
            {
                return data_zak;
            }
            set
            {
                // The current culture's short-date format builds this text, so minimum-date text
                // written in another format is kept unchanged.
                if (value == DateTime.MinValue.ToShortDateString())
                {
                    data_zak = string.Empty;
                    return;
                }

                data_zak = value;
            }
        }

        public string LicznikStart { get; set; }
        public string LicznikStop { get; set; }

        public string LicznikStopEw { get; set; }
        public string LiczbaKm { get; set; }
        public string OkresRozliczeniowy { get; set; }
    }
}
