/*
 * Buffers Excel rows that share column types, start column and outline so they can be written as
 * one block. AddRow tracks the worksheet row range. GetValues turns the buffered rows into a
 * rectangular array and notes the cells that look like hyperlinks.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;

namespace eXPorter2OfficeServer.helpers
{
	// Here we'll try to speed up Excel by not sending each row separately.
	internal class CExcelRowSet
	{
		/// <summary>
		/// A public cap of 100 rows; AddRow itself does not check it.
		/// </summary>
		public static readonly int BufferedRowsLimit = 100;

		public List<CExcelRow> excelRows = new List<CExcelRow>();

        private int? firstRowIndex = null;
        private int? lastRowIndex = null;

        public EDataType[] dataTypes;
        public int colStartIndex;
        public int outline;

        public CExcelRowSet(EDataType[] dataTypes, int colStartIndex, int outline) {
            this.dataTypes = dataTypes;
            this.colStartIndex = colStartIndex;
            this.outline = outline;
        }

        /// <summary>
        /// The first index comes from the first row added and the last from the latest one, so
        /// together they span the set only when rows are added in ascending order.
        /// </summary>
        public void AddRow(CExcelRow excelRow) {
            if (!firstRowIndex.HasValue)
                firstRowIndex = excelRow.rowIndex;
            lastRowIndex = excelRow.rowIndex;
            excelRows.Add(excelRow);
        }

        /// <summary>
        /// Value throws InvalidOperationException if no row has been added, and so does
        /// GetLastRowIndex.
        /// </summary>
        public int GetFirstRowIndex() {
            return firstRowIndex.Value;
        }

        public int GetLastRowIndex() {
            return lastRowIndex.Value;
        }

        public ExcelRowSetData GetValues(bool trim) {
            List<HyperlinkCell> hyperlinkCells = new List<HyperlinkCell>();

            // The column count comes from dataTypes, so each row's arr must hold at least
            // dataTypes.Length entries.
            object[,] values = new object[excelRows.Count, dataTypes.Length];

            for (int i = 0; i < excelRows.Count; i++) {
                CExcelRow excelRow = excelRows[i];
                for (int j = 0; j < dataTypes.Length; j++) {
                    object value = excelRow.arr[j];

                    if (value is string) {
                        string sVal = value as string;
                        // TrimEnd with an empty array removes trailing whitespace.
                        if (trim)
                            value = sVal.TrimEnd(new char[0]);

                        // Detect hyperlinks
                        string sValLower = sVal.ToLower();
                        if (sValLower.StartsWith("http://") ||
                            sValLower.StartsWith("www.") ||
                            sValLower.StartsWith("ftp://") ||
                            sValLower.StartsWith("ftp.")) {

                            // i and j are zero-based positions within this set, not worksheet row
                            // and column numbers.
                            hyperlinkCells.Add(new HyperlinkCell(i, j, sVal));
                        }
                    }
                    values[i, j] = value;
                }
            }

            ExcelRowSetData ret = new ExcelRowSetData(values, hyperlinkCells);
            return ret;
        }
	}

    // Class is used only here.
    internal class HyperlinkCell
    {
        public int rowIndex { get; private set; }

        public int colIndex { get; private set; }

        public string url { get; private set; }

        public HyperlinkCell(int rowIndex, int colIndex, string url) {
            this.rowIndex = rowIndex;
            this.colIndex = colIndex;
            this.url = url;
        }
    }

    /// <summary>
    /// Pairs the block of values with the hyperlink cells found in the same pass.
    /// </summary>
    internal class ExcelRowSetData
    {
        public object[,] values { get; private set; }

        public List<HyperlinkCell> hyperlinkCells { get; private set; }

        public ExcelRowSetData(object[,] values, List<HyperlinkCell> hyperlinkCells) {
            this.values = values;
            this.hyperlinkCells = hyperlinkCells;
        }
    }
}
