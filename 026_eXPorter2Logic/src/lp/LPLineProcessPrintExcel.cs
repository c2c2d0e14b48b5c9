/*
 * Represents an LP line that prints one sheet of an Excel file to a named printer, saved as three
 * ordered string parameters: file path, sheet name and printer name. LoadPrintExcel reads the
 * saved values through LoadPrintExcelParamState and returns null when they don't fit. Save and
 * PrintTitle take the sheet name from sheetArray at selectedSheetIndex rather than from a stored
 * string, so that index must be valid before either is called.
 */
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using System.Collections.Generic;
using eXPorter2Configuration;
using eXPorter2DataSources;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataSets;

namespace eXPorter2Logic.lp
{
    public class LPLineProcessPrintExcel : LPLineProcess
    {
        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        public ParamStatePrintExcel paramState;

        public LPLineProcessPrintExcel(int idProcess, int? systemProcId, ParamStatePrintExcel paramState)
            : base(idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessPrintExcel(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int idProcess, int? systemProcId,
            ParamStatePrintExcel paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessPrintExcel(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int? systemProcId,
            ParamStatePrintExcel paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// New line: the process id is the PrintExcel enum value cast to int.
        /// </summary>
        public LPLineProcessPrintExcel(ParamStatePrintExcel paramState)
            : base((int)ELPLineProcessType.PrintExcel)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Returns null unless exactly three values are stored, so callers must check for null.
        /// </summary>
        public static LPLineProcessPrintExcel LoadPrintExcel(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            ds1.ProcessRow drProcess)
        {
            var dtParams = eXPorter2DataAccess.CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);
            ParamStatePrintExcel paramState = LoadPrintExcelParamState(CreateParamArray(dtParams));
            if (paramState != null)
            {
                return new LPLineProcessPrintExcel(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, drProcess.IDProcess, drProcess.SystemProcId, paramState);
            }
            return null;
        }

        public static ParamStatePrintExcel LoadPrintExcelParamState(string[] paramValues)
        {
            // Any count other than three gives null, so no line is built.
            if (paramValues.Length == 3)
            {
                var filePath = paramValues[0];
                var sheetName = paramValues[1];
				var printerName = paramValues[2];
                var paramStatePrintExcel = new ParamStatePrintExcel(filePath, sheetName, printerName);
                return paramStatePrintExcel;
            }
            return null;
        }

        public override void Save(string lpName)
        {
            // The new line id keys the process link and the three parameter rows.
            int idLPLine = SaveLPLine(lpName, ELPLineType.System);
            using (var taAdapter = eXPorter2DataAccess.AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcTableAdapter>())
            {
                taAdapter.InsertQuery(idLPLine, idProcess);
            }
            using (var taAdapter = eXPorter2DataAccess.AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter>())
            {
                // Same slot order as the load: 0 file, 1 sheet, 2 printer.
                taAdapter.InsertQuery(idLPLine, 0, paramState.data.filePath);
                // selectedSheetIndex must lie inside sheetArray, or the indexer throws and the
                // remaining inserts are skipped; the line and process rows above are already
                // written by then.
                taAdapter.InsertQuery(idLPLine, 1, paramState.data.sheetArray[paramState.data.selectedSheetIndex]);
                taAdapter.InsertQuery(idLPLine, 2, paramState.data.printerName);
            }
        }

        public override string LPLineType
        {
            get {return GetResourceText("SystemProcess"); }
        }

        public override string PrintTitle()
        {
            // Uses the same sheet lookup as Save, with the same index range requirement.
            return string.Format("Printing Excel file '{0}', sheet name '{1}', printer name '{2}'.", paramState.data.filePath, paramState.data.sheetArray[paramState.data.selectedSheetIndex],
				paramState.data.printerName);
        }

        public override List<string> GetInputRelFilePaths()
        {
            // The workbook is the only file the step reads.
            return new List<string>() { paramState.data.filePath };
        }

        public override void UpdatePaths(string username)
        {
            // Rewrites the workbook path for another user's folder.
            paramState.data.filePath = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.filePath, username);
        }
    }
}
