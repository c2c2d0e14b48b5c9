/*
 * Reads application settings from the web configuration, caches each one in a static table of
 * entries with defaults, and writes the whole table back into a configuration XML document. Every
 * typed property goes through GetSettingAsString or GetSettingAsInt, which load a value on first
 * use and keep it until ClearBuffer resets the cache. The source depends on context: inside an
 * HTTP request the settings come from WebConfigurationManager, otherwise web.config in the
 * application directory is parsed directly. Entries flagged as encrypted are decrypted on read and
 * encrypted again by SaveConfiguration. OnAppStart selects the application name from the AppName
 * setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using eXPorter2Utils;
using System.Xml;
using System.Web.Configuration;

using eXPorter2Common;

namespace eXPorter2Configuration
{
    /// <summary>
    /// One setting's default and cached value. isString decides whether the string pair or the int
    /// pair is used, and a null cached value means the setting has not been loaded yet.
    /// </summary>
    public class SettingEntry
    {
        /// <summary>
        /// When true, the value is stored encrypted in the configuration: reads decrypt it and
        /// SaveConfiguration encrypts it again.
        /// </summary>
        public bool isEncrypted;
        public string defValueStr;
        public int defValueInt;
        public string valueStr;
        /// <summary>
        /// Null until the first read or after Clear. GetSettingAsInt uses HasValue as the "loaded"
        /// test, so a loaded 0 is kept as a real value.
        /// </summary>
        public int? valueInt = null;

        public bool isString;

        /// <summary>
        /// String setting: only defValueStr is set, and defValueInt stays 0.
        /// </summary>
        public SettingEntry(bool isEncrypted, string defValue)
        {
            this.isEncrypted = isEncrypted;
            this.defValueStr = defValue;
            this.isString = true;
        }
        /// <summary>
        /// Int setting: only defValueInt is set, and defValueStr stays null.
        /// </summary>
        public SettingEntry(bool isEncrypted, int defValue)
        {
            this.isEncrypted = isEncrypted;
            this.defValueInt = defValue;
            this.isString = false;
        }

        /// <summary>
        /// Drops the cached values so the next read goes back to the configuration source. Defaults
        /// are kept.
        /// </summary>
        public void Clear()
        {
            valueStr = null;
            valueInt = null;
        }
    }

    public class AppConfiguration
    {
        /// <summary>
        /// Member names double as the appSettings key names through Enum.GetName. The members from
        /// ActiveDirectoryPassword onward are aliases that reuse earlier values, so they select the
        /// same configEntries entry as the member they equal.
        /// </summary>
        public enum EConfigKey
        {
            ImpersonateUserName,
            ImpersonateDomainName,
            ImpersonatePassword,
            CommandTimeout,
            AppName,
            ShrinkSql,
            MaxLogSizeKB,
            MaxLogFileCount,
            LogTrimDelayHours,
            AllowLPStepFileCopyToFileSystem,
            DateFormatWithTime,
            UseRemoteExcel, 
            RemoteExcelAddress,
            RemoteExcelRowBufferSize,
            RemoteExcelReconnectTryCount,
            DecimalFixEnable, 
            DecimalFixOdbcEntry, DecimalFixSchema,
            DecimalFixOdbcUsername, DecimalFixOdbcPasswordEnc,
            SqlServer_Collate,
            UseMSAccessDriverJet,
            AS400DescriptionLimit,
            SiteActiveDirectory, ActiveDirectoryUserName, ActiveDirectoryPasswordEnc,
            Is32BitMode_ReadOnly,
            UseExcelInstanceMdbLog,
            AllowRemoteConfig,
            SybaseUseSchemaFromSP,
            /// <summary>
            /// ActiveDirectoryPassword and DecimalFixOdbcPassword share the values of the Enc
            /// members, so either name reaches the encrypted entry and gets its value decrypted.
            /// </summary>
            RequireSqlServerRolesOnStartup, ActiveDirectoryPassword = ActiveDirectoryPasswordEnc, DecimalFixOdbcPassword = DecimalFixOdbcPasswordEnc, NameCommandTimeout = CommandTimeout, NameMaxLogSizeKB = MaxLogSizeKB, NameMaxLogFileCount = MaxLogFileCount, NameLogTrimDelayHours = LogTrimDelayHours, NameAllowLPStepFileCopyToFileSystem = AllowLPStepFileCopyToFileSystem, NameDateFormatWithTime = DateFormatWithTime, NameSiteActiveDirectory = SiteActiveDirectory, NameActiveDirectoryUserName = ActiveDirectoryUserName, NameActiveDirectoryPassword = ActiveDirectoryPassword, NameUseMSAccessDriverJet = UseMSAccessDriverJet, NameAS400DescriptionLimit = AS400DescriptionLimit, NameAllowRemoteConfig = AllowRemoteConfig
        }

        #region indexator
        /// <summary>
        /// Declared before configEntries because static fields initialize in text order, and the
        /// SqlServer_Collate entry reads this value.
        /// </summary>
        static private readonly string defCollate = "Latin1_General_CI_AS";
        /// <summary>
        /// Shared cache for the whole process, with one entry per distinct EConfigKey value;
        /// looking up a key without an entry would throw KeyNotFoundException. Int entries used as
        /// flags hold 1 for on and 0 for off. Because the dictionary is static and mutable, a value
        /// cached or forced by one caller is seen by all.
        /// </summary>
        static private readonly Dictionary<EConfigKey, SettingEntry> configEntries = new Dictionary<EConfigKey, SettingEntry>()
        {
            {EConfigKey.ActiveDirectoryPasswordEnc,      new SettingEntry(true,  "")},
            {EConfigKey.ActiveDirectoryUserName,         new SettingEntry(false, "")},
            {EConfigKey.AllowLPStepFileCopyToFileSystem, new SettingEntry(false, 1   )},
            {EConfigKey.AllowRemoteConfig,               new SettingEntry(false, 1   )},
            {EConfigKey.AppName,                         new SettingEntry(false, "eXPorter")},
            {EConfigKey.AS400DescriptionLimit,           new SettingEntry(false, 32  )},
            {EConfigKey.CommandTimeout,                  new SettingEntry(false, 3600)},
            {EConfigKey.DateFormatWithTime,              new SettingEntry(false, 0)},
            {EConfigKey.DecimalFixEnable,                new SettingEntry(false, 0)},
            {EConfigKey.DecimalFixOdbcEntry,             new SettingEntry(false, "")},
            {EConfigKey.DecimalFixSchema,                new SettingEntry(false, "")},
            {EConfigKey.DecimalFixOdbcUsername,          new SettingEntry(false, "")},
            {EConfigKey.DecimalFixOdbcPasswordEnc,       new SettingEntry(true,  "")},
            {EConfigKey.ImpersonateUserName,             new SettingEntry(true,  "")},
            {EConfigKey.ImpersonateDomainName,           new SettingEntry(true,  "")},
            {EConfigKey.ImpersonatePassword,             new SettingEntry(true,  "")},
            {EConfigKey.Is32BitMode_ReadOnly,            new SettingEntry(false, 0  )},
            {EConfigKey.LogTrimDelayHours,               new SettingEntry(false, 1            )},
            {EConfigKey.MaxLogSizeKB,                    new SettingEntry(false, 1000         )},
            {EConfigKey.MaxLogFileCount,                 new SettingEntry(false, 5            )},
            {EConfigKey.RemoteExcelAddress,              new SettingEntry(false, "tcp://localhost:8095/VeldariaExcelModule")},
            {EConfigKey.RemoteExcelRowBufferSize,        new SettingEntry(false, 40000)},
            {EConfigKey.RemoteExcelReconnectTryCount,    new SettingEntry(false, 1)},
            {EConfigKey.RequireSqlServerRolesOnStartup,  new SettingEntry(false, 1)}, 
            {EConfigKey.ShrinkSql,                       new SettingEntry(false, 1)},
            {EConfigKey.SiteActiveDirectory,             new SettingEntry(false, "")},
            {EConfigKey.SqlServer_Collate,               new SettingEntry(false, AppConfiguration.defCollate)},
            {EConfigKey.SybaseUseSchemaFromSP,           new SettingEntry(false, 0)},
            {EConfigKey.UseExcelInstanceMdbLog,          new SettingEntry(false, 0)},
            {EConfigKey.UseMSAccessDriverJet,            new SettingEntry(false, 0)},
            {EConfigKey.UseRemoteExcel,                  new SettingEntry(false, 0)}, 
        };
        #endregion indexator

        /// <summary>
        /// Startup hook; its only step is selecting the application name.
        /// </summary>
        public static void OnAppStart()
        {
            AppConfiguration.LoadAddName();
        }

        /// <summary>
        /// Reads AppName unencrypted through the web-configuration path and compares it,
        /// lower-cased, with two known names. Only a match calls Common.SetApplicationName and
        /// caches the raw value. For a missing or unknown name nothing is set, and a later
        /// GetSettingAsString call loads it normally or falls back to the default.
        /// </summary>
        private static void LoadAddName()
        {
            string addName = GetSetting_webApp(EConfigKey.AppName, false);
            if (addName != null)
            {
                SettingEntry entry = configEntries[EConfigKey.AppName];
                if (addName.ToLower() == "exantbi")
                {
                    Common.SetApplicationName(Common.EAppName.veldaRiaBI);
                    entry.valueStr = addName;
                }
                else if (addName.ToLower() == "exporter")
                {
                    Common.SetApplicationName(Common.EAppName.eXPorter);
                    entry.valueStr = addName;
                }
            }
        }
        
        #region SchedulerConfiguration

        /// <summary>
        /// Parses web.config from the application directory on every call, takes the first
        /// appSettings element, and returns the value of the first child element whose key
        /// attribute equals the enum name. Returns null when there is no appSettings element, no
        /// matching key, or decryption fails; callers then use the default.
        /// </summary>
        private static string GetSetting_scheduler(EConfigKey key, bool decrypt)
        {
            string keyName = Enum.GetName(typeof(EConfigKey), key);
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading the document does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(FolderManager.GetAppDirectory() + "web.config");
            XmlNodeList appSettingsList = doc.GetElementsByTagName("appSettings");
            if (appSettingsList.Count > 0)
            {
                XmlNode appSettings = appSettingsList[0];
                foreach (XmlNode node in appSettings.ChildNodes)
                {
                    XmlElement element = node as XmlElement;
                    if (element != null)
                    {
                        XmlAttribute keyAttr = element.Attributes["key"];
                        XmlAttribute valueAttr = element.Attributes["value"];
                        if (keyAttr != null && valueAttr != null)
                        {
                            if (keyAttr.Value == keyName)
                            {
                                // Any exception from CryptUtil.Decrypt is swallowed and turned
                                // into null, which makes the caller fall back to the default
                                // value.
                                if (decrypt)
                                {
                                    try
                                    {
                                        return CryptUtil.Decrypt(valueAttr.Value);
                                    }
                                    catch
                                    {
                                        return null;
                                    }
                                }
                                else
                                {
                                    return valueAttr.Value;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        #endregion SchedulerConfiguration

        #region webAppConfiguration

        /// <summary>
        /// Request-time lookup through the application's root configuration ("~"). The null rules
        /// match the file-parsing path: a missing key or failed decryption gives null.
        /// </summary>
        private static string GetSetting_webApp(EConfigKey key, bool decrypt)
        {
            var config = WebConfigurationManager.OpenWebConfiguration("~");
            var section = (AppSettingsSection)config.GetSection("appSettings");
            var entry = section.Settings[Enum.GetName(typeof(EConfigKey), key)];

            if (entry != null)
            {
                if (decrypt)
                {
                    try
                    {
                        return CryptUtil.Decrypt(entry.Value);
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    return entry.Value;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// HttpContext.Current is null outside an ASP.NET request, for example on a background
        /// thread. That case takes the file-parsing path, while code inside a request uses
        /// WebConfigurationManager.
        /// </summary>
        private static string GetSettingValue(EConfigKey key, bool decrypt)
        {
            if (System.Web.HttpContext.Current == null)
            {
                return GetSetting_scheduler(key, decrypt);
            }
            else
            {
                return GetSetting_webApp(key, decrypt);
            }

        }

        /// <summary>
        /// Lazy load. On the first call, fetches the value (decrypting it if the entry is
        /// encrypted) and caches it; a null from the source caches the default instead. An empty
        /// string present in the configuration is a real value and is kept, not replaced by the
        /// default. Later calls return the cache without touching the configuration.
        /// </summary>
        private static string GetSettingAsString(EConfigKey key)
        {
            SettingEntry entry = configEntries[key];
            if (entry.valueStr == null)
            {
                string value = GetSettingValue(key, entry.isEncrypted);
                if (value != null)
                {
                    entry.valueStr = value;
                }
                else
                {
                    entry.valueStr = entry.defValueStr;
                }
            }
            return entry.valueStr;
        }

        /// <summary>
        /// Same lazy load for int settings. A missing or non-numeric value falls back to the
        /// default: for CommandTimeout, "120" caches 120, while "abc" or "" caches 3600.
        /// </summary>
        private static int GetSettingAsInt(EConfigKey key)
        {
            SettingEntry entry = configEntries[key];
            if (!entry.valueInt.HasValue)
            {
                string val = GetSettingValue(key, entry.isEncrypted);
                int num;
                if (val != null && int.TryParse(val, out num))
                {
                    entry.valueInt = num;
                }

                // Fills the default only when no value was found or TryParse failed.
                if (!entry.valueInt.HasValue)
                {
                    entry.valueInt = entry.defValueInt;
                }
            }
            return entry.valueInt.Value;
        }

        public static string ImpersonateUserName
        {
            get
            {
                return GetSettingAsString(EConfigKey.ImpersonateUserName);
            }
        }

        public static string ImpersonateDomainName
        {
            get
            {
                return GetSettingAsString(EConfigKey.ImpersonateDomainName);
            }
        }

        public static string ImpersonatePassword
        {
            get
            {
                return GetSettingAsString(EConfigKey.ImpersonatePassword);
            }
        }

        public static int CommandTimeout
        {
            get
            {
                return GetSettingAsInt(EConfigKey.CommandTimeout);
            }
        }

        /// <summary>
        /// The Def* properties return the built-in default straight from the table, without reading
        /// or caching the configured value.
        /// </summary>
        public static int DefCommandTimeout
        {
            get
            {
                return configEntries[EConfigKey.CommandTimeout].defValueInt;
            }
        }

        /// <summary>
        /// Flag settings are true only for exactly 1; any other number, such as 2 or -1, reads as
        /// false.
        /// </summary>
        public static bool ShrinkSql
        {
            get
            {
                return GetSettingAsInt(EConfigKey.ShrinkSql) == 1;
            }
        }

        public static int MaxLogSizeKB
        {
            get
            {
                return GetSettingAsInt(EConfigKey.MaxLogSizeKB);
            }
        }

        public static int DefMaxLogSizeKB
        {
            get
            {
                return configEntries[EConfigKey.MaxLogSizeKB].defValueInt;
            }
        }

        public static int MaxLogFileCount
        {
            get
            {
                return GetSettingAsInt(EConfigKey.MaxLogFileCount);
            }
        }

        public static int DefMaxLogFileCount
        {
            get
            {
                return configEntries[EConfigKey.MaxLogFileCount].defValueInt;
            }
        }

        public static int LogTrimDelayHours
        {
            get
            {
                return GetSettingAsInt(EConfigKey.LogTrimDelayHours);
            }
        }

        public static int DefLogTrimDelayHours
        {
            get
            {
                return configEntries[EConfigKey.LogTrimDelayHours].defValueInt;
            }
        }

        public static bool AllowLPStepFileCopyToFileSystem
        {
            get
            {
                return GetSettingAsInt(EConfigKey.AllowLPStepFileCopyToFileSystem) == 1;
            }
        }

        public static bool DefAllowLPStepFileCopyToFileSystem
        {
            get
            {
                return configEntries[EConfigKey.AllowLPStepFileCopyToFileSystem].defValueInt == 1;
            }
        }

        public static bool DateFormatWithTime
        {
            get
            {
                return GetSettingAsInt(EConfigKey.DateFormatWithTime) == 1;
            }
        }

        public static bool DefDateFormatWithTime
        {
            get
            {
                return configEntries[EConfigKey.DateFormatWithTime].defValueInt == 1;
            }
        }

        public static bool UseRemoteExcel
        {
            get
            {
                return GetSettingAsInt(EConfigKey.UseRemoteExcel) == 1;
            }
        }

        public static string RemoteExcelAddress
        {
            get
            {
                return GetSettingAsString(EConfigKey.RemoteExcelAddress);
            }
        }

        public static int RemoteExcelReconnectTryCount
        {
            get
            {
                return GetSettingAsInt(EConfigKey.RemoteExcelReconnectTryCount);
            }
        }

        public static int RemoteExcelRowBufferSize
        {
            get
            {
                return GetSettingAsInt(EConfigKey.RemoteExcelRowBufferSize);
            }
        }

        public static bool DecimalFixEnable
        {
            get
            {
                return GetSettingAsInt(EConfigKey.DecimalFixEnable) == 1;
            }
        }

        public static string DecimalFixOdbcEntry
        {
            get
            {
                return GetSettingAsString(EConfigKey.DecimalFixOdbcEntry);
            }
        }

        public static string DecimalFixSchema
        {
            get
            {
                return GetSettingAsString(EConfigKey.DecimalFixSchema);
            }
        }

        public static string DecimalFixOdbcUsername
        {
            get
            {
                return GetSettingAsString(EConfigKey.DecimalFixOdbcUsername);
            }
        }

        /// <summary>
        /// The entry is encrypted, so this returns the decrypted password, or the empty default if
        /// decryption fails.
        /// </summary>
        public static string DecimalFixOdbcPassword
        {
            get
            {
                return GetSettingAsString(EConfigKey.DecimalFixOdbcPasswordEnc);
            }
        }

        /// <summary>
        /// Trims the cached value and substitutes the default collation for an empty or blank
        /// result. For example, "  " yields the default while " SQL_X " yields "SQL_X". The trimmed
        /// form is not written back to the cache.
        /// </summary>
        public static string SqlServer_Collate
        {
            get
            {
                string val = (GetSettingAsString(EConfigKey.SqlServer_Collate) ?? "").Trim();
                return val.Length == 0 ? defCollate : val;
            }
        }

        public static bool UseMSAccessDriverJet
        {
            get
            {
                return GetSettingAsInt(EConfigKey.UseMSAccessDriverJet) == 1;
            }
        }

        public static bool DefUseMSAccessDriverJet
        {
            get
            {
                return configEntries[EConfigKey.UseMSAccessDriverJet].defValueInt == 1;
            }
        }

        public static int AS400DescriptionLimit
        {
            get
            {
                return GetSettingAsInt(EConfigKey.AS400DescriptionLimit);
            }
        }

        public static int DefAS400DescriptionLimit
        {
            get
            {
                return configEntries[EConfigKey.AS400DescriptionLimit].defValueInt;
            }
        }

        public static string SiteActiveDirectory
        {
            get
            {
                return GetSettingAsString(EConfigKey.SiteActiveDirectory);
            }
        }

        public static string DefSiteActiveDirectory
        {
            get
            {
                return configEntries[EConfigKey.SiteActiveDirectory].defValueStr;
            }
        }

        public static string ActiveDirectoryUserName
        {
            get
            {
                return GetSettingAsString(EConfigKey.ActiveDirectoryUserName);
            }
        }

        public static string DefActiveDirectoryUserName
        {
            get
            {
                return configEntries[EConfigKey.ActiveDirectoryUserName].defValueStr;
            }
        }

        /// <summary>
        /// Decrypted like DecimalFixOdbcPassword; the Def variant returns the plain empty default.
        /// </summary>
        public static string ActiveDirectoryPassword
        {
            get
            {
                return GetSettingAsString(EConfigKey.ActiveDirectoryPasswordEnc);
            }
        }

        public static string DefActiveDirectoryPassword
        {
            get
            {
                return configEntries[EConfigKey.ActiveDirectoryPasswordEnc].defValueStr;
            }
        }

        /// <summary>
        /// SaveConfiguration overwrites the cached value with the current process bitness. Reading
        /// it reports that value in the process that saved, or otherwise whatever the last save
        /// stored.
        /// </summary>
        public static bool Is32BitMode_ReadOnly
        {
            get
            {
                return GetSettingAsInt(EConfigKey.Is32BitMode_ReadOnly) == 1;
            }
        }

        public static bool UseExcelInstanceMdbLog
        {
            get
            {
                return GetSettingAsInt(EConfigKey.UseExcelInstanceMdbLog) == 1;
            }
        }

        public static bool AllowRemoteConfig
        {
            get
            {
                return GetSettingAsInt(EConfigKey.AllowRemoteConfig) == 1;
            }
        }

        public static bool SybaseUseSchemaFromSP
        {
            get
            {
                return GetSettingAsInt(EConfigKey.SybaseUseSchemaFromSP) == 1;
            }
        }

        public static bool RequireSqlServerRolesOnStartup
        {
            get
            {
                return GetSettingAsInt(EConfigKey.RequireSqlServerRolesOnStartup) == 1;
            }
        }

        public static bool DefAllowRemoteConfig
        {
            get
            {
                return configEntries[EConfigKey.AllowRemoteConfig].defValueInt == 1;
            }
        }

        /// <summary>
        /// Driver plug-ins are deployed with the application's assemblies, in its bin folder.
        /// </summary>
        public static string DriversDirectory
        {
            // GetAppDirectory always ends with a backslash, so appending "bin" names the
            // subfolder.
            get
            {
                return FolderManager.GetAppDirectory() + "bin";
            }
        }

        public static readonly int defSessionTimeoutMins = 180;
        /// <summary>
        /// Reads system.web/sessionState from the live configuration on every call, without
        /// caching. The cast drops any fractional minutes, so 90.5 minutes gives 90.
        /// </summary>
        public static int SessionTimeoutMins
        {
            get
            {
                var config = WebConfigurationManager.OpenWebConfiguration("~");
                var sectionGroup = (SystemWebSectionGroup)config.GetSectionGroup("system.web");
                return (int) sectionGroup.SessionState.Timeout.TotalMinutes;
            }
        }
        

        /// <summary>
        /// Builds the appSettings content of xmlDoc from the cache. Forced values go into the cache
        /// first, so they override what the configuration holds and stay in effect for later reads
        /// until ClearBuffer. A given session timeout is written into the existing sessionState
        /// element. Then one add element with key and value is appended for each entry, and
        /// existing children of appSettings are left in place. Nothing here saves xmlDoc to disk.
        /// </summary>
        public static void SaveConfiguration(XmlDocument xmlDoc, ForceSettingsSet forceSettingsSet, int? sessionTimeoutMins)
        {
            // Forced ints are cached as they are, bypassing parsing and defaults.
            if (forceSettingsSet.intValuesDict.Count > 0)
            {
                foreach (var pair in forceSettingsSet.intValuesDict)
                {
                    var key = pair.Key;
                    var val = pair.Value;
                    configEntries[key].valueInt = val;
                }
            }
            // Forced strings are cached as plain text, even for encrypted entries; encryption
            // happens only when the value is written below.
            if (forceSettingsSet.strValuesDict.Count > 0)
            {
                foreach (var pair in forceSettingsSet.strValuesDict)
                {
                    var key = pair.Key;
                    var val = pair.Value;
                    configEntries[key].valueStr = val;
                }
            }

            if (sessionTimeoutMins != null)
            {
                XmlNode session = xmlDoc.SelectSingleNode("configuration/system.web/sessionState");
                session.Attributes["timeout"].Value = sessionTimeoutMins.Value.ToString();
            }

            // Creates appSettings under the configuration root when absent, so the loop always has
            // a parent to append to.
            XmlNode settings = xmlDoc.SelectSingleNode("configuration/appSettings");
            if (settings == null)
            {
                XmlNode configuration = xmlDoc.SelectSingleNode("configuration");
                settings = xmlDoc.CreateElement("appSettings");
                configuration.AppendChild(settings);
            }

            var enumerator = configEntries.GetEnumerator();
            var cryptUtil = new CryptUtil();
            while (enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var entry = enumerator.Current.Value;

                XmlNode setting = xmlDoc.CreateElement("add");
                XmlAttribute attr_key = xmlDoc.CreateAttribute("key");
                var keyName = Enum.GetName(typeof(EConfigKey), key);
                attr_key.Value = keyName;
                XmlAttribute attr_value = xmlDoc.CreateAttribute("value");
                // A 4-byte pointer means a 32-bit process. The saved flag is therefore 1 there and
                // 0 in a 64-bit process, whatever the configuration held.
                if (key == EConfigKey.Is32BitMode_ReadOnly)
                {
                    var bit32 = IntPtr.Size == 4;
                    configEntries[key].valueInt = bit32 ? 1 : 0;
                }
                // Going through the getters loads and caches any entry not yet read, so keys
                // absent from the configuration are written out with their defaults.
                string value = entry.isString ? GetSettingAsString(key) : GetSettingAsInt(key).ToString();
                if (entry.isEncrypted)
                {
                    // The plain value is encrypted again before it goes into the document.
                    value = cryptUtil.ActualEncrypt(value);
                }
                attr_value.Value = value;
                setting.Attributes.Append(attr_key);
                setting.Attributes.Append(attr_value);
                settings.AppendChild(setting);
            }
        }

        /// <summary>
        /// Resets every entry's cache, including the AppName value cached at startup. The next read
        /// of each setting goes back to the configuration.
        /// </summary>
        public static void ClearBuffer()
        {
            var enumerator = configEntries.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var setting = enumerator.Current.Value;
                setting.Clear();
            }
        }
    }
}
