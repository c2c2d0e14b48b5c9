/*
 * Lists the ODBC data sources registered under HKLM by reading both the native ODBC.INI key and
 * its 32-bit Wow6432Node copy, then merging them so that a native entry wins over a 32-bit one
 * with the same name. The private GetDSNData(bool) reads one view: DSN names and drivers from
 * "ODBC Data Sources", and each description from the DSN's own subkey. GetDSNList and GetDSNDriver
 * are built on the merged list and read the registry again on every call. ReadRegistryODBC reopens
 * one DSN's subkey from the view it was listed in, inside an Impersonator scope, and hands it to
 * AnyDB.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System;
using System.Linq;

using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Worker
{
	public class CManagerDSN
	{
        public static List<ODBCItem> GetDSNData()
		{
            // The native view is read first, so on a name clash the native DSN is the one kept.
            List<ODBCItem> odbcItems = GetDSNData(false);

            List<ODBCItem> wowODBCItems = GetDSNData(true);
            foreach (ODBCItem odbcItemWow in wowODBCItems)
            {
                // found is the same list as odbcItems, so 32-bit items added earlier in this loop
                // are also checked against later ones; the name match is case-sensitive.
                List<ODBCItem> found = odbcItems;
                if (found.Where(o=>o.Name == odbcItemWow.Name).SingleOrDefault() == null)
                {
                    odbcItems.Add(odbcItemWow);
                }
            }
            return odbcItems;
		}

        private static string GetOdbcIniKey(bool isWow)
        {
            // The returned path ends in a backslash so callers can append a subkey name directly.
            if (isWow == false)
            {
                return @"SOFTWARE\ODBC\ODBC.INI\";
            }
            return @"SOFTWARE\Wow6432Node\ODBC\ODBC.INI\";
        }


        private static List<ODBCItem> GetDSNData(bool isWow)
        {
            string odbcIniKey = GetOdbcIniKey(isWow);

            List<ODBCItem> list = new List<ODBCItem>();
            RegistryKey theRootKey = Registry.LocalMachine;
            // Opened read-only; if the key is missing the result is just an empty list.
            RegistryKey regKey = theRootKey.OpenSubKey(odbcIniKey + @"ODBC Data Sources", false);
            if (regKey != null)
            {
                string[] names = regKey.GetValueNames();
                
                foreach (string name in names)
                {
                    // Each value under "ODBC Data Sources" maps a DSN name to its driver name; a
                    // missing value becomes "".
                    string driver = (regKey.GetValue(name) ?? "").ToString();

                    // description stays null when the DSN has no subkey, and becomes "" when the
                    // subkey has no Description value.
                    string description = null;
                    RegistryKey regKeyDSN = theRootKey.OpenSubKey(
                        odbcIniKey + name,
                        false);
                    if (regKeyDSN != null)
                    {
                        description = (regKeyDSN.GetValue("Description") ?? "").ToString();
                    }
                    list.Add(new ODBCItem(name, driver, isWow, description));
                }
            }
            return list;
        }

        public static List<string> GetDSNList()
        {
            List<ODBCItem> odbcItems = GetDSNData();
            List<string> dsnList = new List<string>(odbcItems.Count);
            foreach (ODBCItem odbcItem in odbcItems)
            {
                dsnList.Add(odbcItem.Name);
            }
            return dsnList;
        }

        public static string GetDSNDriver(string dsnName)
        {
            List<ODBCItem> odbcItems = GetDSNData();
            foreach (ODBCItem odbcItem in odbcItems)
            {
                // Case-insensitive match where the first hit wins; returns null when nothing
                // matches, and a null dsnName throws NullReferenceException.
                if (odbcItem.Name.ToLower() == dsnName.ToLower() )
                {
                    return odbcItem.Driver;
                }
            }
            return null;
        }


        public static void ReadRegistryODBC(ODBCItem odbcItem, AnyDB anyDB)
        {
            using (new Impersonator())
            {
                // IsWow picks the same registry view the item was listed from.
                string odbcIniKey = GetOdbcIniKey(odbcItem.IsWow);
                RegistryKey rootKey = Registry.LocalMachine;
                RegistryKey regKey = rootKey.OpenSubKey(odbcIniKey + @odbcItem.Name, false);
                if (regKey != null)
                {
                    // When the subkey is missing, RegistryODBC is left unchanged.
                    odbcItem.RegistryODBC = anyDB.ReadRegistryODBC(regKey, odbcItem.Name);
                }
            }
        }
	}
}
