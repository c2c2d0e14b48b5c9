using System;

namespace eXPorter2Common
{
    /// <summary>
    /// One dashlet as a dashboard column shows it: name, summary, image path and its last write
    /// time, and where a click leads (a download path, or the dashlet at levelAddressDashletIndex).
    /// </summary>
    [Serializable]
    public class CDashboardColData
    {
        public string name;
        public string summary;
        public string relImageSrc;
        public DateTime? lastWriteDateTime;
        public int dashletIndex;
        public bool isReachable;
        public string downloadPath;
        public int? levelAddressDashletIndex;

        public CDashboardColData(string name, string summary, string relImageSrc, DateTime? lastWriteDateTime, int dashletIndex, bool isReachable)
        {
            this.name = name;
            this.summary = summary;
            this.relImageSrc = relImageSrc;
            this.lastWriteDateTime = lastWriteDateTime;
            this.dashletIndex = dashletIndex;
            this.isReachable = isReachable;
        }
    }
}
