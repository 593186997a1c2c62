// Stands in for the maker's licence library Belvator.License (not available): same members as
// Licencja.cs and the trial dialogs call, but it refuses every key and every trial request, always.
using System;

namespace Belvator.License
{
    public enum Program { Test, Standard, Unlimited }

    public class License
    {
        public DateTime ExpDate { get; private set; }

        public int Product { get; private set; }

        public bool ValideLicense(string key, string nip)
        {
            return false;
        }

        /// <summary>Request for a trial key for the NIP; always refused.</summary>
        public bool GenerateTrial(string nip)
        {
            return false;
        }

        /// <summary>Request for a trial key sent to the e-mail; always refused.</summary>
        public bool SendTrial(string email)
        {
            return false;
        }
    }
}
