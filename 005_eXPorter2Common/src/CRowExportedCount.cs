/*
 * Holds a row count with two time spans, processTime and dataTime. CRowExportedCountSet groups two
 * such results, a plain one and one for drilldown.
 */
using System;

using System.Runtime.Serialization;                // for DataMember
using System.Web;

namespace eXPorter2Common
{
    [System.Serializable]
    [DataContract]
    public class CRowExportedCount
    {
        public int count;
        public TimeSpan processTime;
        public TimeSpan dataTime;
        public CRowExportedCount(int count, TimeSpan processTime, TimeSpan dataTime)
        {
            this.count = count;
            this.processTime = processTime;
            this.dataTime = dataTime;
        }
    }

    [System.Serializable]
    [DataContract]
    public class CRowExportedCountSet
    {
        /// <summary>
        /// Both setters are private, so the pair cannot be reassigned after construction. Nothing
        /// checks for null, so either entry may be null.
        /// </summary>
        public CRowExportedCount rowExportedCount { get; private set; }
        public CRowExportedCount rowExportedCountForDrilldown { get; private set; }

        public CRowExportedCountSet(CRowExportedCount rowExportedCount, CRowExportedCount rowExportedCountForDrilldown)
        {
            this.rowExportedCount = rowExportedCount;
            this.rowExportedCountForDrilldown = rowExportedCountForDrilldown;
        }
    }
}
