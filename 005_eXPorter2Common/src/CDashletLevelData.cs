using System;

namespace eXPorter2Common
{
    /// <summary>
    /// One level of a dashlet as a repeater row shows it: its index and relative file path. Kept
    /// in ViewState, so it must be serializable.
    /// </summary>
    [Serializable]
    public class CDashletLevelData
    {
        public int index;
        public string relFilePath;

        public CDashletLevelData(int index, string relFilePath)
        {
            this.index = index;
            this.relFilePath = relFilePath;
        }
    }
}
