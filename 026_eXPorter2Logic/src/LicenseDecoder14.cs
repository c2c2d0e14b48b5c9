/*
 * Decrypts a license string and reads fixed-width fields from it into the caller's CLicense, which
 * is filled in place and returned, or null after logging when decryption or parsing fails. The
 * base layout needs at least 32 characters: designers count at offset 0, expiry date at 5, NIC at
 * 15, dashboard flag at 27 and non-designers count at 28. Strings of 43 or 54 characters also
 * carry dashboard and drilldown sections. The expiry date is always capped at a fixed maximum, and
 * the two LogError overloads write prefixed messages to the error log.
 */
using eXPorter2Common;
using System;
using System.Globalization;

namespace eXPorter2Logic
{
    internal class LicenseDecoder14
    {
        /// <summary>
        /// Upper bound applied to every decoded expiry date; a license without a date also receives
        /// this value.
        /// </summary>
        private static readonly DateTime maxExpirationDate = new DateTime(2013, 06, 30);

        public CLicense Decode(string encryptedLicense, CLicense license)
        {
            string licenseString;
            try { licenseString = eXPorter2Utils.CryptUtil.Decrypt(encryptedLicense); }
            catch (Exception ex)
            {
                // Only these two decryption failures, matched by exact message text, count as a
                // bad license and yield null; any other exception propagates to the caller.
                if (ex.Message == "Length of the data to decrypt is invalid." || ex.Message == "Invalid length for a Base-64 char array.")
                {
                    LogError(ex);
                    return null;
                }
                throw ex;
            }

            //Validate decoded string length
            // Since the new designer and dashboard options
            // it is possible for the length of the string to vary
            bool lengthValid = licenseString.Length >= 32;
            bool lengthValidWithDashActivated = licenseString.Length >= 43;
            bool lengthValidWithDrillsActivated = licenseString.Length >= 54;
            // The 43 and 54 thresholds both imply the 32 one, so this block runs whenever the
            // string has at least 32 characters; the longer flags only gate the optional sections
            // below.
            if (lengthValid || lengthValidWithDashActivated || lengthValidWithDrillsActivated)
            {
                string expireDate = licenseString.Substring(5, 10);

                // TryParse writes straight into the license field and leaves 0 there on failure,
                // so the caller's object is already modified when null is returned.
                if (!int.TryParse(licenseString.Substring(0, 5), out license.designersCount))
                {
                    LogError("Error parsing designers count.");
                    return null;
                }

                // Last four characters of the ten-character date field; when they equal the
                // marker, no date is parsed and expiryDate keeps whatever the caller's license
                // held.
                string marker = expireDate.Substring(expireDate.Length - 4);

                if (marker != "9999")
                {
                    DateTime parsedExpiryDate;
                    // The exact format requires two-digit month and day, so a date like 3/5/yyyy
                    // padded with spaces fails and the method returns null.
                    if (DateTime.TryParseExact(expireDate, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedExpiryDate))
                    {
                        license.expiryDate = parsedExpiryDate;
                    }
                    else
                    {
                        LogError("Error parsing expiry date.");
                        return null;
                    }
                }

                // After this step expiryDate always has a value no later than maxExpirationDate.
                if (license.expiryDate.HasValue)
                {
                    if (license.expiryDate.Value > maxExpirationDate)
                    {
                        license.expiryDate = maxExpirationDate;
                    }
                }
                else
                {
                    license.expiryDate = maxExpirationDate;
                }

                // Twelve characters at offset 15, with padding spaces removed.
                license.NIC = licenseString.Substring(15, 12).Trim();
                // Read from the base layout but honoured only when the string reaches 43
                // characters.
                bool dashboardActivated = licenseString.Substring(27, 1) == "1";
                if (!int.TryParse(licenseString.Substring(28, 5), out license.nonDesignersCount))
                {
                    LogError("Error parsing non-designers count.");
                    return null;
                }

                // With 32 to 42 characters the dashboard and drilldown counts stay as the caller
                // set them.
                if (lengthValidWithDashActivated)
                {
                    if (dashboardActivated)
                    {
                        if (!int.TryParse(licenseString.Substring(33, 5), out license.dashDesignersCount))
                        {
                            LogError("Error parsing dashboard designers count.");
                            return null;
                        }
                        if (!int.TryParse(licenseString.Substring(38, 5), out license.dashUsersCount))
                        {
                            LogError("Error parsing dashboard users count.");
                            return null;
                        }
                    }

                    if (lengthValidWithDrillsActivated)
                    {
                        // Drilldown flag at offset 43, followed by two five-digit counts at 44 and
                        // 49 that end at offset 53, matching the 54-character threshold.
                        bool drillsActivated = licenseString.Substring(43, 1) == "1";

                        if (drillsActivated)
                        {
                            if (!int.TryParse(licenseString.Substring(44, 5), out license.drillDesignersCount))
                            {
                                LogError("Error parsing drilldown designers count.");
                                return null;
                            }
                            if (!int.TryParse(licenseString.Substring(49, 5), out license.drillUsersCount))
                            {
                                LogError("Error parsing drilldown users count.");
                                return null;
                            }
                        }
                    }
                }
            }
            else
            {
                LogError("Incorrect license length.");
                return null;
            }

            return license;
        }


        /// <summary>
        /// Each call creates a new error log object and adds one message carrying the v1.4 prefix.
        /// </summary>
        private void LogError(string errorMsg)
        {
            eXPorter2Configuration.ErrorLog_Imp error = new eXPorter2Configuration.ErrorLog_Imp();
            error.AddMessage(String.Format("Error decoding v1.4 license: {0}", errorMsg));
        }

        private void LogError(Exception ex)
        {
            eXPorter2Configuration.ErrorLog_Imp error = new eXPorter2Configuration.ErrorLog_Imp();
            error.AddMessage(String.Format("Error decoding v1.4 license: {0}", MyError.Print(ex)));
        }
    }
}
