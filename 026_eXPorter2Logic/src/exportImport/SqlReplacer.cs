using System;
using System.Collections.Generic;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Will do replacements in SQL using replace rules.
    /// </summary>
    class SqlReplacer
    {
        /// <summary>
        /// Key=text to find, Value=replace text.
        /// </summary>
        Dictionary<string, string> dict = new Dictionary<string, string>();

        /// <summary>
        /// Sets the given replacement rule.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void AddRule(string key, int value)
        {
            AddRule(key, value.ToString());
        }

        /// <summary>
        /// Sets the given replacement rule.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void AddRule(string key, string value)
        {
            // Adding the same key again replaces its value. The data-table placeholder relies on
            // this.
            dict[key] = value;
        }

        /// <summary>
        /// Does the given SQL text replacement and returns the replaced SQL.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public string DoReplace(string sql)
        {
            // Replacements run in dictionary order with plain string replace. A key that is a
            // prefix of another key could break the longer one.
            foreach (var keyValue in dict)
            {
                string key = keyValue.Key;
                string value = keyValue.Value;
                sql = sql.Replace(key, value);
            }
            return sql;
        }
    }
}
