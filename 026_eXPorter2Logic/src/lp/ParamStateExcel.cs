/*
 * Holds the state of an Excel step in a ParamStateExcel_data object: the workbook path, the known
 * sheet names, the selected sheet index, and whether the sheet list must be reloaded.
 */
using System;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStateExcel
    {
        public eXPorter2Common.ParamStateExcel_data data = new eXPorter2Common.ParamStateExcel_data();
        
        /// <summary>
        /// The sheet list is already known here, so no refresh is requested; the array is stored as
        /// given.
        /// </summary>
        public ParamStateExcel(string filePath, string[] sheetArray, int selectedSheetIndex)
        {
            this.data.filePath = filePath;
            this.data.sheetArray = sheetArray;
            this.data.selectedSheetIndex = selectedSheetIndex;
            this.data.needsSheetListRefreshing = false;
        }

        /// <summary>
        /// Only one sheet name is known, so it becomes a one-entry list at index 0, and
        /// needsSheetListRefreshing marks the list as needing a reload.
        /// </summary>
        public ParamStateExcel(string filePath, string sheetName)
        {
            this.data.filePath = filePath;

            this.data.sheetArray = new String[] {sheetName};
            this.data.selectedSheetIndex = 0;
            this.data.needsSheetListRefreshing = true;
        }

        /// <summary>
        /// The sheet array is copied element by element into a new array of the same length, so
        /// changing entries in the copy leaves the original untouched; a null array stays null.
        /// </summary>
        public ParamStateExcel(ParamStateExcel orgParamState)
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
        }

        public ParamStateExcel(eXPorter2Common.ParamStateExcel_data data) 
        {
            this.data = data;
        }
    }
}
