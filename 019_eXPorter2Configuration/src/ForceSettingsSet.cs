using System.Collections.Generic;

namespace eXPorter2Configuration
{
    /// <summary>
    /// Setting values to be forced into the configuration when it is saved, string and int
    /// settings kept apart like SettingEntry keeps them.
    /// </summary>
    public class ForceSettingsSet
    {
        public Dictionary<AppConfiguration.EConfigKey, int> intValuesDict = new Dictionary<AppConfiguration.EConfigKey, int>();
        public Dictionary<AppConfiguration.EConfigKey, string> strValuesDict = new Dictionary<AppConfiguration.EConfigKey, string>();

        public void Add(AppConfiguration.EConfigKey key, int value)
        {
            intValuesDict[key] = value;
        }

        public void Add(AppConfiguration.EConfigKey key, string value)
        {
            strValuesDict[key] = value;
        }
    }
}
