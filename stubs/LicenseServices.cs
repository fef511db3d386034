/*
 * Stand-in for the maker's online licence service, always refuses. BrandLicense checks a
 * registration (user name, licence key, password) and GetLicenseBL fetches the licence term of a
 * key; this stand-in reaches no service, so no key is ever accepted and no term is ever given.
 */
using System;

namespace ValbeVik
{
    public class BrandLicense
    {
        /// <summary>
        /// Always false: the licence service accepts no user name, key and password.
        /// </summary>
        public bool ValidateLicense(string userName, string serialKey, string password)
        {
            return false;
        }
    }

    public class GetLicenseBL
    {
        /// <summary>
        /// Always false: the licence service is never reachable.
        /// </summary>
        public bool IsNetworkAvailable()
        {
            return false;
        }

        /// <summary>
        /// The licence term in days for the key; the service refuses every key.
        /// </summary>
        public string gettotaldays(string serialKey)
        {
            throw new InvalidOperationException("Licenstjänsten nekade licensnyckeln " + serialKey + ".");
        }
    }
}
