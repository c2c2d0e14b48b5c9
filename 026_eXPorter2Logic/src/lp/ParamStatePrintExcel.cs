/*
 * Holds the state of an Excel print step in a ParamStatePrintExcel_data object: the workbook path,
 * the known sheet names, the selected sheet index, the sheet-list refresh flag and the printer
 * name. It mirrors ParamStateExcel, with the printer name added.
 */
using System;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStatePrintExcel
    {
        public eXPorter2Common.ParamStatePrintExcel_data data = new eXPorter2Common.ParamStatePrintExcel_data();

        /// <summary>
        /// The sheet list is already known here, so no refresh is requested; the array is stored as
        /// given.
        /// </summary>
        public ParamStatePrintExcel(string filePath, string[] sheetArray, int selectedSheetIndex, string printerName)
        {
            this.data.filePath = filePath;
            this.data.sheetArray = sheetArray;
            this.data.selectedSheetIndex = selectedSheetIndex;
            this.data.needsSheetListRefreshing = false;
            this.data.printerName = printerName;
        }

        /// <summary>
        /// With only one sheet name known, that name becomes entry 0 of a one-element list and the
        /// refresh flag is set.
        /// </summary>
        public ParamStatePrintExcel(string filePath, string sheetName, string printerName)
        {
            this.data.filePath = filePath;
            this.data.sheetArray = new String[] { sheetName };
            this.data.selectedSheetIndex = 0;
            this.data.needsSheetListRefreshing = true;
            this.data.printerName = printerName;
        }

        /// <summary>
        /// Creates a new sheet array with the same entries, so edits to the copy's entries do not
        /// reach the original; a null array stays null. The other fields, including the printer
        /// name, are copied as they are.
        /// </summary>
        public ParamStatePrintExcel(ParamStatePrintExcel orgParamState)
        {
            this.data.filePath = orgParamState.data.filePath;

            if (orgParamState.data.sheetArray != null)
            {
                this.data.sheetArray = new string[orgParamState.data.sheetArray.Length];
                for (int i = 0; i < orgParamState.data.sheetArray.Length; i++)
                {
                    this.data.sheetArray[i] = orgParamState.data.sheetArray[i];
                }
            }
            else
            {
                this.data.sheetArray = null;
            }
            this.data.selectedSheetIndex = orgParamState.data.selectedSheetIndex;

            this.data.needsSheetListRefreshing = orgParamState.data.needsSheetListRefreshing;
            this.data.printerName = orgParamState.data.printerName;
        }

        public ParamStatePrintExcel(eXPorter2Common.ParamStatePrintExcel_data data) 
        {
            this.data = data;
        }

    }
}
