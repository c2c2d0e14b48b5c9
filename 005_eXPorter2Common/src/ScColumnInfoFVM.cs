/*
 * Column settings for a grid: its column type, width and hidden flag. filter starts null and can
 * be changed later.
 */
using System;

namespace eXPorter2Common
{
    public class ScColumnInfoFVM
    {
        public EScColumnType scColumnType { get; private set; }
        public int width { get; private set; }
        public bool hidden { get; private set; }
        public String filter { get; set; }

        public ScColumnInfoFVM(EScColumnType scColumnType, int width, bool hidden)
        {
            this.scColumnType = scColumnType;
            this.width = width;
            this.hidden = hidden;
            this.filter = null;
        }

        /// <summary>
        /// Returns the enum member's name through Enum.GetName; a value not defined in
        /// EScColumnType gives null.
        /// </summary>
        public String name
        {
            get
            {
                return Enum.GetName(typeof(EScColumnType), scColumnType);
            }
        }
    }
}
