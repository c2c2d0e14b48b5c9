/*
 * Wraps a ParamStatePdf_data object with the settings for a PDF conversion: PDF type, paths, file
 * name, and optionally a sheet, cell range and width. The shorter constructors chain into the full
 * one with nulls for what they omit. The copy constructor transfers fields one by one into a
 * default data object, and the last constructor adopts a given data object. The class is marked
 * Serializable for .NET serialization.
 */
using System;
using eXPorter2Common;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStatePdf
    {
        public ParamStatePdf_data data = new ParamStatePdf_data();

        public ParamStatePdf()
        {
        }

        /// <summary>
        /// Basic form: the sheet, range and width are all null.
        /// </summary>
        public ParamStatePdf(EPdfType convertType, string workbookPath, string destinationPath, string fileName)
            : this(convertType, workbookPath, destinationPath, fileName, null, null, null, null, null, null)
        {
        }


        public ParamStatePdf(EPdfType convertType, string workbookPath, string destinationPath, string fileName, string sheetName)
            : this(convertType, workbookPath, destinationPath, fileName, sheetName, null, null, null, null, null)
        {
        }

        /// <summary>
        /// Range form: a sheet and cell range, with a null width.
        /// </summary>
        public ParamStatePdf(EPdfType convertType, string workbookPath, string destinationPath, string fileName, string sheetName, int? rangeFromColumn, int? rangeFromRow, int? rangeToColumn, int? rangeToRow)
            : this(convertType, workbookPath, destinationPath, fileName, sheetName, rangeFromColumn, rangeFromRow, rangeToColumn, rangeToRow, null)
        {
        }


        public ParamStatePdf(EPdfType convertType, string workbookPath, string destinationPath, string fileName, string sheetName, int? rangeFromColumn, int? rangeFromRow, int? rangeToColumn, int? rangeToRow, int? width)
        {
            //init the data:
            data = new ParamStatePdf_data(convertType, workbookPath, destinationPath, fileName, sheetName, rangeFromColumn, rangeFromRow, rangeToColumn, rangeToRow, width);
        }

        //clone:
        public ParamStatePdf(ParamStatePdf orgParamState)
        {
            //copy the paramstate:
            data.convertType = orgParamState.data.convertType;
            data.workbookPath = orgParamState.data.workbookPath;
            data.destinationPath = orgParamState.data.destinationPath;
            data.fileName = orgParamState.data.fileName;
            data.rangeFromColumn = orgParamState.data.rangeFromColumn;
            data.rangeFromRow = orgParamState.data.rangeFromRow;
            data.rangeToColumn = orgParamState.data.rangeToColumn;
            data.rangeToRow = orgParamState.data.rangeToRow;
            data.width = orgParamState.data.width;
            // Sheet list state is carried over along with the range and width values.
            data.sheetArray = orgParamState.data.sheetArray;
            data.selectedSheetIndex = orgParamState.data.selectedSheetIndex;
            data.needsSheetListRefreshing = orgParamState.data.needsSheetListRefreshing;
        }

        public ParamStatePdf(ParamStatePdf_data data)
        {
            // Uses the given data object in place of the one from the field initializer.
            this.data = data;
        }
    }
}
