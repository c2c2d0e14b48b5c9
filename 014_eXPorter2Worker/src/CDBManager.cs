/*
 * Resolves ODBC data sources against the registered database drivers. DetectDriver maps a driver
 * string to a driver name from the DriverManager list. TestConnection chains a driver lookup, a
 * DSN lookup through GetDSNByName and a live connection test under an Impersonator.
 * GetColDescFromTableSchema lists a query schema's column names. All methods are static and keep
 * no state of their own: driver data comes from the DriverManager singleton and DSN data from
 * CManagerDSN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataSources;
using eXPorter2Configuration;
using System.Data.Odbc;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2Worker
{
    public class CDBManager
    {
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("CDBManager", key);
        }

        /// <summary>
        /// Compares the string with every keyword of every driver, ignoring case. The first list
        /// collects drivers that have a keyword equal to the whole string, and the second collects
        /// drivers with a keyword found anywhere inside it. An equal match wins over a contained
        /// one. Because GetDrivers sorts by display name, ties go to the first driver in
        /// display-name order. For a keyword "abc", the input "ABC" lands in the first list, while
        /// "xabcx" lands only in the second. Null input or no match returns null.
        /// </summary>
        public static string DetectDriver(string dsnDriver)
        {
            if (dsnDriver != null)
            {
                List<Driver> drivers = DriverManager.Instance.GetDrivers();
                List<Driver> driversContained = new List<Driver>();
                List<Driver> driversEqual = new List<Driver>();
                foreach (Driver driver in drivers)
                {
                    foreach (string keyword in driver.anyDB.Keywords)
                    {
                        if (dsnDriver.Equals(keyword, StringComparison.InvariantCultureIgnoreCase)
                            && !driversContained.Contains(driver))
                        {
                            driversContained.Add(driver);
                        }
                        if (dsnDriver.IndexOf(keyword, StringComparison.InvariantCultureIgnoreCase) >= 0
                            && !driversEqual.Contains(driver))
                        {
                            driversEqual.Add(driver);
                        }
                    }
                }

                if (driversContained.Any())
                {
                    return driversContained.First().name;
                }
                else if (driversEqual.Any())
                {
                    return driversEqual.First().name;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the driver's AnyDB when the connection test succeeds, and otherwise null with
        /// error saying why. The driver lookup, the DSN lookup and the connection test each catch
        /// their own exceptions and report them through error. When anyDB.TestConnection returns
        /// false, the error it sets is passed through unchanged.
        /// </summary>
        public static AnyDB TestConnection(string dsnName, string driverName, string username, string password, out MyError error)
        {
            AnyDB anyDB;
            try
            {
                anyDB = DriverManager.Instance.GetDriverByName(driverName).anyDB;
            }
            catch (Exception e)
            {
                error = new MyError(e);
                return null;
            }

            ODBCItem odbcItem;
            try
            {
                odbcItem = GetDSNByName(dsnName, anyDB);
            }
            catch (Exception e)
            {
                error = new MyError(e);
                return null;
            }

            if (odbcItem != null)
            {
                using (Impersonator impersonator = new Impersonator())
                {
                    try
                    {
                        if (anyDB.TestConnection(odbcItem, username, password, out error))
                            return anyDB;
                    }
                    catch (Exception e)
                    {
                        error = new MyError(e);
                    }
                }
            }
            else
            {
                error = new MyError(GetResourceText("NoDSN"));
            }

            return null;
        }

        /// <summary>
        /// Compares names case-insensitively and takes the first match. When a driver is given, the
        /// DSN's registry details are read for that driver, and a missing registry entry throws. A
        /// null DSN list or no matching name throws rather than returning null.
        /// </summary>
        public static ODBCItem GetDSNByName(string dsnName, AnyDB anyDB)
        {
            ODBCItem odbcItem = null;
            List<ODBCItem> odbcItems = CManagerDSN.GetDSNData();
            if (odbcItems != null)
            {
                foreach (ODBCItem odbcItem_ in odbcItems)
                {
                    if (odbcItem_.Name.ToLower() == dsnName.ToLower())
                    {
                        if (anyDB != null)
                        {
                            CManagerDSN.ReadRegistryODBC(odbcItem_, anyDB);
                            if (odbcItem_.RegistryODBC == null)
                            {
                                throw new Exception(string.Format(GetResourceText("IncompleteODBCReristryEntry"), odbcItem_.Name, anyDB.DriverDisplayName));
                            }
                        }
                        odbcItem = odbcItem_;
                        break;
                    }
                }
            }

            if (odbcItem == null)
            {
                throw new Exception(string.Format(GetResourceText("NoSystemODBC"), dsnName));
            }

            return odbcItem;
        }

        /// <summary>
        /// Collects column names in schema index order into a list presized to Count.
        /// </summary>
        public static List<string> GetColDescFromTableSchema(AnyQuerySchema querySchema)
        {
            List<string> colDescs = new List<string>(querySchema.Count);
            for (int i = 0; i < querySchema.Count; i++)
            {
                colDescs.Add(querySchema.GetColumnName(i));
            }
            return colDescs;
        }
    }
}
