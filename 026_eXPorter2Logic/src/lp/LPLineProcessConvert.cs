/*
 * Represents a process line that converts an Excel workbook, sheet, range or chart into HTML or an
 * image, and keeps its settings as a position-indexed list of string parameters. LoadConvert
 * fetches the stored values for a line, and LoadConvertParamState turns them into a
 * ParamStateConvert based on the conversion type in slot 0. Save writes the same slots back in the
 * same order after SaveLPLine has created the line record, so the slot layout must stay identical
 * in both methods: 0 type, 1 workbook, 2 destination, 3 file name, then type-specific slots from 4
 * on. Save, PrintTitle, GetInputRelFilePaths and UpdatePaths all read the paramState field, so it
 * must be non-null before they run.
 */
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using System;
using System.Collections.Generic;
using System.Web.Security;
using System.Web;
using System.Transactions;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2Worker;
using eXPorter2DataAccess;
using eXPorter2Utils;

namespace eXPorter2Logic.lp
{
    public class LPLineProcessConvert : LPLineProcess
    {
        /// <summary>
        /// Holds the conversion settings; every constructor stores the given object as is, with no
        /// null check.
        /// </summary>
        public ParamStateConvert paramState = null;

        /// <summary>
        /// Looks up a text in the LPLine global resource set; here it supplies only the line type
        /// label.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        /// <summary>
        /// Used when loading a saved line: it carries the stored line id, name and routing indexes
        /// plus the process id and system procedure id from the process row.
        /// </summary>
        public LPLineProcessConvert(int idLPLine, string lpLineName,
                                    int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
                                    int idProcess, int? systemProcId,
                                    ParamStateConvert paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Same as the loading constructor but without a process id, for callers that know only the
        /// system procedure id.
        /// </summary>
        public LPLineProcessConvert(int idLPLine, string lpLineName,
                                    int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
                                    int? systemProcId, ParamStateConvert paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Builds a line from settings alone, passing a fixed value to the base constructor.
        /// </summary>
        public LPLineProcessConvert(ParamStateConvert paramState)
            : base(12)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Returns null instead of a line when the stored values cannot form a parameter state, so
        /// callers must check the result; drProcess supplies the process id and system procedure
        /// id.
        /// </summary>
        public static LPLineProcessConvert LoadConvert(int idLPLine, string lpLineName,
                                                        int? onSuccessIndex, int? onFailureIndex,
                                                        int? onNoDataIndex, ds1.ProcessRow drProcess)
        {
            ds1.LPLineParamSystemProcParamsDataTable paramValuesTable = CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);

            // CreateParamArray, inherited from the base class, turns the table rows into the
            // string array whose positions LoadConvertParamState reads.
            ParamStateConvert paramState = LoadConvertParamState(CreateParamArray(paramValuesTable));
            if (paramState != null)
            {
                return new LPLineProcessConvert(idLPLine, lpLineName,
                                                onSuccessIndex, onFailureIndex, onNoDataIndex,
                                                drProcess.IDProcess, drProcess.SystemProcId, paramState);
            }
            return null;
        }

        public static ParamStateConvert LoadConvertParamState(string[] paramValues)
        {
            ParamStateConvert ps = null;
            // Fewer than four values yields null. Slot 0 must hold an integer, otherwise int.Parse
            // throws.
            if (paramValues.Length >= 4)
            {
                EConvertType convertType = (EConvertType)int.Parse(paramValues[0]);
                string workbookPath = paramValues[1];
                string destinationPath = paramValues[2];
                string fileName = paramValues[3];

                // A whole-workbook conversion needs only the four common slots; any extra slots
                // are ignored.
                if (convertType == EConvertType.EXCEL_TO_HTML_WORKBOOK)
                {
                    ps = new ParamStateConvert(convertType, workbookPath, destinationPath, fileName);
                }
                else
                {
                    if (convertType == EConvertType.EXCEL_TO_IMAGE_CHART)
                    {
                        int? width = null;
                        // Width is optional: a missing slot 4, or text that does not parse, such
                        // as the empty string Save writes for no width, leaves it null.
                        if (paramValues.Length >= 5)
                        {
                            int parsedWidth;
                            if (int.TryParse(paramValues[4], out parsedWidth))
                            {
                                width = parsedWidth;
                            }
                        }

                        string chartSheetName = null;
                        int? chartIndexWithinSheet = null;
                        string chartName = null;
                        // The chart slots are read only when all of slots 5 to 7 exist; a
                        // non-empty slot 6 must hold an integer or int.Parse throws.
                        if (paramValues.Length >= 8)
                        {
                            chartSheetName = paramValues[5];
                            chartIndexWithinSheet = paramValues[6].Length > 0 ? (int?)int.Parse(paramValues[6]) : (int?)null;
                            chartName = paramValues[7];
                        }
                        CChart c = null;
                        // A chart is built only when the index slot is non-empty. A non-empty
                        // sheet name wins and picks the chart by sheet plus index; otherwise a
                        // non-empty chart name picks it by name. For example "Data", "2", "" gives
                        // CChart("Data", 2), and "", "0", "Sales" gives CChart("Sales"). With both
                        // names empty c stays null.
                        if (chartSheetName != null && chartIndexWithinSheet.HasValue && chartName != null)
                        {
                            if (!String.IsNullOrEmpty(chartSheetName))
                            {
                                c = new CChart(chartSheetName, chartIndexWithinSheet.Value);
                            }
                            else if (!String.IsNullOrEmpty(chartName))
                            {
                                c = new CChart(chartName);
                            }
                        }

                        // Both the chart and the width may be null at this point.
                        ps = new ParamStateConvert(convertType, workbookPath, destinationPath, fileName, c, width);
                    }
                    else
                    {
                        // The sheet and range types both read the sheet name from slot 4.
                        string sheetName = paramValues[4];

                        if (convertType == EConvertType.EXCEL_TO_HTML_SHEET)
                        {
                            ps = new ParamStateConvert(convertType, workbookPath, destinationPath, fileName, sheetName);
                        }
                        else
                        {
                            // Range types need nine values; with fewer, ps stays null and
                            // LoadConvert returns no line. An empty bound slot becomes null, and a
                            // non-empty one must parse as an integer.
                            if (paramValues.Length >= 9)
                            {
                                int? rangeFromColumn = paramValues[5].Length > 0 ? (int?)int.Parse(paramValues[5]) : (int?)null;
                                int? rangeFromRow = paramValues[6].Length > 0 ? (int?)int.Parse(paramValues[6]) : (int?)null;
                                int? rangeToColumn = paramValues[7].Length > 0 ? (int?)int.Parse(paramValues[7]) : (int?)null;
                                int? rangeToRow = paramValues[8].Length > 0 ? (int?)int.Parse(paramValues[8]) : (int?)null;

                                ps = new ParamStateConvert(convertType, workbookPath, destinationPath, fileName,
                                                            sheetName, rangeFromColumn, rangeFromRow, rangeToColumn, rangeToRow);
                            }
                        }
                    }
                }
            }
            return ps;
        }

        public override void Save(string lpName)
        {
            // SaveLPLine writes the line record and returns its new id, which keys both inserts
            // below, so it has to run first.
            int idLPLineRes = this.SaveLPLine(lpName, ELPLineType.SystemProcess);
            using (ds1TableAdapters.LPLineParamSystemProcTableAdapter ada = AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcTableAdapter>())
            {
                // Links the new line to its process.
                ada.InsertQuery(idLPLineRes, idProcess);
            }
            using (ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter ada = AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter>())
            {
                // Each value is stored at an explicit position that LoadConvertParamState reads
                // back; the type goes in as its integer value.
                ada.InsertQuery(idLPLineRes, 0, ((int)this.paramState.data.convertType).ToString()); //convertType
                ada.InsertQuery(idLPLineRes, 1, this.paramState.data.workbookPath);
                ada.InsertQuery(idLPLineRes, 2, this.paramState.data.destinationPath);
                ada.InsertQuery(idLPLineRes, 3, this.paramState.data.fileName);
                if (this.paramState.data.convertType != EConvertType.EXCEL_TO_HTML_WORKBOOK) //workbook
                {
                    if (this.paramState.data.convertType == EConvertType.EXCEL_TO_IMAGE_CHART)
                    {
                        // A null width is stored as an empty string, which the loader's TryParse
                        // turns back into null.
                        ada.InsertQuery(idLPLineRes, 4, this.paramState.data.width.HasValue ? this.paramState.data.width.Value.ToString() : string.Empty);//width

                        // Chart slots are written only when selectedChartIndex points inside
                        // chartArray; otherwise slots 5 to 7 are left out, the loader sees fewer
                        // than eight values and restores no chart.
                        if (this.paramState.data.chartArray != null && this.paramState.data.selectedChartIndex >= 0 && this.paramState.data.chartArray.Length > this.paramState.data.selectedChartIndex)
                        {
                            CChart c = this.paramState.data.chartArray[this.paramState.data.selectedChartIndex];
                            ada.InsertQuery(idLPLineRes, 5, c.chartAsObject_sheetName != null ? c.chartAsObject_sheetName : string.Empty);
                            // The index is always written as a number, so on reload slot 6 is
                            // non-empty whenever a chart was saved.
                            ada.InsertQuery(idLPLineRes, 6, c.chartAsObject_chartIndexWithinSheet.ToString());
                            ada.InsertQuery(idLPLineRes, 7, c.chartAsSheet_chartName != null ? c.chartAsSheet_chartName : string.Empty);
                        }
                    }
                    else
                    {
                        string sheetName = string.Empty;
                        // A missing array or an out-of-range selection saves an empty sheet name.
                        if (this.paramState.data.sheetArray != null && this.paramState.data.selectedSheetIndex >= 0 && this.paramState.data.sheetArray.Length > this.paramState.data.selectedSheetIndex)
                        {
                            sheetName = this.paramState.data.sheetArray[this.paramState.data.selectedSheetIndex];
                        }
                        ada.InsertQuery(idLPLineRes, 4, sheetName);

                        // Range types also store the four bounds in slots 5 to 8, empty for null,
                        // which gives the loader the nine values it requires.
                        if (this.paramState.data.convertType != EConvertType.EXCEL_TO_HTML_SHEET) //sheet
                        {
                            //range
                            ada.InsertQuery(idLPLineRes, 5, this.paramState.data.rangeFromColumn.HasValue ? this.paramState.data.rangeFromColumn.Value.ToString() : string.Empty);
                            ada.InsertQuery(idLPLineRes, 6, this.paramState.data.rangeFromRow.HasValue ? this.paramState.data.rangeFromRow.Value.ToString() : string.Empty);
                            ada.InsertQuery(idLPLineRes, 7, this.paramState.data.rangeToColumn.HasValue ? this.paramState.data.rangeToColumn.Value.ToString() : string.Empty);
                            ada.InsertQuery(idLPLineRes, 8, this.paramState.data.rangeToRow.HasValue ? this.paramState.data.rangeToRow.Value.ToString() : string.Empty);
                        }
                    }
                }
            }
        }

        public override string LPLineType
        {
            get
            {
                // Every line of this kind reports the same resource text under the key
                // "SystemProcess".
                return LPLineProcessConvert.GetResourceText("SystemProcess");
            }
        }

        public override string PrintTitle()
        {
            // Builds a one-line description from the conversion type and the output file name; any
            // type not matched below falls to the sheet wording.
            if (this.paramState.data.convertType == EConvertType.EXCEL_TO_IMAGE_CHART)
            {
                return String.Format("Converting Excel chart to image '{0}'.", this.paramState.data.fileName);
            }
            else if (this.paramState.data.convertType == EConvertType.EXCEL_TO_HTML_WORKBOOK)
            {
                return String.Format("Converting Excel file to html '{0}'.", this.paramState.data.fileName);
            }
            else if (this.paramState.data.convertType == EConvertType.EXCEL_TO_IMAGE_RANGE)
            {
                return String.Format("Converting Excel range to html '{0}'.", this.paramState.data.fileName);
            }
            else if (this.paramState.data.convertType == EConvertType.EXCEL_TO_GIF_RANGE)
            {
                return String.Format("Converting Excel range to image '{0}'.", this.paramState.data.fileName);
            }
            else
            {
                return String.Format("Converting Excel sheet to html '{0}'.", this.paramState.data.fileName);
            }
        }

        public override List<string> GetInputRelFilePaths()
        {
            // The workbook path is returned as it stands, even when null or empty.
            return new List<string>() { this.paramState.data.workbookPath };
        }

        public override void UpdatePaths(string username)
        {
            // Only non-blank paths are rewritten through FolderUtils.GetRelFilePathAtAnotherUser
            // for the given user; blank paths and the file name are left untouched.
            if (this.paramState.data.workbookPath != null && this.paramState.data.workbookPath.Trim().Length > 0)
            {
                this.paramState.data.workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(this.paramState.data.workbookPath, username);
            }
            if (this.paramState.data.destinationPath != null && this.paramState.data.destinationPath.Trim().Length > 0)
            {
                this.paramState.data.destinationPath = FolderUtils.GetRelFilePathAtAnotherUser(this.paramState.data.destinationPath, username);
            }
        }
    }
}
