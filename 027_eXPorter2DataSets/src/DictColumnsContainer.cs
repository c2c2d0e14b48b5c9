using System;
using System.Collections.Generic;

namespace eXPorter2DataSets
{
    /// <summary>
    /// The column tables picked so far in the dictionary wizard, one per table or view, keyed by
    /// its ARTname ("name [owner]", or the name alone when there is no owner).
    /// </summary>
    [Serializable]
    public class DictColumnsContainer : Dictionary<string, dsViewDict.SysColumnsDataTable>
    {
        public DictColumnsContainer() { }

        protected DictColumnsContainer(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        private static string Key(string owner, string tableName)
        {
            return string.IsNullOrEmpty(owner) ? tableName : String.Format("{0} [{1}]", tableName, owner);
        }

        public bool Contains(string owner, string tableName)
        {
            return ContainsKey(Key(owner, tableName));
        }

        public dsViewDict.SysColumnsDataTable Get(string owner, string tableName)
        {
            dsViewDict.SysColumnsDataTable dt;
            TryGetValue(Key(owner, tableName), out dt);
            return dt;
        }

        public void Set(string tableName, string owner, dsViewDict.SysColumnsDataTable dt)
        {
            Set(Key(owner, tableName), dt);
        }

        public void Set(string artName, dsViewDict.SysColumnsDataTable dt)
        {
            this[artName] = dt;
        }
    }
}
