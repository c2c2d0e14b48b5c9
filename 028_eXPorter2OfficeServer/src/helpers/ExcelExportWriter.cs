/*
 * Exports a stream of table rows into an Excel workbook (.xlsx, or .xlsm when macros are allowed).
 * Subclasses do the actual spreadsheet work through the abstract members. The caller drives it in
 * order: Begin, then SchemaTable, then Cell and RowEnd for each row, then End, then GetResultList.
 * Begin resolves the destination and copy paths and creates or opens a workbook that is built in a
 * temporary file. SchemaTable positions the first row, clears or extends earlier output, writes
 * headers and sets up subtotal grouping. RowEnd buffers rows and inserts subtotal rows when group
 * values change. End flushes the rest, saves metadata and moves the temporary file into place;
 * once errorMessage is set, later stream calls skip their work.
 */
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace eXPorter2OfficeServer.helpers
{
    /// <summary>
    /// Base of the Excel writers; derived classes supply sheet size limits, the formula argument
    /// separator and every cell, worksheet and file operation.
    /// </summary>
    internal abstract class ExcelExportWriter : ExportWriter
    {
        private static readonly string dateFormatWithTime = "yyyy-MM-dd HH:mm";
        private static readonly string dateFormatWithoutTime = "yyyy-MM-dd";

        /// <summary>
        /// Read again on each access, so a change to OfficeServerConfiguration.DateFormatWithTime
        /// affects later formatting; GetDateTimeFormat returns this value.
        /// </summary>
        public static string dateFormat
        {
            get { return OfficeServerConfiguration.DateFormatWithTime ? dateFormatWithTime : dateFormatWithoutTime; }
        }

        /// <summary>
        /// Two fixed decimals, returned by GetDoubleFormat.
        /// </summary>
        public static readonly string doubleFormat = "0.00";

        protected override string GetDateTimeFormat()
        {
            return dateFormat;
        }

        protected override string GetDoubleFormat()
        {
            return doubleFormat;
        }

        protected EPExcelExportOptions excelOptions;
        /// <summary>
        /// Passed to FolderUtils when destination folders are resolved, so paths are taken relative
        /// to that user.
        /// </summary>
        protected string userToRunAt; // null if runned by user

        /// <summary>
        /// Zero-based sheet row for the next data row. Begin sets it from the one-based option,
        /// SchemaTable may move it past earlier data, AddRow advances it, and header labels go at
        /// rowIndex - 1.
        /// </summary>
        protected int rowIndex;
        protected int colStartIndex;
        /// <summary>
        /// Only its rowIndex is set here, in SchemaTable when appending after existing data.
        /// </summary>
        protected RowLocation rowStartLocation;
        protected int rowsExportedCount; // does not include subtotals

        /// <summary>
        /// Counts each subtotal row that AddSumRows produces; End adds it to rowsExportedCount to
        /// get the metadata height.
        /// </summary>
        protected int subtotalRowsExportedCount;

        /// <summary>
        /// Set once numOfRecords rows have been written; Cell and RowEnd then ignore further input.
        /// </summary>
        protected bool finished;

        protected string path;
        /// <summary>
        /// Optional second output location; stays null when no copy is requested or when it names
        /// the same file as path.
        /// </summary>
        protected string pathCopy;

        /// <summary>
        /// The workbook is built here and moved to path in End; in preview it becomes the reported
        /// result.
        /// </summary>
        protected string tmpPath;

        /// <summary>
        /// Non-null means failure: Begin and End store message plus stack trace here, and
        /// GetResultList then reports a failure.
        /// </summary>
        protected string errorMessage;
        /// <summary>
        /// String forms of the group-by values of the previous row, created from the first row in
        /// RowEnd and used by CheckForChange.
        /// </summary>
        protected string[] lastValues;

        /// <summary>
        /// Schema column indices of the group-by columns, in subtotalInfoList order; index 0 is the
        /// outermost level, because a change there closes every deeper level as well.
        /// </summary>
        protected int[] groupByArr;

        /// <summary>
        /// Columns that get a subtotal formula, with the Excel SUBTOTAL function for each.
        /// </summary>
        protected List<SubtotalCol> sumList;

        /// <summary>
        /// One array per group level with one RowLocation per subtotal column, all starting at the
        /// first data row on the current worksheet.
        /// </summary>
        protected List<RowLocation[]> sumBeginRowIndex;

        /// <summary>
        /// Reused row buffer: Cell fills it by column index and RowEnd hands it to AddRow.
        /// </summary>
        protected object[] currentRow;
        protected EDataType[] dataTypes;

        /// <summary>
        /// The constructor value is only a request; SchemaTable keeps it true only if at least one
        /// subtotal column and one group-by column matched.
        /// </summary>
        protected bool usingSubtotals;

        protected ExcelMetadataItem metadataItem; // exported
        protected ExcelMetadataItem oldMetadataItem; // from a previous export run

        /// <summary>
        /// A null options leaves excelOptions null, so the first access in Begin throws inside its
        /// try block and ends up in errorMessage.
        /// </summary>
        protected ExcelExportWriter(bool usingSubtotals, EPExportOptions options, string userToRunAt)
            : base(options)
        {
            excelOptions = options != null ? options.excelOptions : null;
            this.userToRunAt = userToRunAt;
            this.usingSubtotals = usingSubtotals;
        }

        /// <summary>
        /// Makes the destination folder relative for userToRunAt first, then lets FolderManager
        /// build the absolute file path with name and extension.
        /// </summary>
        private string GetAbsOutputFilePath(string destFolder, string fileName, string ext)
        {
            string destFolder_rel = FolderUtils.GetRelFilePathAtAnotherUser(destFolder, userToRunAt);
            return FolderManager.MakeAbsoluteFilePath(destFolder_rel, fileName, ext);
        }

        /// <summary>
        /// Runs entirely inside the FakeImpersonator scope; any exception is kept in errorMessage
        /// instead of being thrown.
        /// </summary>
        public sealed override void Begin()
        {
            using (FakeImpersonator impersonator = new FakeImpersonator())
            {
                try
                {
                    // getting paths
                    if (!excelOptions.usedInPreview)
                    {
                        string fileTypeExt = excelOptions.allowMacros ? ".xlsm" : ".xlsx";
                        path = GetAbsOutputFilePath(excelOptions.destFolder, excelOptions.workbookName, fileTypeExt);

                        if (excelOptions.fileCopy != null)
                        {
                            pathCopy = GetAbsOutputFilePath(excelOptions.fileCopy.destFolder, excelOptions.fileCopy.fileName,
                                fileTypeExt);

                            // The check ignores case, because a copy onto the same file would fail
                            // after End has moved the workbook there.
                            if (pathCopy.ToLowerInvariant() == path.ToLowerInvariant())
                            {
                                pathCopy = null;
                            }
                        }
                    }

                    // Created even in preview, where path stays null, so the branch below always
                    // builds a new workbook for previews.
                    tmpPath = TempUtils.GetTemporaryFilePath(false, excelOptions.workbookName, excelOptions.allowMacros ? ".xlsm" : ".xlsx");

                    // opening workbook
                    int rowStartIndex = excelOptions.row - 1;
                    colStartIndex = excelOptions.column - 1;
                    // Metadata for this run; width and height are filled in later by SchemaTable
                    // and End.
                    metadataItem = new ExcelMetadataItem(excelOptions.sheetName, colStartIndex, rowStartIndex, excelOptions.suppressHeaders, GetMaxRowsPerExcelSheet());
                    if (path != null && File.Exists(path))
                    {
                        // Replacing the whole file ignores the old contents and starts a fresh
                        // workbook in tmpPath; End later deletes the old file and moves this one
                        // over it.
                        if (excelOptions.replace == EExcelReplace.replaceWholeFile)
                        {
                            CreateNewExcelFileWithSingleWorksheet(tmpPath, excelOptions.sheetName);
                        }
                        else
                        {
                            // With noDataUpdating, oldMetadataItem stays null, so append and
                            // update modes then rely on what the sheet itself reports.
                            if (!excelOptions.noDataUpdating)
                            {
                                oldMetadataItem = ExcelMetadataIO.ImportFromXlsx(path, excelOptions.sheetName);
                            }

                            // The subclass opens the existing workbook; End moves tmpPath over
                            // path after CloseExcelFile, so the result has to be saved at tmpPath.
                            OpenExcelFile(path, tmpPath);

                            if (excelOptions.replace == EExcelReplace.replaceWorksheet)
                            {
                                ReplaceWorksheet();
                            }
                            else
                            {
                                string switchToSheetName = excelOptions.sheetName.ToLower();
                                // When appending, a previous run that spread over several sheets
                                // is continued on the last sheet it recorded, not on the
                                // configured one.
                                if (excelOptions.replace == EExcelReplace.appendDataFromTheLastSheetToTheLastRow &&
                                    oldMetadataItem != null && oldMetadataItem.dividedSheetNames != null)
                                {
                                    switchToSheetName = oldMetadataItem.dividedSheetNames[oldMetadataItem.dividedSheetNames.Count - 1];
                                }

                                AppendOrUpdateWorksheet(switchToSheetName);
                            }
                        }
                    }
                    else
                    {
                        CreateNewExcelFileWithSingleWorksheet(tmpPath, excelOptions.sheetName);
                    }

                    // All counters restart here, so a writer instance holds the state of one
                    // export at a time.
                    rowIndex = rowStartIndex;
                    rowsExportedCount = 0;
                    subtotalRowsExportedCount = 0;
                    finished = false;

                    // Hook for subclasses, called only after the workbook and worksheet are ready.
                    OnBegin();
                }
                catch (Exception e)
                {
                    errorMessage = e.Message + "\r\n" + e.StackTrace;
                }
            }
        }

        protected string GenNotExistingName(List<string> names)
        {
            return GenNotExistingName(names, "tmp");
        }

        /// <summary>
        /// Tries baseName-1, baseName-2 and so on until no existing name matches, ignoring case.
        /// With {"tmp-1","TMP-2"} it returns "tmp-3"; nameFound ends true only when the candidate
        /// is free.
        /// </summary>
        protected string GenNotExistingName(List<string> names, string baseName)
        {
            // generating name which does not exist in collection
            string result;
            bool nameFound;
            int tmpCount = 1;
            do
            {
                result = String.Format("{0}-{1}", baseName, tmpCount++);
                nameFound = true;
                foreach (string name in names)
                {
                    if (name.ToLower() == result.ToLower())
                    {
                        nameFound = false;
                        break;
                    }
                }
            } while (nameFound == false);

            return result;
        }

        /// <summary>
        /// Used both for the metadata and to build full-column ranges on worksheets that are filled
        /// to the end.
        /// </summary>
        protected abstract int GetMaxRowsPerExcelSheet();

        /// <summary>
        /// Builds one full-column R1C1 range per sheet, from row 1 to the sheet's last row, each
        /// followed by formulaParamDelimiter. For column index 2 every part reads
        /// 'Name'!R1C3:R{max}C3. Quotes in sheet names are doubled. An empty list gives an empty
        /// string.
        /// </summary>
        private string GenRangeForFullWorksheets(List<string> namesOfSheetsBetween, int colIndex)
        {
            if (namesOfSheetsBetween.Count > 0)
            {
                int rowCount = GetMaxRowsPerExcelSheet() - 1;
                int rowIndex = 0;

                StringBuilder rangeB = new StringBuilder();
                foreach (string sheet in namesOfSheetsBetween)
                {
                    rangeB.Append(String.Format(@"'{0}'!R{1}C{2}:R{3}C{2}{4}",
                        sheet.Replace("'", "''"), rowIndex + 1, colIndex + 1, rowCount + 1, formulaParamDelimiter));
                }

                return rangeB.ToString();
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns an R1C1 SUBTOTAL formula over one column, from the group's first row to the row
        /// just above the current zero-based row. On one sheet, begin row 4, current row 10 and
        /// column 2 give =SUBTOTAL(f,R5C3:R10C3) with a comma delimiter. If the group began on
        /// another sheet, the ranges chain that sheet's remainder, every full sheet in between and
        /// the top of the current sheet.
        /// </summary>
        protected string GenSubtotalFunction(RowLocation beginLocation, string currentSheetName, int currentRowIndex, int colIndex, EExcelSubtotalFun excelSubtotalFun)
        {
            if (beginLocation.sheetName != currentSheetName)
            {
                int rowCount = GetMaxRowsPerExcelSheet() - 1;
                int rowIndex = 0;

                List<string> namesOfSheetsBetween = GetNamesOfSheetsBetween(beginLocation.sheetName, currentSheetName);

                StringBuilder rangeB = new StringBuilder(String.Format(@"'{0}'!R{1}C{2}:R{3}C{2}{4}{5}",
                    beginLocation.sheetName.Replace("'", "''"), beginLocation.rowIndex + 1, colIndex + 1, rowCount + 1, formulaParamDelimiter,
                    GenRangeForFullWorksheets(namesOfSheetsBetween, colIndex)));

                // If the subtotal sits on row 0 of a new sheet, the current sheet has no rows to
                // add, so the trailing delimiter left by the earlier parts is removed instead.
                if (currentRowIndex > 0)
                {
                    rangeB.Append(String.Format(@"'{0}'!R{1}C{2}:R{3}C{2}",
                        currentSheetName.Replace("'", "''"), rowIndex + 1, colIndex + 1, currentRowIndex));
                }
                else
                {
                    rangeB.Remove(rangeB.Length - formulaParamDelimiter.Length, formulaParamDelimiter.Length);
                }

                string result = String.Format(@"=SUBTOTAL({0}{1}{2})",
                    (int)excelSubtotalFun, formulaParamDelimiter, rangeB.ToString());

                return result;
            }

            return String.Format(@"=SUBTOTAL({0}{1}R{2}C{3}:R{4}C{3})",
                (int)excelSubtotalFun, formulaParamDelimiter, beginLocation.rowIndex + 1, colIndex + 1, currentRowIndex);
        }

        /// <summary>
        /// Runs once before any row, after Begin. It decides where data starts, clears data from
        /// the earlier run in update mode, writes headers, and builds the subtotal and column type
        /// tables that Cell and RowEnd depend on.
        /// </summary>
        public sealed override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
            if (errorMessage == null)
            {
                if (excelOptions.replace == EExcelReplace.appendDataFromTheLastSheetToTheLastRow)
                {
                    // A used range of a single cell counts as an empty sheet, and then rowIndex
                    // keeps its start value from Begin.
                    if (!(GetFirstCol() == GetLastCol() && GetFirstRow() == GetLastRow()))
                    {
                        // not empty
                        if (oldMetadataItem != null)
                        {
                            // Continues right after the previously exported block; start 1 with
                            // height 50 gives row index 51.
                            rowIndex = oldMetadataItem.rowStartIndex + oldMetadataItem.height;
                        }
                        else
                        {
                            rowIndex = GetLastRow();
                        }
                        rowStartLocation.rowIndex = rowIndex;
                    }
                }
                else if (excelOptions.replace == EExcelReplace.updateDataAtTheSameLocation && oldMetadataItem != null)
                {
                    int rowFirst = oldMetadataItem.rowStartIndex;
                    // The old height is capped at one less than the old sheet's row limit. The
                    // header row above is cleared too when it existed and the block did not start
                    // at row 0: start 1, height 20 clears rows 0 to 20.
                    int rowCount = Math.Min(oldMetadataItem.height, oldMetadataItem.maxSheetRowCount - 1);
                    if (!oldMetadataItem.suppressHeaders)
                    {
                        if (rowFirst > 0)
                        {
                            rowFirst--;
                            rowCount++;
                        }
                    }

                    if (rowCount > 0 && oldMetadataItem.width > 0)
                    {
                        ClearRange(rowFirst, oldMetadataItem.colStartIndex,
                            rowFirst + rowCount - 1, oldMetadataItem.colStartIndex + oldMetadataItem.width - 1);

                        if (oldMetadataItem.dividedSheetNames != null)
                        {
                            RemoveDividedSheets();
                        }

                        // Resets the outline level of the cleared rows, so grouping from the old
                        // subtotals does not stay on them.
                        OutlineRows(rowFirst, rowFirst + rowCount - 1, 0);
                    }
                }

                metadataItem.width = schemaInfo.Count;

                // writing header label row
                if (!excelOptions.suppressHeaders)
                {
                    // Headers are written above rowIndex except when appending to a sheet that
                    // already has data.
                    if (excelOptions.replace != EExcelReplace.appendDataFromTheLastSheetToTheLastRow ||
                        IsWorksheetEmpty())
                    {
                        for (int i = 0; i < schemaInfo.Count; i++)
                        {
                            SetLabel(rowIndex - 1, colStartIndex + i, schemaInfo.GetColumnName(i));
                        }
                    }
                    else if (excelOptions.replace == EExcelReplace.appendDataFromTheLastSheetToTheLastRow &&
                        oldMetadataItem != null && !oldMetadataItem.suppressHeaders)
                    {
                        // With no earlier headers the old block keeps none; otherwise names are
                        // written over the old header row for the shared columns, on the original
                        // sheet when the old data spans divided sheets.
                        string switchToSheetName = null;
                        if (oldMetadataItem.dividedSheetNames != null &&
                            oldMetadataItem.dividedSheetNames.Count > 0)
                        {
                            switchToSheetName = oldMetadataItem.sheetName;
                        }

                        for (int i = 0; i < Math.Min(schemaInfo.Count, oldMetadataItem.width); i++)
                        {
                            SetLabel(oldMetadataItem.rowStartIndex - 1, oldMetadataItem.colStartIndex + i,
                                schemaInfo.GetColumnName(i), switchToSheetName);
                        }
                    }
                }

                // preparing subtotals functions
                if (usingSubtotals)
                {
                    sumList = new List<SubtotalCol>();

                    List<int> groupByList = new List<int>();
                    if (subtotalInfoList == null)
                    {
                        // SchemaTable has no try block, so this exception goes to the caller and
                        // is not stored in errorMessage.
                        throw new Exception("SubtotalInfoList is empty.");
                    }

                    foreach (SubtotalInfo subtotalInfo in subtotalInfoList)
                    {
                        if (subtotalInfo.subtotalFunction != null)
                        {
                            int? colIndex = null;
                            for (int i = 0; i < schemaInfo.Count; i++)
                            {
                                // Descriptions match column names regardless of case, the first
                                // match wins, and entries with no matching column are skipped.
                                if (subtotalInfo.description.ToLower() == schemaInfo.GetColumnName(i).ToLower())
                                {
                                    colIndex = i;
                                    break;
                                }
                            }

                            if (colIndex != null)
                            {
                                // Zero means Sum and a negative value -n chooses function n, so -9
                                // becomes (EExcelSubtotalFun)9; positive values mark group-by
                                // columns.
                                if (subtotalInfo.subtotalFunction <= 0)
                                {
                                    EExcelSubtotalFun excelSubtotalFun = subtotalInfo.subtotalFunction == 0 ?
                                        EExcelSubtotalFun.Sum : (EExcelSubtotalFun)(-subtotalInfo.subtotalFunction.Value);

                                    sumList.Add(new SubtotalCol()
                                    {
                                        colIndex = colIndex.Value,
                                        excelSubtotalFun = excelSubtotalFun
                                    });
                                }
                                else
                                {
                                    groupByList.Add(colIndex.Value);
                                }
                            }
                        }
                    }

                    groupByArr = groupByList.ToArray();

                    sumBeginRowIndex = new List<RowLocation[]>(groupByArr.Length);

                    for (int i = 0; i < groupByArr.Length; i++)
                    {
                        RowLocation[] newRow = new RowLocation[sumList.Count];
                        for (int j = 0; j < sumList.Count; j++)
                        {
                            newRow[j] = new RowLocation(rowIndex, GetWorksheetName());
                        }
                        sumBeginRowIndex.Add(newRow);
                    }

                    // Both lists must be non-empty; otherwise RowEnd and End skip subtotal
                    // handling.
                    usingSubtotals = sumList.Count > 0 && groupByArr.Length > 0;
                }

                currentRow = new object[schemaInfo.Count];
                dataTypes = new EDataType[schemaInfo.Count];

                // Maps each SQL type to one of the writer's four value kinds; types not listed
                // fall back to text.
                for (int i = 0; i < schemaInfo.Count; i++)
                {
                    SqlDbType sqlDbType = schemaInfo.GetSqlDbType(i);
                    switch (sqlDbType)
                    {
                        case SqlDbType.DateTime:
                        case SqlDbType.SmallDateTime:
                        case SqlDbType.Date:
                        case SqlDbType.Time:
                        case SqlDbType.DateTime2:
                            dataTypes[i] = EDataType.date;
                            break;
                        case SqlDbType.BigInt:
                        case SqlDbType.Bit:
                        case SqlDbType.Int:
                        case SqlDbType.UniqueIdentifier:
                        case SqlDbType.SmallInt:
                        case SqlDbType.TinyInt:
                        case SqlDbType.DateTimeOffset:
                            dataTypes[i] = EDataType.integerNum;
                            break;
                        case SqlDbType.Decimal:
                        case SqlDbType.Float:
                        case SqlDbType.Money:
                        case SqlDbType.Real:
                        case SqlDbType.SmallMoney:
                            dataTypes[i] = EDataType.doubleNum;
                            break;
                        case SqlDbType.Binary:
                        case SqlDbType.Char:
                        case SqlDbType.Image:
                        case SqlDbType.NChar:
                        case SqlDbType.NText:
                        case SqlDbType.NVarChar:
                        case SqlDbType.Text:
                        case SqlDbType.Timestamp:
                        default:
                            dataTypes[i] = EDataType.text;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// True only for strings whose first character is an ASCII letter, in either case.
        /// </summary>
        private static Regex regexLetterStart = new Regex(@"^[a-z].*", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Header labels are written in SchemaTable, so the per-cell and end-of-header calls do
        /// nothing.
        /// </summary>
        public sealed override void HeaderCell(string desc, int i)
        {
        }

        public sealed override void HeaderEnd()
        {
        }

        /// <summary>
        /// Stores one value in currentRow, or nothing once errorMessage is set or finished is true.
        /// Null and byte arrays become empty cells. Strings that start with "=" or "'", and
        /// text-column strings not starting with a letter, get an apostrophe in front, the Excel
        /// marker for literal text: "=A1" becomes "'=A1" and "123" becomes "'123". An empty text
        /// string becomes "'".
        /// </summary>
        public sealed override void Cell(object obj, int i, string columnName)
        {
            if (errorMessage == null && finished == false)
            {
                if (obj == null || obj is byte[])
                {
                    currentRow[i] = null;
                }
                else
                {
                    string objString = obj as string;
                    if (objString != null)
                    {
                        if (objString.StartsWith("="))
                        {
                            objString = "'" + objString;
                        }
                        else if (objString.StartsWith("'"))
                        {
                            objString = "'" + objString;
                        }
                        else if (dataTypes[i] == EDataType.text)
                        {
                            if (!regexLetterStart.IsMatch(objString))
                            {
                                objString = "'" + objString;
                            }
                        }

                        currentRow[i] = objString;
                    }
                    else
                    {
                        currentRow[i] = obj;
                    }
                }
            }
        }

        /// <summary>
        /// The first row seeds lastValues from itself, so no subtotal comes before it. Later rows
        /// first let CheckForChange write closing subtotals and then get buffered.
        /// </summary>
        public sealed override void RowEnd()
        {
            if (errorMessage == null && finished == false)
            {
                if (usingSubtotals)
                {
                    if (lastValues == null)
                    {
                        lastValues = new string[groupByArr.Length];

                        for (int i = 0; i < groupByArr.Length; i++)
                        {
                            object obj = currentRow[groupByArr[i]];
                            lastValues[i] = ObjectToString(obj);
                        }
                    }

                    CheckForChange(currentRow);
                }

                AddRow(currentRow);
                rowsExportedCount++;

                // A value of zero or less means no limit; with 100, the 100th row sets finished.
                if (excelOptions.numOfRecords > 0)
                {
                    if (rowsExportedCount >= excelOptions.numOfRecords)
                    {
                        finished = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the buffered rows and starts a new buffer; if nothing was buffered since the last
        /// flush, null is passed to ApplyRow.
        /// </summary>
        protected void FlushData()
        {
            ApplyRow(excelRowSet);
            excelRowSet = null;
        }

        /// <summary>
        /// Order matters: buffered rows are flushed before the final subtotals so those sit below
        /// the data. Metadata is written into the closed temporary file before it is moved.
        /// Failures are stored in errorMessage.
        /// </summary>
        public sealed override void End()
        {
            if (errorMessage == null)
            {
                try
                {
                    FlushData();

                    if (usingSubtotals)
                    {
                        // Group level 0 closes every open group, innermost first, before the grand
                        // total.
                        AddSumRows(0);
                        AddFinishSum();
                    }

                    OnEnd();

                    AutofitColumns();

                    // setting expected new metadata
                    metadataItem.height = rowsExportedCount + subtotalRowsExportedCount;

                    // When appending, the metadata describes the whole block: an old height of 50
                    // plus 30 new rows and 4 subtotal rows gives 84, keeping the old start row and
                    // header setting.
                    if (excelOptions.replace == EExcelReplace.appendDataFromTheLastSheetToTheLastRow &&
                        oldMetadataItem != null)
                    {
                        metadataItem.height += oldMetadataItem.height;
                        metadataItem.rowStartIndex = oldMetadataItem.rowStartIndex;
                        metadataItem.suppressHeaders = oldMetadataItem.suppressHeaders;
                    }

                    // Saved files turn off automatic recalculation, while previews recalculate at
                    // once.
                    if (!excelOptions.usedInPreview)
                    {
                        TurnOffAutoRecalc();
                    }
                    else
                    {
                        ForceRecalc();
                    }

                    // Sheet names must be taken before CloseExcelFile; old names come first in the
                    // merged list.
                    List<string> newSheetNames = GetDividedSheetNames();
                    metadataItem.dividedSheetNames = MergeDividedSheetNames(newSheetNames, oldMetadataItem);

                    CloseExcelFile();

                    if (!excelOptions.usedInPreview)
                    {
                        if (!excelOptions.noDataUpdating)
                        {
                            ExcelMetadataIO.ExportToXlsx(tmpPath, new ExcelMetadata(metadataItem));
                        }

                        using (FakeImpersonator impersonator = new FakeImpersonator())
                        {
                            // The destination and copy are replaced inside another
                            // FakeImpersonator scope; the copy is taken from the moved file.
                            PrepareOutputFilePath(path);
                            File.Move(tmpPath, path);

                            if (pathCopy != null)
                            {
                                PrepareOutputFilePath(pathCopy);
                                File.Copy(path, pathCopy);
                            }
                        }
                    }
                    else
                    {
                        // A preview reports the temporary file itself.
                        path = tmpPath;
                    }
                }
                catch (Exception e)
                {
                    errorMessage = e.Message + "\r\n" + e.StackTrace;
                }
            }
        }

        /// <summary>
        /// Deletes an existing file so that File.Move can succeed; otherwise creates the missing
        /// folder tree.
        /// </summary>
        private void PrepareOutputFilePath(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            else
            {
                FolderManager.CreateDirectoryTree(Path.GetDirectoryName(path));
            }
        }

        /// <summary>
        /// Joins old and new divided sheet names in that order without repeats, comparing
        /// case-sensitively: {A,B} and {B,C} give {A,B,C}. Returns null when both are empty.
        /// </summary>
        private List<string> MergeDividedSheetNames(
            List<string> newSheetNames, ExcelMetadataItem metadataItem)
        {
            List<string> result = new List<string>();

            if (metadataItem != null && metadataItem.dividedSheetNames != null)
            {
                foreach (string oldSheetName in metadataItem.dividedSheetNames)
                {
                    // agregando nombres unicamente
                    if (!result.Contains(oldSheetName))
                    {
                        result.Add(oldSheetName);
                    }
                }
            }

            if (newSheetNames != null && newSheetNames.Count > 0)
            {
                foreach (string newSheetName in newSheetNames)
                {
                    // agregando nombres unicamente
                    if (!result.Contains(newSheetName))
                    {
                        result.Add(newSheetName);
                    }
                }
            }

            return (result.Count > 0) ? result : null;
        }

        /// <summary>
        /// Row buffer that AddRow creates on demand and FlushData hands to ApplyRow and then
        /// resets.
        /// </summary>
        private CExcelRowSet excelRowSet;

        /// <summary>
        /// Called before each buffered row, so a subclass can move on to a new sheet when the
        /// current one is full.
        /// </summary>
        protected abstract void StartNextWorksheetIfNecessary();

        protected abstract bool IsWorksheetEmpty();

        /// <summary>
        /// Called by AddSum after a flush, with outline level groupByIndex + 1.
        /// </summary>
        protected abstract void AddSum(int groupByIndex, int outlineLevel);

        protected abstract void AddFinishSum();

        protected abstract void SetFormula(int rowIndex, int colIndex, string formula);

        protected abstract void SetLabel(int rowIndex, int colIndex, string label);

        /// <summary>
        /// The sheet-name variant writes on the named sheet; SchemaTable uses it to rewrite the
        /// headers of a block split over several sheets.
        /// </summary>
        protected abstract void SetLabel(int rowIndex, int colIndex, string label, string switchToSheetName);

        protected abstract void SetLabelNull(int rowIndex, int colIndex);

        protected abstract void OutlineRow(int rowIndex, int outline);

        protected abstract void OutlineRows(int firstRowIndex, int lastRowIndex, int outline);

        protected abstract void ApplyRow(CExcelRowSet excelRowSet);

        protected abstract void AutofitColumns();

        /// <summary>
        /// Called from outside; the stored message makes later Cell, RowEnd and End calls skip
        /// their work, and the result reports a failure.
        /// </summary>
        public sealed override void Error(string errorMessage)
        {
            this.errorMessage = errorMessage;
        }

        /// <summary>
        /// Success gives the relative path of the workbook, plus the copy marked with true when one
        /// exists; failure gives one entry labeled "Excel".
        /// </summary>
        public sealed override List<SingleExportResult> GetResultList()
        {
            List<SingleExportResult> seList = new List<SingleExportResult>();
            if (errorMessage == null)
            {
                string fileRelativePath = FolderManager.GetRelativePath(path);
                seList.Add(SingleExportResult_Success.CreateForRelFile(EEPResultType.excel, fileRelativePath));
                if (pathCopy != null)
                {
                    fileRelativePath = FolderManager.GetRelativePath(pathCopy);
                    seList.Add(SingleExportResult_Success.CreateForRelFile(EEPResultType.excel, fileRelativePath, true));
                }
            }
            else
            {
                seList.Add(new SingleExportResult_Failure(EEPResultType.excel, "Excel", errorMessage));
            }

            return seList;
        }

        protected abstract void TurnOffAutoRecalc();

        protected abstract void CloseExcelFile();

        /// <summary>
        /// Compares group values from the outermost level down. At the first changed level i, it
        /// closes levels i and below, then refreshes every lastValues entry, so deeper levels then
        /// match and are not closed twice. With groups (region, city), going from (N,X) to (S,Y)
        /// writes the city subtotal and then the region subtotal.
        /// </summary>
        protected void CheckForChange(object[] arr)
        {
            for (int i = 0; i < groupByArr.Length; i++)
            {
                object obj = arr[groupByArr[i]];

                if (lastValues[i] != ObjectToString(obj))
                {
                    AddSumRows(i);

                    for (int j = 0; j < groupByArr.Length; j++)
                    {
                        lastValues[j] = ObjectToString(arr[groupByArr[j]]);
                    }
                }
            }
        }

        /// <summary>
        /// Goes from the innermost level out to groupByIndex and counts each subtotal row written.
        /// </summary>
        protected void AddSumRows(int groupByIndex)
        {
            for (int i = groupByArr.Length - 1; i >= groupByIndex; i--)
            {
                subtotalRowsExportedCount++;
                AddSum(i);
            }
        }

        /// <summary>
        /// Flushes first so the subtotal row comes after the data rows still in the buffer; outline
        /// level is the group index plus one.
        /// </summary>
        protected void AddSum(int groupByIndex)
        {
            FlushData();
            AddSum(groupByIndex, groupByIndex + 1);
        }

        /// <summary>
        /// The row takes the current rowIndex, the buffer is flushed when it reaches
        /// CExcelRowSet.BufferedRowsLimit, and rowIndex then moves on by one.
        /// </summary>
        protected void AddRow(object[] arr)
        {
            StartNextWorksheetIfNecessary();

            if (excelRowSet == null)
            {
                // The third argument is groupByArr.Length + 1 when subtotals are on, otherwise 0.
                excelRowSet = new CExcelRowSet(this.dataTypes, colStartIndex,
                    this.usingSubtotals ? this.groupByArr.Length + 1 : 0);
            }

            CExcelRow excelRow = new CExcelRow(arr, this.rowIndex);

            excelRowSet.AddRow(excelRow);
            if (excelRowSet.excelRows.Count >= CExcelRowSet.BufferedRowsLimit)
            {
                FlushData();
            }

            rowIndex++;
        }

        protected abstract List<string> GetDividedSheetNames();

        protected abstract int GetFirstCol();

        protected abstract int GetFirstRow();

        protected abstract int GetLastCol();

        protected abstract int GetLastRow();

        protected abstract void RemoveDividedSheets();

        protected abstract string GetWorksheetName();

        protected abstract void CreateNewExcelFileWithSingleWorksheet(string tmpPath, string sheetName);

        protected abstract void CreateNewWorksheet(string sheetName);

        protected abstract void OpenExcelFile(string path, string tmpPath);

        protected abstract void ReplaceWorksheet();

        protected abstract void AppendOrUpdateWorksheet(string sheetName);

        protected abstract void OnBegin();

        protected abstract void OnEnd();

        protected abstract void ClearRange(int minRowIndex, int minColIndex, int maxRowIndex, int maxColIndex);

        protected abstract List<string> GetNamesOfSheetsBetween(string beginSheetName, string endSheetName);

        /// <summary>
        /// Matches runs of control characters 0x00 to 0x1F; subclasses can use it.
        /// </summary>
        protected Regex nonPrintableRegex = new Regex("[\\x00-\\x1F]+", RegexOptions.Compiled);

        protected abstract void ForceRecalc();

        /// <summary>
        /// Separator that GenSubtotalFunction puts between SUBTOTAL arguments and range parts; also
        /// used to trim the trailing one.
        /// </summary>
        protected abstract string formulaParamDelimiter { get; }
    }
}
