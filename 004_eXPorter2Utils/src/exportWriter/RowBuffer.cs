/*
 * Serializable containers that hold buffered export rows and header cells in memory. A
 * RowSetBuffer owns a list of rows, each row owns a list of cells, and each cell stores the raw
 * value with its column index and column name. Header cells store a description and an index in
 * the same way.
 */
using System;
using System.Collections.Generic;

namespace eXPorter2Utils.exportWriter
{
    [Serializable]
    public class RowSetBuffer
    {
        /// <summary>
        /// Set to local time when the buffer is created. Nothing in these types updates it
        /// afterwards.
        /// </summary>
        public DateTime lastAccess;
        public List<RowBuffer> rows = new List<RowBuffer>();
        public RowSetBuffer()
        {
            this.lastAccess = DateTime.Now;
        }
    }

    [Serializable]
    public class RowBuffer
    {//radek ep - toto storuje buffer na radek
        public List<CellBuffer> cells = new List<CellBuffer>();
        public RowBuffer() {
        }
    }

    [Serializable]
    public class CellBuffer
    {//bunka - muze se lisit pocet bunek tj getcount u radku 
        /// <summary>
        /// Typed as object, so the buffer can be binary-serialized only when the stored value's
        /// runtime type is serializable too.
        /// </summary>
        public object obj;
        public int i;
        public string columnName;
        public CellBuffer(object obj, int i, string columnName)
        {
            this.i = i;
            this.obj = obj;
            this.columnName = columnName;
        }
    }

    [Serializable]
    public class HeaderRowBuffer
    {
        public List<HeaderCellBuffer> cells = new List<HeaderCellBuffer>();
        public HeaderRowBuffer()
        {}
    }

    [Serializable]
    public class HeaderCellBuffer
    {
        /// <summary>
        /// The header text for the column at index i, matching the index carried by CellBuffer.
        /// </summary>
        public string desc;
        public int i;
        public HeaderCellBuffer(string desc, int i)
        {
            this.desc = desc;
            this.i = i;
        }
    }
}
