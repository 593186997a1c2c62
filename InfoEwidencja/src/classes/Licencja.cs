/*
 * Checks a license key against a tax number and reports the result as a code, storing expiry,
 * trial state and days left and setting the shared multi-company flag in Settings.
 */
using System;
using Belvator.License;
using License = Belvator.License.License;

namespace Info_Ewidencja.classes
{
    public class Licencja
    {
        public int PozostaloDni { get; set; }
        public bool IsTrial { get; set; }
        public DateTime ExpDate { get; set; }

        public Licencja() { }


        /// <summary>
        /// Returns 1 for an expired trial, 2 for a running trial, 3 for Standard, 4 for Unlimited,
        /// 5 for any other product and 6 when validation fails.
        /// </summary>
        public int SprawdzLicencje(string key, string nip)
        {
            var licencja = new License();
            
            if (licencja.ValideLicense(key, nip))
            {
                ExpDate = licencja.ExpDate;

                var typ = (Program)licencja.Product;

                switch (typ)
                {
                    case Program.Test:
                        DateTime date = DateTime.Now;

                        // Only dates are compared, so expiry today gives 0 and returns 2, while
                        // yesterday gives -1 and returns 1.
                        double dni = (licencja.ExpDate.Date - date.Date).TotalDays;
                        Settings.Settings.LicencjaWielofirmowa = false;
                        IsTrial = true;
                        PozostaloDni = Convert.ToInt32(dni);
                        if (dni < 0)
                            return 1;
                        return 2;
                    case Program.Standard:
                        IsTrial = false;
                        Settings.Settings.LicencjaWielofirmowa = true;
                        return 3;

                    case Program.Unlimited:
                        IsTrial = false;
                        Settings.Settings.LicencjaWielofirmowa = false;
                        return 4;

                    // IsTrial, PozostaloDni and the Settings flag keep their earlier values here.
                    default:
                        return 5;
                }
            }
            return 6;
        }
    }
}
