/*
 * Builds and holds the registry of database drivers, keyed by lower-cased driver name. The
 * singleton's constructor sets the shared AnyDB command timeout from configuration. It then
 * registers the built-in AnyDB implementations, followed by driver assemblies loaded from the
 * configured directory. Each driver is wrapped in a Driver together with its assembly version and
 * description. Callers look drivers up by name or get the full list sorted by display name.
 */
using eXPorter2Configuration;
using eXPorter2DataSources;
using eXPorter2Driver;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;


namespace eXPorter2Worker
{
    public class DriverManager
    {
        private static DriverManager driverManager = null;
        /// <summary>
        /// Created lazily on first access. Because the constructor runs AddDrivers, the first
        /// caller pays for loading every driver assembly.
        /// </summary>
        public static DriverManager Instance
        {
            get
            {
                if (driverManager == null)
                {
                    driverManager = new DriverManager();
                }
                return driverManager;
            }
        }

        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("DriverManager", key);
        }

        /// <summary>
        /// Keys are DriverName.ToLower(), so lookups ignore case, and two drivers whose names
        /// differ only in case collide.
        /// </summary>
        private Dictionary<string, Driver> driverDict = new Dictionary<string, Driver>();

        private DriverManager()
        {
            AnyDB.commandTimeout = AppConfiguration.CommandTimeout;
            AddDrivers();
        }

        /// <summary>
        /// Built-ins are registered first, so a plugin whose DriverName repeats a built-in name
        /// hits the duplicate check. A duplicate among the built-ins throws out of the constructor.
        /// Any exception during plugin loading, including a duplicate, is caught at the end of this
        /// method, and the files after it in the list are then not loaded.
        /// </summary>
        private void AddDrivers()
        {
            AnyDB[] anyDBs = new AnyDB[] { 
                new AccessDB(), 
                new AS400DB(), 
                new AS400DsnDB(), 
                new FireBirdDB(), 
                new IngresDB(), 
                new MySqlDB(), 
                new OracleDB(), 
                new PostgreDB(), 
                new ProgressDB(), 
                new SqlServerDB(), 
                new SybaseDB(), 
                new TextDB() };
            foreach (AnyDB anyDB in anyDBs)
            {
                string version = GetClassVersion(anyDB);
                string description = GetDescription(anyDB);
                Driver driver = new Driver(anyDB, version, description);
                if (driverDict.ContainsKey(driver.anyDB.DriverName.ToLower()))
                {
                    throw new Exception(string.Format(GetResourceText("MultipleDriverPluginMsg"), driver.anyDB.DriverName));
                }
                else
                {
                    driverDict[driver.anyDB.DriverName.ToLower()] = driver;
                }
            }

            try
            {
                string pluginPath = AppConfiguration.DriversDirectory;
                List<string> driverDlls = new List<string> 
                {
                    Path.Combine(pluginPath, "eXPorter2DriverFoxPro.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverSage50.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverAS400.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverAS400Dsn.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverFireBird.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverIngres.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverMySql.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverOracle.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverPostgre.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverProgress.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverSqlServer.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverSybase.dll"),
                    Path.Combine(pluginPath, "eXPorter2DriverText.dll")
                
                };
                AddDriversFromFilenames(driverDlls);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes each path absolute and registers the files in list order; an exception from one
        /// file ends the loop.
        /// </summary>
        private void AddDriversFromFilenames(List<string> filePaths)
        {
            foreach (string filePath in filePaths)
            {
                string absFilename = Path.GetFullPath(filePath);
                ActualAddDriver(absFilename);
            }
        }

        /// <summary>
        /// Any failure to load the assembly, create the instance or read its metadata is swallowed
        /// and adds nothing, so a missing or unusable file is skipped without error. Outside the
        /// try, the duplicate-name check is what throws.
        /// </summary>
        private void ActualAddDriver(string absFilename)
        {
            Driver driver = null;
            try
            {
                Type classType = LoadDll(absFilename);
                if (classType != null)
                {
                    AnyDB anyDB = (AnyDB)Activator.CreateInstance(classType);
                    string version = GetClassVersion(classType);
                    string description = GetDescription(classType, anyDB);
                    driver = new Driver(anyDB, version, description);
                }
            }
            catch { }

            if (driver != null)
            {
                if (driverDict.ContainsKey(driver.anyDB.DriverName.ToLower()))
                {
                    throw new Exception(string.Format(GetResourceText("MultipleDriverPluginMsg"), driver.anyDB.DriverName));
                }
                else
                {
                    driverDict[driver.anyDB.DriverName.ToLower()] = driver;
                }
            }
        }

        /// <summary>
        /// Loads the assembly by code base and returns its eXPorter2Driver.CDatabase type. It
        /// returns null when the load fails or the type is absent. The caller then casts an
        /// instance of that type to AnyDB.
        /// </summary>
        private Type LoadDll(string absFilename)
        {
            AssemblyName assemblyName = new AssemblyName();
            Assembly ass = null;
            try
            {
                assemblyName.CodeBase = absFilename;
                ass = Assembly.Load(assemblyName);
                Type type = ass.GetType("eXPorter2Driver.CDatabase");
                return type;
            }
            catch
            {
                return null;
            }
        }

        private string GetClassVersion(Type type)
        {
            return type.Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// Returns the first AssemblyDescriptionAttribute of the type's assembly. With no such
        /// attribute, indexing the empty array throws and the catch returns an empty string.
        /// </summary>
        private string GetDescription(Type type, AnyDB anyDB)
        {
            try
            {
                object[] attrs = type.Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                AssemblyDescriptionAttribute ada = (AssemblyDescriptionAttribute)attrs[0];
                return ada.Description;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Overload for built-in drivers: reads the version of the assembly that the instance's
        /// runtime type belongs to.
        /// </summary>
        private string GetClassVersion(AnyDB anyDB)
        {
            Type type = anyDB.GetType();
            return type.Assembly.GetName().Version.ToString();
        }

        private string GetDescription(AnyDB anyDB)
        {
            try
            {
                Type type = anyDB.GetType();
                object[] attrs = type.Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                AssemblyDescriptionAttribute ada = (AssemblyDescriptionAttribute)attrs[0];
                return ada.Description;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Looks the name up case-insensitively to match the lower-cased keys. An unknown name
        /// throws with a resource message instead of returning null, and a null name throws at
        /// ToLower before the lookup.
        /// </summary>
        public Driver GetDriverByName(string driverName)
        {
            Driver driver;
            if (!driverDict.TryGetValue(driverName.ToLower(), out driver))
            {
                throw new Exception(string.Format(GetResourceText("DriverNotFound"), driverName));
            }
            return driver;
        }

        /// <summary>
        /// Builds a fresh list ordered by DriverDisplayName on each call; DetectDriver depends on
        /// this order when several drivers match.
        /// </summary>
        public List<Driver> GetDrivers()
        {
            List<Driver> drivers = driverDict.OrderBy(d => d.Value.displayName).Select(d => d.Value).ToList();
            return drivers;
        }
    }

    /// <summary>
    /// Read-only pairing of an AnyDB with the version and description found at registration; name
    /// and displayName read straight through to the AnyDB.
    /// </summary>
    public class Driver
    {
        private AnyDB _anyDB;
        private string _version;
        private string _description;

        public Driver(AnyDB anyDB, string version, string description)
        {
            _anyDB = anyDB;
            _version = version;
            _description = description;
        }

        public AnyDB anyDB
        {
            get { return _anyDB; }
        }

        public string version
        {
            get { return _version; }
        }

        public string description
        {
            get { return _description; }
        }

        public string displayName
        {
            get { return anyDB.DriverDisplayName; }
        }

        public string name
        {
            get { return anyDB.DriverName; }
        }
    }
}
