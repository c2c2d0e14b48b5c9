/*
 * Holds where one exported sheet's data sits and its size. It converts these to and from a compact
 * text form and derives the name of a parameter from the sheet name. EncodeValues and DecodeValues
 * are inverses for the six numeric fields plus any divided sheet names. The sheet name itself is
 * not part of the encoded text and must be supplied again when decoding.
 */
using System;
using System.Collections.Generic;

namespace eXPorter2OfficeServer.helpers
{
    class ExcelMetadataItem
    {
        public string sheetName;
        public int colStartIndex;
        public int rowStartIndex;
        public bool suppressHeaders;
        /// <summary>
        /// Width and height start at 0 in the constructor. They are set afterwards, either by the
        /// owner or by DecodeValues.
        /// </summary>
        public int width;
        public int height;
        public int maxSheetRowCount;

        public List<string> dividedSheetNames;

        public ExcelMetadataItem(string sheetName, int colStartIndex, int rowStartIndex, bool suppressHeaders, int maxSheetRowCount)
        {
            this.sheetName = sheetName;
            this.colStartIndex = colStartIndex;
            this.rowStartIndex = rowStartIndex;
            this.suppressHeaders = suppressHeaders;
            this.width = 0;
            this.height = 0;
            this.maxSheetRowCount = maxSheetRowCount;
        }

        /// <summary>
        /// Joins the six fields with '_' and then appends "?" plus each divided sheet name. For
        /// example, column 1, row 2, width 3, height 4, headers suppressed and a limit of 1000,
        /// with divided sheets A and B, gives "1_2_3_4_1_1000?A?B".
        /// </summary>
        public string EncodeValues()
        {
            string encSheetNames = String.Format("{0}_{1}_{2}_{3}_{4}_{5}",
                this.colStartIndex,
                this.rowStartIndex,
                this.width,
                this.height,
                this.suppressHeaders ? 1 : 0,
                this.maxSheetRowCount);

            if (this.dividedSheetNames != null)
            {
                foreach (string dividedSheetName in this.dividedSheetNames)
                {
                    encSheetNames += "?";
                    encSheetNames += dividedSheetName;
                }
            }

            return encSheetNames;
        }

        /// <summary>
        /// Reverses EncodeValues. It returns null, instead of throwing, when the text is null, does
        /// not have exactly six '_' parts before the first '?', or holds a non-numeric value. Any
        /// suppressHeaders value other than "1" reads as false.
        /// </summary>
        public static ExcelMetadataItem DecodeValues(string sheetName, string values)
        {
            try
            {
                string[] valueParts = values.Split('?');
                string[] miscVals = valueParts[0].Split('_');
                if (miscVals.Length == 6)
                {
                    int colStartIndex = Int32.Parse(miscVals[0]);
                    int rowStartIndex = Int32.Parse(miscVals[1]);
                    int width = Int32.Parse(miscVals[2]);
                    int height = Int32.Parse(miscVals[3]);
                    bool suppressHeaders = miscVals[4] == "1";
                    int maxSheetRowCount = Int32.Parse(miscVals[5]);
                    ExcelMetadataItem item = new ExcelMetadataItem(sheetName, colStartIndex, rowStartIndex, suppressHeaders, maxSheetRowCount);
                    item.width = width;
                    item.height = height;
                    // dividedSheetNames stays null when no '?' follows the numbers, the same as an
                    // item that was encoded with no divided sheets.
                    if (valueParts.Length > 1)
                    {
                        List<string> dividedSheetNames = new List<string>(valueParts.Length - 1);
                        for (int i = 1; i < valueParts.Length; ++i)
                        {
                            dividedSheetNames.Add(valueParts[i]);
                        }
                        item.dividedSheetNames = dividedSheetNames;
                    }

                    return item;
                }
            }
            catch
            {
            }

            return null;
        }

        private static readonly string paramNameStart = "eXPorterParam";
    
        public string GenParamName()
        {
            return GenParamName(this.sheetName);
        }

        /// <summary>
        /// Prefixes the sheet name, so the sheet "Sales" gives "eXPorterParam_Sales".
        /// </summary>
        public static string GenParamName(string sheetName)
        {
            return String.Format("{0}_{1}", paramNameStart, sheetName);
        }
    }
}
