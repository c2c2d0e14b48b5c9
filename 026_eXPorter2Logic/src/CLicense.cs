/*
 * Holds the decoded contents of a license key: per-role seat counts and their existing
 * counterparts, an optional expiry date, a maintenance flag, the client name, the build and a NIC
 * value. Instances come only from CreateByDecoding, which picks a decoder by key format and lets
 * it fill a blank object. PrintDate then formats the expiry for display, using localized month
 * names from the LicenseManager resources.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using eXPorter2Common;
using System.Web.Configuration;
using System.Data.SqlClient;
using System.Management;
using eXPorter2Configuration;
using eXPorter2DataAccess;

namespace eXPorter2Logic
{
    public class CLicense
    {
        public int designersCount, nonDesignersCount, dashDesignersCount, dashUsersCount, drillDesignersCount, drillUsersCount, kpiDesignersCount, kpiUsersCount, proDesignersCount, proUsersCount;
        public int existingDesignersCount, existingNonDesignersCount, existingDashDesignersCount, existingDashUsersCount, existingDrillDesignersCount, existingDrillUsersCount, existingKpiDesignersCount, existingKpiUsersCount, existingProDesignersCount, existingProUsersCount;
        public DateTime? expiryDate = null;
        public bool? onMaintenance = null;
        private string nic;
        public string clientName;
        public string buildVer;

        private CLicense() { }

        /// <summary>
        /// Tries the newer format first. Keys that LicenseDecoder15 accepts go to it, and it also
        /// reports whether the hotfix is needed. Every other key falls through to LicenseDecoder14,
        /// with the flag forced to false. The result is whatever the chosen decoder returns after
        /// filling the blank instance.
        /// </summary>
        public static CLicense CreateByDecoding(string encryptedLicense, out bool win2003HotFixRequired)
        {
            CLicense license = new CLicense();

            if (LicenseDecoder15.IsValidLicenseKey(encryptedLicense))
            {
                 return new LicenseDecoder15().Decode(encryptedLicense, license, out win2003HotFixRequired);
            }
            else
            {
                win2003HotFixRequired = false;
                return new LicenseDecoder14().Decode(encryptedLicense, license);
            }
        }

        public string NIC
        {
            get
            {
                return nic;
            }
            set
            {
                // Empty strings are stored as null, so a null check alone tells callers that no
                // NIC is set.
                nic = string.IsNullOrEmpty(value) ? null : value;
            }
        }

        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LicenseManager", key);
        }

        public string PrintDate()
        {
            // A null expiry prints as the permanent text. The day uses "#0", so day 5 prints as 5
            // rather than 05.
            if (expiryDate != null)
                return string.Format("{0:#0}-{1}-{2}", expiryDate.Value.Day, MonthName(expiryDate.Value.Month), expiryDate.Value.Year);
            return GetResourceText("DatePermanent");
        }

        string MonthName(int num)
        {
            string[] months = new string[] { GetResourceText("January"), GetResourceText("February"), GetResourceText("March"), GetResourceText("April"), GetResourceText("May"), GetResourceText("June"), GetResourceText("July"), GetResourceText("August"), GetResourceText("September"), GetResourceText("October"), GetResourceText("November"), GetResourceText("December") };
            // Clamps into 1..12 before the zero-based lookup, so 0 maps to January and 13 to
            // December instead of throwing.
            num = Math.Min(num, 12);
            num = Math.Max(num, 1);
            num--;
            return months[num];
        }
    }
}
