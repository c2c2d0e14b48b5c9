/*
 * Wraps a ParamStateConvert_data object holding the settings for one conversion: type, workbook
 * and destination paths, file name, and optionally a sheet, chart, cell range and width. The
 * shorter constructors chain into the full one and pass null for what they omit, so a single
 * constructor builds the data. The copy constructor fills the default-created data object field by
 * field from another instance, and the last constructor adopts an existing data object. The class
 * is marked Serializable, so .NET serialization accepts it.
 */
using System;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStateConvert
    {
        public ParamStateConvert_data data = new ParamStateConvert_data();

        public ParamStateConvert()
        {
        }

        public ParamStateConvert(EConvertType convertType, string workbookPath, string destinationPath, string fileName)
            : this(convertType, workbookPath, destinationPath, fileName, null, null, null, null, null, null, null)
        {
        }


        public ParamStateConvert(EConvertType convertType, string workbookPath, string destinationPath, string fileName, string sheetName)
            : this(convertType, workbookPath, destinationPath, fileName, sheetName, null, null, null, null, null, null)
        {
        }



        /// <summary>
        /// Chart form: the sheet and range are null, and the width is passed on.
        /// </summary>
        public ParamStateConvert(EConvertType convertType, string workbookPath, string destinationPath, string fileName, CChart chart, int? width)
            : this(convertType, workbookPath, destinationPath, fileName, null, chart, null, null, null, null, width)
        {
        }

        /// <summary>
        /// Range form: a sheet with a cell range, no chart and no width.
        /// </summary>
        public ParamStateConvert(EConvertType convertType, string workbookPath, string destinationPath, string fileName, string sheetName, int? rangeFromColumn, int? rangeFromRow, int? rangeToColumn, int? rangeToRow)
            : this(convertType, workbookPath, destinationPath, fileName, sheetName, null, rangeFromColumn, rangeFromRow, rangeToColumn, rangeToRow, null)
        {
        }

        public ParamStateConvert(EConvertType convertType, string workbookPath, string destinationPath, string fileName, string sheetName, CChart chart, int? rangeFromColumn, int? rangeFromRow, int? rangeToColumn, int? rangeToRow, int? width)
        {
            //init the data:
            data = new ParamStateConvert_data(convertType, workbookPath, destinationPath, fileName, sheetName, chart, rangeFromColumn, rangeFromRow, rangeToColumn, rangeToRow, width);
        }

        //clone:
        public ParamStateConvert(ParamStateConvert orgParamState)
        {
            //copy the paramstate:
            data.convertType = orgParamState.data.convertType;
            // The new instance starts from the data created by the field initializer, and these
            // assignments fill it from the source.
            data.workbookPath = orgParamState.data.workbookPath;
            data.destinationPath = orgParamState.data.destinationPath;
            data.fileName = orgParamState.data.fileName;
            data.rangeFromColumn = orgParamState.data.rangeFromColumn;
            data.rangeFromRow = orgParamState.data.rangeFromRow;
            data.rangeToColumn = orgParamState.data.rangeToColumn;
            data.rangeToRow = orgParamState.data.rangeToRow;
            data.width = orgParamState.data.width;

            // The sheet and chart lists, their selected indices and their refresh flags are
            // carried over together with the paths and range.
            data.sheetArray = orgParamState.data.sheetArray;
            data.selectedSheetIndex = orgParamState.data.selectedSheetIndex;
            data.needsSheetListRefreshing = orgParamState.data.needsSheetListRefreshing;

            data.chartArray = orgParamState.data.chartArray;
            data.selectedChartIndex = orgParamState.data.selectedChartIndex;
            data.needsChartListRefreshing = orgParamState.data.needsChartListRefreshing;
        }

        public ParamStateConvert(ParamStateConvert_data data)
        {
            // Uses the given data object in place of the one from the field initializer.
            this.data = data;
        }
    }
}
