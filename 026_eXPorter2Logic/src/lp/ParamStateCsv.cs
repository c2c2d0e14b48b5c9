/*
 * Wraps a ParamStateCsv_data object with the settings for a CSV export of a sheet: paths, file
 * name, sheet, column delimiter and escape type. Constructors build it from values, transfer
 * fields from another instance, or adopt an existing data object.
 */
using System;
using eXPorter2Common;

namespace eXPorter2Logic.lp
{

    [Serializable]
    public class ParamStateCsv
    {
        public ParamStateCsv_data data = new ParamStateCsv_data();

        public ParamStateCsv()
        {
        }

        public ParamStateCsv(string workbookPath, string destinationPath, string fileName, string sheetName, string colDelimiter, ECsvEscapeType csvEscapeType)
        {
            data = new ParamStateCsv_data(workbookPath, destinationPath, fileName, sheetName, colDelimiter, csvEscapeType);
        }

        //clone:
        public ParamStateCsv(ParamStateCsv orgParamState)
        {
            //copy the paramstate:
            data.workbookPath = orgParamState.data.workbookPath;
            data.destinationPath = orgParamState.data.destinationPath;
            data.fileName = orgParamState.data.fileName;
            data.colDelimiter = orgParamState.data.colDelimiter;
            data.csvEscapeType = orgParamState.data.csvEscapeType;
            
            // The sheet list, selected sheet index and refresh flag travel along with the paths
            // and delimiter settings.
            data.sheetArray = orgParamState.data.sheetArray;
            data.selectedSheetIndex = orgParamState.data.selectedSheetIndex;
            data.needsSheetListRefreshing = orgParamState.data.needsSheetListRefreshing;
        }

        public ParamStateCsv(ParamStateCsv_data data)
        {
            this.data = data;
        }
        
    }
}
