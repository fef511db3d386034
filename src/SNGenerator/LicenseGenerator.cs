/*
 * Generates product serial keys: alphanumeric ones cut from a new GUID and grouped in fours with
 * dashes, or numeric ones built from cryptographic random bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace SNGenerator
{
    static class LicenseGenerator
    {
        /// <summary>
        /// Copies newKey four characters at a time, inserting str between groups; e.g. length 8
        /// with "ABCDEFGH" gives "ABCD-EFGH". The break fires when cnt reaches length exactly, so
        /// length should be a multiple of four within newKey.
        /// </summary>
        private static string AppendSpecifiedStr(int length, string str, char[] newKey)
        {
            string key = "";
            int cnt = 0;
            for (int i = 0; i < length; i++)
            {
                cnt = i;
                for (; cnt < (4 + i); cnt++)
                {
                    key += newKey[cnt];
                }
                if (cnt == length) break;
                // Compensates for the loop's own i++ so the next group starts at cnt.
                i = cnt - 1;
                key = key + str;
            }

            return key;
        }

        public static string GetSerialKeyAlphaNumaric(LicenseLength keyLength)
        {
            Guid newKey = Guid.NewGuid();
            // Format "N" yields 32 hex digits without dashes, from which the leading
            // (int)keyLength digits are taken.
            string guidKey = newKey.ToString("N");
            string keys = guidKey.Substring(0, (int)keyLength);
            keys = keys.ToUpper();
            char[] cArray = keys.ToCharArray();
            string r = "";

            switch (keyLength)
            {
                case LicenseLength.SN16:
                    r = AppendSpecifiedStr(16, "-", cArray);
                    break;
                case LicenseLength.SN20:
                    r = AppendSpecifiedStr(20, "-", cArray);
                    break;
                case LicenseLength.SN24:
                    r = AppendSpecifiedStr(24, "-", cArray);
                    break;
                case LicenseLength.SN28:
                    r = AppendSpecifiedStr(28, "-", cArray);
                    break;
                case LicenseLength.SN32:
                    r = AppendSpecifiedStr(32, "-", cArray);
                    break;
            }

            return r;
        }

        public static string GetSerialKeyNumaric(LicenseNumLength keyLength)
        {
            byte[] randomBytes = new byte[8];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(randomBytes);
            }
            // Keeps the top 53 bits and divides by 2^53, giving a uniform double in [0, 1).
            double randomValue = (BitConverter.ToUInt64(randomBytes, 0) >> 11) / (double)(1UL << 53);
            // E.g. length 6 and 0.123456789: 123456.789 + 4 = 123460.789, rounded to 123461,
            // giving "123461".
            return Math.Round(randomValue * Math.Pow(10, (int)keyLength) + 4).ToString().Substring(0, (int)keyLength);
        }
    }
}
