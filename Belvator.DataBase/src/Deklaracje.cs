/*
 * Holds one declaration's reference, result code and texts, Edek and Upo content and owning Firmy,
 * and turns the result code into a status image for display.
 */
using System.Drawing;
using Belvator.DataBase.Properties;

namespace Belvator.DataBase
{
    public class Deklaracje
    {
        public int ID { get; set; }

        public string RefId { get; set; }

        public string ResultCode { get; set; }

        public string ResultDesc { get; set; }

        public string UpoDate { get; set; }

        public string DocTitle { get; set; }

        public string Edek { get; set; }

        public string Upo { get; set; }

       public bool IsUpo { get; set; }

        public Firmy Firma { get; set; }

        public Image UpoImg
        {
            get
            {
                // Codes are compared as exact strings: "200" gets upo_ok, "300" to "302" upo_300,
                // "400" or "401" upo_blad2, and anything else, including null, falls through to
                // upo_blad.
                if (ResultCode == "200") return Resources.upo_ok;
                if (ResultCode == "300" || ResultCode == "301" || ResultCode == "302") return Resources.upo_300;
                if (ResultCode == "400" || ResultCode == "401") return Resources.upo_blad2;
                return Resources.upo_blad;
            }
        }
    }
}
