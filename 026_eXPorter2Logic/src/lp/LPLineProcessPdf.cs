/*
 * Represents a process line that converts an Excel workbook, sheet or range to PDF, keeping its
 * settings as a position-indexed list of string parameters. LoadConvert fetches the line's stored
 * values, and LoadPdfParamState turns them into a ParamStatePdf based on the type in slot 0. Save
 * writes the slots back in the same order after SaveLPLine has created the line record: slots 0 to
 * 3 hold type, workbook, destination and file name, sheet types add slot 4, and range types use
 * slots 4 to 8. Save, PrintTitle, GetInputRelFilePaths and UpdatePaths all read the paramState
 * field, so it must be set before they run.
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
    public class LPLineProcessPdf : LPLineProcess
    {
        /// <summary>
        /// Holds the PDF settings; the constructors store it without a null check.
        /// </summary>
        public ParamStatePdf paramState = null;

        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        /// <summary>
        /// Used when loading a saved line, carrying the stored line data plus the process id and
        /// system procedure id.
        /// </summary>
        public LPLineProcessPdf(int idLPLine, string lpLineName,
                                int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
                                int idProcess, int? systemProcId,
                                ParamStatePdf paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Same as the loading constructor but without a process id.
        /// </summary>
        public LPLineProcessPdf(int idLPLine, string lpLineName,
                                int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
                                int? systemProcId, ParamStatePdf paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Builds a line from settings alone, passing a fixed value to the base constructor.
        /// </summary>
        public LPLineProcessPdf(ParamStatePdf paramState)
            : base(14)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Returns null when the stored values cannot form a parameter state, so callers must check
        /// the result.
        /// </summary>
        public static LPLineProcessPdf LoadConvert(int idLPLine, string lpLineName,
                                                    int? onSuccessIndex, int? onFailureIndex,
                                                    int? onNoDataIndex, ds1.ProcessRow drProcess)
        {
            ds1.LPLineParamSystemProcParamsDataTable paramValuesTable = CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);

            // CreateParamArray turns the table rows into the ordered string array that
            // LoadPdfParamState indexes by position.
            ParamStatePdf paramState = LoadPdfParamState(CreateParamArray(paramValuesTable));
            if (paramState != null)
            {
                return new LPLineProcessPdf(idLPLine, lpLineName,
                                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                                            drProcess.IDProcess, drProcess.SystemProcId, paramState);
            }
            return null;
        }

        public static ParamStatePdf LoadPdfParamState(string[] paramValues)
        {
            ParamStatePdf ps = null;
            // Fewer than four values yields null; slot 0 must parse as an integer or int.Parse
            // throws.
            if (paramValues.Length >= 4)
            {
                EPdfType convertType = (EPdfType)int.Parse(paramValues[0]);
                string workbookPath = paramValues[1];
                string destinationPath = paramValues[2];
                string fileName = paramValues[3];

                // A whole-workbook PDF needs only the four common slots.
                if (convertType == EPdfType.EXCEL_TO_PDF_WORKBOOK)
                {
                    ps = new ParamStatePdf(convertType, workbookPath, destinationPath, fileName);
                }
                else
                {
                    // Sheet and range types both take the sheet name from slot 4.
                    string sheetName = paramValues[4];

                    if (convertType == EPdfType.EXCEL_TO_PDF_SHEET)
                    {
                        ps = new ParamStatePdf(convertType, workbookPath, destinationPath, fileName, sheetName);
                    }
                    else
                    {
                        // Range types need nine values; with fewer, ps stays null and no line is
                        // loaded. Empty bound slots become null, non-empty ones must parse as
                        // integers.
                        if (paramValues.Length >= 9)
                        {
                            int? rangeFromColumn = paramValues[5].Length > 0 ? (int?)int.Parse(paramValues[5]) : (int?)null;
                            int? rangeFromRow = paramValues[6].Length > 0 ? (int?)int.Parse(paramValues[6]) : (int?)null;
                            int? rangeToColumn = paramValues[7].Length > 0 ? (int?)int.Parse(paramValues[7]) : (int?)null;
                            int? rangeToRow = paramValues[8].Length > 0 ? (int?)int.Parse(paramValues[8]) : (int?)null;

                            ps = new ParamStatePdf(convertType, workbookPath, destinationPath, fileName,
                                                        sheetName, rangeFromColumn, rangeFromRow, rangeToColumn, rangeToRow);
                        }
                    }
                }
            }
            return ps;
        }

        public override void Save(string lpName)
        {
            // The line record is created first because its returned id keys every insert that
            // follows.
            int idLPLineRes = this.SaveLPLine(lpName, ELPLineType.SystemProcess);
            using (ds1TableAdapters.LPLineParamSystemProcTableAdapter ada = AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcTableAdapter>())
            {
                ada.InsertQuery(idLPLineRes, idProcess);
            }
            using (ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter ada = AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter>())
            {
                // Positions here must match the indexes LoadPdfParamState reads; the type is
                // stored as its integer value.
                ada.InsertQuery(idLPLineRes, 0, ((int)this.paramState.data.convertType).ToString()); //convertType
                ada.InsertQuery(idLPLineRes, 1, this.paramState.data.workbookPath);
                ada.InsertQuery(idLPLineRes, 2, this.paramState.data.destinationPath);
                ada.InsertQuery(idLPLineRes, 3, this.paramState.data.fileName);
                // Only sheet and range types store anything beyond the four common slots.
                if (this.paramState.data.convertType != EPdfType.EXCEL_TO_PDF_WORKBOOK) //workbook
                {
                    string sheetName = string.Empty;
                    // A missing array or an out-of-range selection stores an empty sheet name,
                    // which the loader reads back as an empty string.
                    if (this.paramState.data.sheetArray != null && this.paramState.data.selectedSheetIndex >= 0 && this.paramState.data.sheetArray.Length > this.paramState.data.selectedSheetIndex)
                    {
                        sheetName = this.paramState.data.sheetArray[this.paramState.data.selectedSheetIndex];
                    }
                    ada.InsertQuery(idLPLineRes, 4, sheetName);

                    // Range types add the four bounds in slots 5 to 8, empty for null, giving the
                    // loader its required nine values.
                    if (this.paramState.data.convertType != EPdfType.EXCEL_TO_PDF_SHEET) //sheet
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

        public override string LPLineType
        {
            get
            {
                // Returns the shared "SystemProcess" resource text.
                return LPLineProcessPdf.GetResourceText("SystemProcess");
            }
        }

        public override string PrintTitle()
        {
            // Describes the job by type and output file name; any type other than workbook or
            // range gets the sheet wording.
            if (this.paramState.data.convertType == EPdfType.EXCEL_TO_PDF_WORKBOOK)
            {
                return String.Format("Converting Excel file to pdf '{0}'.", this.paramState.data.fileName);
            }
            else if (this.paramState.data.convertType == EPdfType.EXCEL_TO_PDF_RANGE)
            {
                return String.Format("Converting Excel range to pdf '{0}'.", this.paramState.data.fileName);
            }
            else
            {
                return String.Format("Converting Excel sheet to pdf '{0}'.", this.paramState.data.fileName);
            }
        }

        public override List<string> GetInputRelFilePaths()
        {
            // Returns the workbook path as stored, even when null or empty.
            return new List<string>() { this.paramState.data.workbookPath };
        }

        public override void UpdatePaths(string username)
        {
            // Only non-blank paths are rewritten for the given user; the file name is not changed.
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
