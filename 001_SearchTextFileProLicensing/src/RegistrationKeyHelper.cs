/*
 * Derives registration keys from a salted hash of product name, version, licensee email and a
 * license number. The hash is shown as uppercase hex in dash-separated groups of three. Validation
 * has no stored list: it regenerates the key for each license number from 0 up to MaxLicenseNumber
 * and compares it with the given key.
 */
using System;

namespace SearchTextFilePro.Licensing
{
    public static class RegistrationKeyHelper
    {
        private const int RegistrationKeyKeyGroups = 5;
        private const int RegistrationKeyGroupsSize = 3;
        /// <summary>
        /// Five groups of three give 15, which caps both the hash bytes converted and the hex
        /// characters kept.
        /// </summary>
        private static int MaxRegistrationKeyLength = RegistrationKeyKeyGroups * RegistrationKeyGroupsSize;
        public const int MaxLicenseNumber = 1000;

        public static string GenerateRegistrationKey(string licenseeEmail, string productName, string productVersion, int licenseNumber)
        {
            byte[] registrationKey = CryptoHelper.CalculateSaltedHash(FormatInfoToHash(licenseeEmail, productName, productVersion, licenseNumber));
            string keyAsString = GetRegistrationKeyAsString(registrationKey);
            return keyAsString;
        }

        public static bool IsRegistrationKeyValid(string registrationKey, string licenseeEmail, string productName, string productVersion, out int licenseNumber)
        {
            licenseNumber = 0;
            // Costs up to 1000 hash computations per call. On success licenseNumber holds the
            // matching number; on failure it ends at MaxLicenseNumber.
            while (licenseNumber < MaxLicenseNumber)
            {
                string keyAsString = GenerateRegistrationKey(licenseeEmail, productName, productVersion, licenseNumber);
                // Case-insensitive, so a key typed in lower case still matches the uppercase
                // output.
                if (keyAsString.Equals(registrationKey, StringComparison.OrdinalIgnoreCase))
                    return true;

                licenseNumber++;
            }
            return false;
        }

        private static string FormatInfoToHash(string licenseeEmail, string productName, string productVersion, int licenseNumber)
        {
            // The field order is fixed; changing it or the separator changes every generated key.
            return string.Format("{0}|{1}|{2}|{3}", productName, productVersion, licenseeEmail, licenseNumber);
        }

        private static string GetRegistrationKeyAsString(byte[] registrationKey)
        {
            string plainKey = string.Empty;
            int i;
            // Each byte becomes two uppercase hex digits, so up to 15 bytes give up to 30
            // characters, although only the first 15 are kept below.
            for (i = 0; i < registrationKey.Length && i < MaxRegistrationKeyLength; i++)
            {
                plainKey += registrationKey[i].ToString("x").PadLeft(2, '0').ToUpper();
            }

            string formattedKey = string.Empty;
            // A dash goes before every third character, so 15 characters become five groups, as in
            // XXX-XXX-XXX-XXX-XXX (19 characters). A hash shorter than eight bytes gives a shorter
            // key.
            for (i = 0; i < plainKey.Length && i < MaxRegistrationKeyLength; i++)
            {
                if (i > 0 && i % RegistrationKeyGroupsSize == 0)
                    formattedKey += "-";

                formattedKey += plainKey[i];
            }
            return formattedKey;
        }
    }
}
