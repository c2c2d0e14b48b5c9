/*
 * An LP step that converts an Excel sheet to a CSV file, stored as a system process line. Its
 * parameters are kept as ordered string values: 0 workbook path, 1 destination path, 2 file name,
 * 3 sheet, 4 column delimiter, 5 escape type. LoadConvert reads the stored values and
 * LoadCsvParamState parses them by position, and Save writes them back in the same positions, so
 * the two must keep the same order. UpdatePaths points the relative paths at another user's
 * folders.
 */
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using System;
using System.Collections.Generic;
using eXPorter2Logic.reportExport;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataAccess;
using eXPorter2Common;


namespace eXPorter2Logic.lp
{
    public class LPLineProcessCsv : LPLineProcess
    {
        public ParamStateCsv paramState;

        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        public LPLineProcessCsv(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            int idProcess, int? systemProcId,
            ParamStateCsv paramState)
            : base(
            idLPLine, lpLineName,
            onSuccessIndex, onFailureIndex, onNoDataIndex,
            idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessCsv(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            int? systemProcId,
            ParamStateCsv paramState)
            : base(
            idLPLine, lpLineName,
            onSuccessIndex, onFailureIndex, onNoDataIndex,
            systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessCsv(ParamStateCsv paramState)
            : base(18)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Builds the step from its stored parameter values and process row. It returns null when
        /// fewer than five values are stored.
        /// </summary>
        public static LPLineProcessCsv LoadConvert(
            int idLPLine,
            string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            ds1.ProcessRow drProcess)
        {
            var ltParamsTable = CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);
            ParamStateCsv paramState = LoadCsvParamState(LPLineProcess.CreateParamArray(ltParamsTable));

            if (paramState != null)
            {
                return new LPLineProcessCsv(
                    idLPLine,
                    lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex,
                    drProcess.IDProcess, drProcess.SystemProcId,
                    paramState);
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// Parses the values by position and returns null when there are fewer than five. With
        /// exactly five values, the escape type stays AllInside. A sixth value is parsed as the
        /// escape type's integer, for example "1" becomes (ECsvEscapeType)1, and a non-numeric
        /// value makes int.Parse throw FormatException.
        /// </summary>
        public static ParamStateCsv LoadCsvParamState(string[] paramValues)
        {
            if (paramValues.Length >= 5)
            {
                string workbookRelPath = paramValues[0];
                string destRelPath = paramValues[1];
                string fileName = paramValues[2];
                string sheet = paramValues[3];
                string colDelimiter = paramValues[4];

                ECsvEscapeType csvEscapeType = ECsvEscapeType.AllInside;
                if (paramValues.Length >= 6)
                {
                    csvEscapeType = (ECsvEscapeType)int.Parse(paramValues[5]);
                }

                var ret = new ParamStateCsv(workbookRelPath, destRelPath, fileName, sheet, colDelimiter, csvEscapeType);
                return ret;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Saves the line row, then the link to idProcess, then parameter rows 0 to 5 in the order
        /// LoadCsvParamState expects.
        /// </summary>
        public override void Save(string lpName)
        {
            int idLPLine = base.SaveLPLine(lpName, ELPLineType.SystemProcess);

            using (ds1TableAdapters.LPLineParamSystemProcTableAdapter taCopySave =
                    AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcTableAdapter>())
            {
                taCopySave.InsertQuery(idLPLine, idProcess);
            }

            using (ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter taParams =
                    AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter>())
            {
                taParams.InsertQuery(idLPLine, 0, paramState.data.workbookPath);
                taParams.InsertQuery(idLPLine, 1, paramState.data.destinationPath);
                taParams.InsertQuery(idLPLine, 2, paramState.data.fileName);

                // The sheet name is stored only when the selected index falls inside sheetArray;
                // otherwise an empty string is stored. For example, with three sheets and index 3,
                // the stored sheet is empty.
                string sheet = string.Empty;
                if (paramState.data.sheetArray != null &&
                    paramState.data.selectedSheetIndex >= 0 &&
                    paramState.data.sheetArray.Length > paramState.data.selectedSheetIndex)
                {
                    sheet = paramState.data.sheetArray[paramState.data.selectedSheetIndex];
                }
                taParams.InsertQuery(idLPLine, 3, sheet);
                taParams.InsertQuery(idLPLine, 4, paramState.data.colDelimiter);
                // The escape type is stored as its integer text, which LoadCsvParamState parses
                // back with int.Parse.
                taParams.InsertQuery(idLPLine, 5, ((int)paramState.data.csvEscapeType).ToString());
            }
        }

        public override string LPLineType
        {
            get { return GetResourceText("SystemProcess"); }
        }

        public override string PrintTitle()
        {
            return string.Format("Converting Excel sheet to csv '{0}'.", paramState.data.fileName);
        }

        public override List<string> GetInputRelFilePaths()
        {
            // The workbook is the only input file this step reads.
            return new List<string>() { paramState.data.workbookPath };
        }

        /// <summary>
        /// Rewrites the workbook and destination paths for the given user. Paths that are null or
        /// blank are left as they are, and the file name is not touched.
        /// </summary>
        public override void UpdatePaths(string username)
        {
            if (paramState.data.workbookPath != null && paramState.data.workbookPath.Trim().Length > 0)
            {
                paramState.data.workbookPath = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, username);
            }
            if (paramState.data.destinationPath != null && paramState.data.destinationPath.Trim().Length > 0)
            {
                paramState.data.destinationPath = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.destinationPath, username);
            }
        }
    }
}
