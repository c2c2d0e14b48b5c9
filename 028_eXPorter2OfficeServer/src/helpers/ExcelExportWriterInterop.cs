/*
 * Writes tabular export data into an Excel workbook through COM interop, as the Interop-based
 * implementation of the abstract hooks that ExcelExportWriter calls. The constructor starts an
 * Excel instance. CreateNewExcelFileWithSingleWorksheet or OpenExcelFile then sets up the
 * workbook, its Sheets collection and manual calculation. ApplyRow writes whole row blocks,
 * subtotal rows are written cell by cell, and number formats and outline levels are deferred in
 * applyFormattingInfo until FlushFormatting runs. When rowIndex reaches the sheet row limit,
 * StartNextWorksheetIfNecessary moves on to a new sheet and appends its name to
 * workSheetsNamesUsed, which later drives autofit, recalculation, divided-sheet names and
 * cross-sheet ranges. CloseExcelFile restores calculation and saves, and Dispose releases the COM
 * references and quits Excel.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using eXPorter2Utils;
using eXPorter2Common;
using System.Reflection;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;

namespace eXPorter2OfficeServer.helpers
{
    internal class ExcelExportWriterInterop : ExcelExportWriter, IDisposable
    {
        /// <summary>
        /// Filled by ExcelOpener.OpenExcel in the constructor; its oExcel application supplies the
        /// Workbooks collection and the calculation mode, and it is quit in ReleaseComObjects.
        /// </summary>
        private ExcelInstanceInfo excelInstanceInfo;
        private Workbook excelFile;
        /// <summary>
        /// oBooks and oSheets stay referenced for the writer's lifetime; objSheet and ws are shared
        /// scratch fields reused by the sheet-scanning loops, so ReleaseComObjects can release
        /// whatever a loop left referenced.
        /// </summary>
        Workbooks oBooks;
        Sheets oSheets;
        /// <summary>
        /// The worksheet all unqualified writes go to; it changes when a new sheet is started or an
        /// existing one is chosen.
        /// </summary>
        Worksheet workSheet;
        object objSheet;
        private Worksheet ws;
        /// <summary>
        /// Non-null means rows from startRowIndex up to rowIndex - 1 still lack number formats and
        /// outline levels; ApplyRow creates it on the first pending row set and FlushFormatting
        /// applies and clears it.
        /// </summary>
        private ApplyFormattingInfo applyFormattingInfo;
        /// <summary>
        /// Sheet names in write order: OnBegin adds the main sheet first and each overflow sheet is
        /// appended. GetNamesOfSheetsBetween and GetDividedSheetNames rely on this order.
        /// </summary>
        private List<string> workSheetsNamesUsed = new List<string>();
        /// <summary>
        /// Calculation mode Excel had before the workbook was opened or created; it stays null
        /// until then, and CloseExcelFile restores it only when it has a value.
        /// </summary>
        private XlCalculation? orgCalculation = null;
        private bool isExcel2007OrNewer;
        private MessageFilter messageFilter;
        private ExcelCultureInfoUtils excelCultureInfoUtils;

        /// <summary>
        /// Excel is started here rather than on first use, so every constructed writer owns an
        /// Excel instance that Dispose must release.
        /// </summary>
        public ExcelExportWriterInterop(string reason, bool usingSubtotals, EPExportOptions options, string userToRunAt)
            : base(usingSubtotals, options, userToRunAt)
        {
            int version;
            this.excelInstanceInfo = ExcelOpener.OpenExcel(reason, false, out version, out messageFilter, out excelCultureInfoUtils, true, true);
            // A version of 12 or more selects the larger row limit in GetMaxRowsPerExcelSheet.
            isExcel2007OrNewer = version >= 12;
        }

        /// <summary>
        /// Row limit of one sheet; rowIndex is zero-based, so rowIndex equal to this value means
        /// the next row would fall past the sheet's last row.
        /// </summary>
        protected override int GetMaxRowsPerExcelSheet()
        {
            if (isExcel2007OrNewer)
            {
                return 1048576;
            }
            else
            {
                return 65536;
            }
        }

        /// <summary>
        /// Writes the grand total row: it blanks every column of the current row, then puts one
        /// subtotal formula per sum column covering the range from rowStartLocation, the first data
        /// row on the first sheet, up to this row, and finally writes the bold "Grand Total" label.
        /// </summary>
        protected override void AddFinishSum()
        {
            // Runs before anything is written so the total row lands on a sheet with room; after a
            // switch rowIndex is 0 on the new sheet.
            StartNextWorksheetIfNecessary();

            for (int i = 0; i < this.currentRow.Length; i++)
                SetLabelNull(this.rowIndex, i + colStartIndex);

            for (int i = 0; i < this.sumList.Count; i++)
            {
                int iSum = sumList[i].colIndex;
                var fun = sumList[i].excelSubtotalFun;
                // Column indices in sumList are relative to the data, so colStartIndex is added to
                // reach the sheet column that SetFormula expects.
                var sum = GenSubtotalFunction(rowStartLocation, this.workSheet.Name, this.rowIndex, iSum + this.colStartIndex, fun);
                SetFormula(this.rowIndex, iSum + this.colStartIndex, sum);
            }
            Range myCells = this.workSheet.Cells;
            // Cells is 1-based while rowIndex and the column indices are 0-based, hence both + 1;
            // the label goes in the column of the first group-by field.
            Range myCA = (Range)myCells[this.rowIndex + 1, groupByArr[0] + this.colStartIndex + 1];

            if (excelOptions.clearFormatting)
                myCA.ClearFormats();
            SetNumberFormat(myCA, EDataType.text);

            Font myFont = myCA.Font;
            myFont.Bold = true;
            myCA.Value = "Grand Total";

            // Each COM wrapper obtained above (Cells, the cell, its Font) is released explicitly,
            // innermost first, rather than left to the garbage collector.
            Marshal.ReleaseComObject(myFont);
            myFont = null;
            Marshal.ReleaseComObject(myCA);
            myCA = null;
            Marshal.ReleaseComObject(myCells);
            myCells = null;

            // Outline level 0 becomes Excel level 1, the top level, so the grand total is not
            // grouped under any subtotal.
            OutlineRow(rowIndex, 0);
            rowIndex++;
            subtotalRowsExportedCount++;
        }

        /// <summary>
        /// Writes the subtotal row that closes a group at level groupByIndex, labelled with the
        /// group's last value followed by " Total".
        /// </summary>
        protected override void AddSum(int groupByIndex, int outlineLevel)
        {
            // Pending formats and outlines are flushed first because FlushFormatting covers rows
            // up to rowIndex - 1; flushed later, it would include this subtotal row and overwrite
            // its outline level.
            FlushFormatting();

            StartNextWorksheetIfNecessary();

            // Without lastValues the label becomes " Total" with an empty group value.
            var lastValue = lastValues != null ? lastValues[groupByIndex] : string.Empty;
            int groupByIdx = groupByArr[groupByIndex];
            // Per sum column, the location where the current group at this level began; it can
            // name another sheet when a group spans a sheet switch.
            var lastSumBegInx = sumBeginRowIndex[groupByIndex];
            for (int i = 0; i < this.currentRow.Length; i++)
                SetLabelNull(this.rowIndex, i + colStartIndex);

            for (int i = 0; i < this.sumList.Count; i++)
            {
                int iSum = sumList[i].colIndex;
                var fun = sumList[i].excelSubtotalFun;
                var sum = GenSubtotalFunction(lastSumBegInx[i], this.workSheet.Name, this.rowIndex, iSum + this.colStartIndex, fun);
                SetFormula(this.rowIndex, iSum + this.colStartIndex, sum);

                // The next group at this level starts on the row below this subtotal, recorded
                // with the current sheet name so later ranges can cross into following sheets.
                sumBeginRowIndex[groupByIndex][i] = new RowLocation(rowIndex + 1, this.workSheet.Name);
            }

            Range myCells = this.workSheet.Cells;
            Range myCA = (Range)myCells[this.rowIndex + 1, groupByIdx + this.colStartIndex + 1];
            if (excelOptions.clearFormatting)
                myCA.ClearFormats();
            SetNumberFormat(myCA, EDataType.text);

            Font myFont = myCA.Font;
            myFont.Bold = true;
            myCA.Value = string.Format("{0} Total", lastValue);

            Marshal.ReleaseComObject(myFont);
            myFont = null;
            Marshal.ReleaseComObject(myCA);
            myCA = null;
            Marshal.ReleaseComObject(myCells);
            myCells = null;

            // Only rows below the sheet's last row are outlined. With a limit of 1048576, rowIndex
            // 1048575 is skipped, the same limit FlushFormatting keeps.
            if (rowIndex + 1 < GetMaxRowsPerExcelSheet())
            {
                OutlineRow(rowIndex, outlineLevel);
            }
            rowIndex++;
        }

        /// <summary>
        /// Returns the names strictly between the two names, in workSheetsNamesUsed order. For used
        /// names A, B, C, D with begin A and end D, it returns B and C. It returns an empty list
        /// when begin is missing or end comes before it; when begin equals end, everything after
        /// begin is returned.
        /// </summary>
        protected override List<string> GetNamesOfSheetsBetween(string beginSheetName, string endSheetName)
        {
            var sheets = new List<string>();

            var isAfterBeginSheetName = false;
            foreach (var name in workSheetsNamesUsed)
            {
                if (name == beginSheetName)
                {
                    isAfterBeginSheetName = true;
                    continue;
                }
                else if (name == endSheetName)
                {
                    break;
                }
                else if (isAfterBeginSheetName)
                {
                    sheets.Add(name);
                }
            }
            return sheets;
        }

        /// <summary>
        /// Looks for a worksheet whose name matches case-insensitively. On a match the loop breaks
        /// before releasing, so the found sheet stays referenced through workSheet, ws and
        /// objSheet. Otherwise a new sheet named excelOptions.sheetName is added after the last
        /// worksheet.
        /// </summary>
        protected override void AppendOrUpdateWorksheet(string sheetName)
        {
            Worksheet existingWs = null;
            for (int i = 0; i < oSheets.Count; i++)
            {
                objSheet = oSheets.get_Item(i + 1);
                ws = objSheet as Worksheet;
                if (ws != null)
                {
                    if (ws.Name.ToLower() == sheetName.ToLower())
                    {
                        existingWs = ws;
                        break;

                    }
                    Marshal.ReleaseComObject(ws);
                    ws = null;
                }
                Marshal.ReleaseComObject(objSheet);
                objSheet = null;
            }
            if (existingWs != null)
            {
                workSheet = existingWs;
            }
            else
            {
                CreateNewWorksheet(excelOptions.sheetName);
            }
        }

        /// <summary>
        /// Autofits the columns of the used range on every sheet this writer wrote to; each sheet
        /// is looked up by name and released afterwards.
        /// </summary>
        protected override void AutofitColumns()
        {
            foreach (var name in workSheetsNamesUsed)
            {
                Worksheet ws = GetWorksheetByName(name);
                var usedRange = ws.UsedRange;
                var range = usedRange.EntireColumn;
                range.AutoFit();
                Marshal.ReleaseComObject(range);
                range = null;
                Marshal.ReleaseComObject(usedRange);
                usedRange = null;
                Marshal.ReleaseComObject(ws);
                ws = null;
            }
        }

        protected override void CloseExcelFile()
        {
            // Calculation is restored before SaveAs, so the saved workbook carries the mode Excel
            // had before the export.
            if (orgCalculation.HasValue)
                excelInstanceInfo.oExcel.Calculation = orgCalculation.Value;

            // allowMacros selects the macro-enabled Open XML format; otherwise the plain Open XML
            // workbook format is used. Either way the file is written to tmpPath with exclusive
            // access.
            if (excelOptions.allowMacros)
            {
                excelFile.SaveAs(tmpPath,
                      XlFileFormat.xlOpenXMLWorkbookMacroEnabled, Type.Missing, Type.Missing,
                      Type.Missing, Type.Missing,
                      XlSaveAsAccessMode.xlExclusive, Type.Missing,
                      Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            else
            {
                excelFile.SaveAs(tmpPath,
                      XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing,
                      Type.Missing, Type.Missing,
                      XlSaveAsAccessMode.xlExclusive, Type.Missing,
                      Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }

            // The workbook is closed here but its wrapper is released later in ReleaseComObjects.
            excelFile.Close(Type.Missing, Type.Missing, Type.Missing);
        }

        /// <summary>
        /// Adds a new workbook and keeps only its first worksheet. Chart sheets are left in place
        /// and only released.
        /// </summary>
        protected override void CreateNewExcelFileWithSingleWorksheet(string tmpPath, string sheetName)
        {
            oBooks = excelInstanceInfo.oExcel.Workbooks;
            excelFile = oBooks.Add(Type.Missing);
            oSheets = excelFile.Sheets;
            workSheet = null;
            for (int i = 0; i < oSheets.Count; i++)
            {
                objSheet = oSheets.get_Item(i + 1);
                Worksheet ws = objSheet as Worksheet;
                if (ws != null)   //not a chart so get the data
                {
                    if (workSheet == null)
                    {
                        workSheet = ws;
                    }
                    else
                    {
                        // Deleting shifts later sheets down one position, so i is decremented to
                        // read the same index again. With three worksheets: i=0 keeps the first,
                        // i=1 deletes the second and drops back to 0, and the loop then reads the
                        // former third sheet at index 1.
                        ws.Delete();
                        i--;
                        Marshal.ReleaseComObject(ws);
                        ws = null;
                        Marshal.ReleaseComObject(objSheet);
                        objSheet = null;
                    }
                }
                else
                {
                    Marshal.ReleaseComObject(objSheet);
                    objSheet = null;
                }
            }

            // This case happens when the new workbook holds no worksheet at all; otherwise the
            // kept sheet is renamed.
            if (workSheet == null)
            {
                CreateNewWorksheet(sheetName);
            }
            else
            {
                workSheet.Name = sheetName;
            }

            // With manual calculation Excel does not recalculate after each write; the previous
            // mode is kept for CloseExcelFile, and ForceRecalc calculates the written sheets
            // explicitly.
            orgCalculation = excelInstanceInfo.oExcel.Calculation;
            excelInstanceInfo.oExcel.Calculation = XlCalculation.xlCalculationManual;
        }

        /// <summary>
        /// Scans from the end and returns the first worksheet found, skipping trailing chart
        /// sheets. It returns null when there is none. The caller owns and must release the
        /// returned sheet, which objSheet also still refers to.
        /// </summary>
        private Worksheet GetLastWorksheet()
        {
            for (int i = oSheets.Count - 1; i >= 0; i--)
            {
                objSheet = oSheets.get_Item(i + 1);
                Worksheet ws = objSheet as Worksheet;
                if (ws != null)   //not a chart so get the data
                {
                    return ws;
                }
                Marshal.ReleaseComObject(objSheet);
                objSheet = null;
            }

            return null;
        }

        /// <summary>
        /// Adds a worksheet after the last existing worksheet so sheets appear in write order; with
        /// no worksheet, Type.Missing leaves placement to Excel. A null or empty name keeps Excel's
        /// default name, which ReplaceWorksheet relies on before renaming.
        /// </summary>
        protected override void CreateNewWorksheet(string sheetName)
        {
            var lastWorksheet = GetLastWorksheet();
            object after = lastWorksheet != null ? (object)lastWorksheet : Type.Missing;

            workSheet = (Worksheet)oSheets.Add(Type.Missing, after, Type.Missing, Type.Missing);
            if (!string.IsNullOrEmpty(sheetName))
            {
                workSheet.Name = sheetName;
            }
            if (lastWorksheet != null)
            {
                Marshal.ReleaseComObject(lastWorksheet);
                lastWorksheet = null;
            }
        }

        /// <summary>
        /// Every used sheet name except the first, i.e. the overflow sheets, or null rather than an
        /// empty list when only one sheet was used.
        /// </summary>
        protected override List<string> GetDividedSheetNames()
        {
            if (workSheetsNamesUsed.Count > 1)
            {
                List<string> dividedWorksheetNames = new List<string>(workSheetsNamesUsed.Count - 1);
                for (int i = 1; i < workSheetsNamesUsed.Count; i++)
                {
                    dividedWorksheetNames.Add(workSheetsNamesUsed[i]);
                }
                return dividedWorksheetNames;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Each of these getters queries GetSheetSize afresh; reading Value throws
        /// InvalidOperationException if the corresponding bound was left null.
        /// </summary>
        protected override int GetFirstCol()
        {
            int? startCol, startRow, endCol, endRow;
            ExcelUtilsInterop.GetSheetSize(this.workSheet, out startCol, out startRow, out endCol, out endRow);
            return startCol.Value;
        }

        protected override int GetFirstRow()
        {
            int? startCol, startRow, endCol, endRow;
            ExcelUtilsInterop.GetSheetSize(this.workSheet, out startCol, out startRow, out endCol, out endRow);
            return startRow.Value;
        }

        protected override int GetLastCol()
        {
            int? startCol, startRow, endCol, endRow;
            ExcelUtilsInterop.GetSheetSize(this.workSheet, out startCol, out startRow, out endCol, out endRow);
            return endCol.Value;
        }

        protected override int GetLastRow()
        {
            int? startCol, startRow, endCol, endRow;
            ExcelUtilsInterop.GetSheetSize(this.workSheet, out startCol, out startRow, out endCol, out endRow);
            return endRow.Value;
        }

        protected override string GetWorksheetName()
        {
            return workSheet.Name;
        }

        /// <summary>
        /// A used area of exactly A1 is ambiguous: it can be an empty sheet or one holding a single
        /// value. The displayed text of A1 decides: empty text means empty. Any larger used area
        /// returns false.
        /// </summary>
        protected override bool IsWorksheetEmpty()
        {
            int? startCol, startRow, endCol, endRow;
            ExcelUtilsInterop.GetSheetSize(this.workSheet, out startCol, out startRow, out endCol, out endRow);
            if (startCol.Value == 1 && startRow.Value == 1 && endCol.Value == 1 && endRow.Value == 1)
            {
                Range myCells = this.workSheet.Cells;
                Range myCB = (Range)myCells[1, 1];
                string formula = myCB.Text.ToString();
                Marshal.ReleaseComObject(myCB);
                myCB = null;
                Marshal.ReleaseComObject(myCells);
                myCells = null;
                if (formula.Length == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Records the first sheet and the grand total's start location, so the base must call this
        /// after the workbook and workSheet are set up and before any rows are written.
        /// </summary>
        protected override void OnBegin()
        {
            workSheetsNamesUsed.Add(workSheet.Name);
            rowStartLocation = new RowLocation(this.rowIndex, this.workSheet.Name);
        }

        protected override void OnEnd()
        {
            // Rows written since the last flush still need their formats and outline levels.
            FlushFormatting();

            if (workSheetsNamesUsed != null && workSheetsNamesUsed.Count > 0)
            {
                // Activates the first written sheet, so after overflow the workbook opens on the
                // first sheet instead of the last one added.
                Worksheet ws = GetWorksheetByName(workSheetsNamesUsed[0]);
                ws.Activate();
                Marshal.ReleaseComObject(ws);
                ws = null;
            }
        }

        /// <summary>
        /// Opens an existing workbook, refreshes its external data with RefreshAll, keeps its
        /// Sheets collection and switches to manual calculation as the create path does.
        /// </summary>
        protected override void OpenExcelFile(string path, string tmpPath)
        {
            try
            {
                oBooks = excelInstanceInfo.oExcel.Workbooks;
                excelFile = oBooks.Open(path,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, false, Type.Missing, Type.Missing, Type.Missing, true);
                excelFile.RefreshAll();
                oSheets = excelFile.Sheets;
                orgCalculation = excelInstanceInfo.oExcel.Calculation;
                excelInstanceInfo.oExcel.Calculation = XlCalculation.xlCalculationManual;
            }
            catch (Exception err)
            {
                // Any failure is rethrown with the path in the message and the original exception
                // kept as InnerException.
                string message = string.Format("Error opening file '{0}'. Perhaps the .xlsx file is corrupted. ({1})", path, err.Message);
                throw new Exception(message, err);
            }
        }

        /// <summary>
        /// Sets the outline level of one whole row; outline 0 maps to Excel level 1, meaning
        /// ungrouped. Negative indices throw before any COM call.
        /// </summary>
        protected override void OutlineRow(int rowIndex, int outline)
        {
            if (rowIndex < 0)
            {
                throw new Exception("Attempt to outline a row with index less then 0.");
            }

            Range myCells = this.workSheet.Cells;
            Range myCA = (Range)myCells[rowIndex + 1, 1];
            var myRow = myCA.EntireRow;
            myRow.OutlineLevel = outline + 1;
            Marshal.ReleaseComObject(myRow);
            myRow = null;
            Marshal.ReleaseComObject(myCA);
            myCA = null;
            Marshal.ReleaseComObject(myCells);
            myCells = null;
        }

        protected override void OutlineRows(int firstRowIndex, int lastRowIndex, int outline)
        {
            // One A-column range from first to last row (1-based after + 1), expanded to entire
            // rows, so a whole block is outlined in a single call.
            Range myCA = this.workSheet.get_Range(string.Format("A{0}", firstRowIndex + 1), string.Format("A{0}", lastRowIndex + 1));
            var myRows = myCA.EntireRow;
            myRows.OutlineLevel = outline + 1;
            Marshal.ReleaseComObject(myRows);
            myRows = null;
            Marshal.ReleaseComObject(myCA);
            myCA = null;
        }

        /// <summary>
        /// Writes a block of rows in one Value2 assignment of a 2D array. The target spans from
        /// column colStartIndex + 1 to colStartIndex + dataTypes.Length. For example, colStartIndex
        /// 0, three data types and rows 4 to 9 give A5:C10. Formats and outlines are deferred to
        /// FlushFormatting.
        /// </summary>
        protected override void ApplyRow(CExcelRowSet excelRowSet)
        {
            if (excelRowSet != null && excelRowSet.excelRows.Count > 0)
            {
                // Created only when none is pending, so a single flush later covers every row set
                // written since the previous flush.
                if (applyFormattingInfo == null)
                {
                    applyFormattingInfo = new ApplyFormattingInfo(excelRowSet.GetFirstRowIndex(), excelRowSet.outline);
                }

                var rowSetData = excelRowSet.GetValues(true);

                object[,] values = rowSetData.values;
                EDataType[] dataTypes = excelRowSet.dataTypes;

                string startCellRef = string.Format("{0}{1}", Utils.GenerateExcelColumnCaption(excelRowSet.colStartIndex + 1), excelRowSet.GetFirstRowIndex() + 1);
                string endCellRef = string.Format("{0}{1}", Utils.GenerateExcelColumnCaption(excelRowSet.colStartIndex + excelRowSet.dataTypes.Length), excelRowSet.GetLastRowIndex() + 1);
                var startCell = this.workSheet.get_Range(startCellRef, endCellRef);

                if (excelOptions.clearFormatting)
                    startCell.ClearFormats();
                try
                {
                    bool writtenOk = false;
                    try
                    {
                        startCell.Value2 = values; //writed input values as fast as it is possible
                        writtenOk = true;
                    }
                    catch { }
                    // The first failure is swallowed and the write retried once with shortened
                    // text; a second failure propagates, and finally still releases the range.
                    if (!writtenOk)
                    {
                        //try to reduce size of insert data
                        values = TrimTextValues(values);
                        //try again
                        startCell.Value2 = values;
                    }

                    // Hyperlink positions are relative to the row set, so the block's first row
                    // and start column are added.
                    foreach (var hyperlink in rowSetData.hyperlinkCells)
                    {
                        AddHyperlink(excelRowSet.GetFirstRowIndex() + hyperlink.rowIndex, excelRowSet.colStartIndex + hyperlink.colIndex, hyperlink.url);
                    }
                }
                finally
                {
                    Marshal.ReleaseComObject(startCell);
                    startCell = null;
                }
            }
        }

        /// <summary>
        /// Adds a hyperlink whose address and displayed text are both url. Any failure is
        /// swallowed, so a bad url leaves a plain cell value, and the cell and hyperlink wrappers
        /// are released in finally.
        /// </summary>
        private void AddHyperlink(int rowIdx, int colIdx, string url)
        {
            var cellRef = string.Format("{0}{1}", Utils.GenerateExcelColumnCaption(colIdx + 1), rowIdx + 1);
            Range cell = null;
            Hyperlink hyperlink = null;
            try
            {
                cell = this.workSheet.get_Range(cellRef, Type.Missing);
                hyperlink = (Hyperlink)this.workSheet.Hyperlinks.Add(cell, url,
                                                         Type.Missing, Type.Missing,
                                                         url);
            }
            catch { }
            finally
            {
                if (cell != null)
                {
                    Marshal.ReleaseComObject(cell);
                    cell = null;
                }
                if (hyperlink != null)
                {
                    Marshal.ReleaseComObject(hyperlink);
                    hyperlink = null;
                }
            }
        }

        /// <summary>
        /// Changes the array in place and returns it. Only cells in columns typed as text are
        /// touched: strings longer than 250 characters are cut to their first 250 characters (a
        /// 300-character value keeps 250), and shorter non-string values are replaced by their
        /// ToString form.
        /// </summary>
        private object[,] TrimTextValues(object[,] values)
        {
            for (int r = 0; r <= values.GetUpperBound(0); r++)
            {
                for (int c = 0; c <= values.GetUpperBound(1); c++)
                {
                    if (dataTypes[c] == EDataType.text)
                    {
                        object cellValObj = values[r, c];
                        if (cellValObj != null)
                        {
                            string cellVal = cellValObj.ToString();
                            if (cellVal.Length > 250)
                            {
                                values[r, c] = cellVal.Substring(0, 250);
                            }
                            else
                            {
                                if (cellValObj.GetType() != typeof(string))
                                {
                                    values[r, c] = cellVal;
                                }
                            }
                        }
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Before a re-export, deletes the overflow sheets recorded in
        /// oldMetadataItem.dividedSheetNames, matching names case-insensitively. The current
        /// workSheet is skipped in both loops, so it is neither deleted nor released.
        /// </summary>
        protected override void RemoveDividedSheets()
        {
            List<string> curWorksheetNames = new List<string>(oSheets.Count);
            for (int i = 0; i < oSheets.Count; i++)
            {
                objSheet = oSheets.get_Item(i + 1);
                Worksheet ws = objSheet as Worksheet;
                if (ws != this.workSheet)
                {
                    if (ws != null)   //not a chart so get the data
                    {
                        curWorksheetNames.Add(ws.Name);
                        Marshal.ReleaseComObject(ws);
                        ws = null;
                    }
                    Marshal.ReleaseComObject(objSheet);
                    objSheet = null;
                }
            }

            foreach (var dividedSheetName in oldMetadataItem.dividedSheetNames)
            {
                for (int i = 0; i < oSheets.Count; i++)
                {
                    objSheet = oSheets.get_Item(i + 1);
                    Worksheet ws = objSheet as Worksheet;
                    if (ws != this.workSheet)
                    {
                        if (ws != null)   //not a chart so get the data
                        {
                            if (ws.Name.ToLower() == dividedSheetName.ToLower())
                            {
                                ws.Delete();
                                // A deletion shifts later sheets down, so the same index is read
                                // again.
                                i--;
                            }
                            Marshal.ReleaseComObject(ws);
                            ws = null;
                        }
                        Marshal.ReleaseComObject(objSheet);
                        objSheet = null;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the target sheet. A new default-named sheet is added first, the existing sheet
        /// named excelOptions.sheetName is deleted, and only then is the new sheet renamed, since
        /// Excel refuses two sheets with the same name. Overflow sheets from the previous export
        /// are removed afterwards.
        /// </summary>
        protected override void ReplaceWorksheet()
        {
            CreateNewWorksheet(null);

            for (int i = 0; i < oSheets.Count; i++)
            {
                objSheet = oSheets.get_Item(i + 1);
                Worksheet ws = objSheet as Worksheet;
                bool bObjSheetShouldBeReleased = true;
                if (ws != null)   //not a chart so get the data
                {
                    if (ws.Name.ToLower() == excelOptions.sheetName.ToLower())
                    {
                        ws.Delete();
                        Marshal.ReleaseComObject(ws);
                        ws = null;
                        Marshal.ReleaseComObject(objSheet);
                        objSheet = null;
                        break;
                    }
                    else
                    {
                        // A sheet whose name matches the new current sheet is that sheet; its
                        // wrapper is kept unreleased because workSheet still uses it.
                        bObjSheetShouldBeReleased = ws.Name.ToLower() != workSheet.Name.ToLower();
                        if (bObjSheetShouldBeReleased)
                        {
                            Marshal.ReleaseComObject(ws);
                            ws = null;
                        }
                    }
                }

                if (bObjSheetShouldBeReleased)
                {
                    Marshal.ReleaseComObject(objSheet);
                    objSheet = null;
                }
            }

            workSheet.Name = excelOptions.sheetName;

            // Unlike RemoveDividedSheets, this step is skipped when there is no earlier metadata
            // or no recorded divided sheets.
            if (oldMetadataItem != null && oldMetadataItem.dividedSheetNames != null)
            {
                foreach (var dividedSheetName in oldMetadataItem.dividedSheetNames)
                {
                    for (int i = 0; i < oSheets.Count; i++)
                    {
                        objSheet = oSheets.get_Item(i + 1);
                        Worksheet ws = objSheet as Worksheet;
                        if (ws != null)   //not a chart so get the data
                        {
                            if (ws.Name.ToLower() == dividedSheetName.ToLower())
                            {
                                ws.Delete();
                                i--;
                            }
                            Marshal.ReleaseComObject(ws);
                            ws = null;
                        }
                        Marshal.ReleaseComObject(objSheet);
                        objSheet = null;
                    }
                }
            }
        }

        protected override void SetFormula(int rowIndex, int colIndex, string formula)
        {
            // A null formula is written as an empty string, which leaves the cell empty.
            if (formula == null)
            {
                formula = string.Empty;
            }
            Range myCells = this.workSheet.Cells;
            Range myCB = (Range)myCells[rowIndex + 1, colIndex + 1];
            if (excelOptions.clearFormatting)
                myCB.ClearFormats();
            myCB.Formula = formula;
            // The number format follows the column's data type; colIndex here is an absolute
            // column, so it is made relative to colStartIndex to index dataTypes.
            EDataType dataType = this.dataTypes[colIndex - this.colStartIndex];
            SetNumberFormat(myCB, dataType);
            Marshal.ReleaseComObject(myCB);
            myCB = null;
            Marshal.ReleaseComObject(myCells);
            myCells = null;
        }

        /// <summary>
        /// Returns the first worksheet whose name matches case-insensitively, or null; chart sheets
        /// are skipped. The caller must release the returned sheet.
        /// </summary>
        private Worksheet GetWorksheetByName(string wsName)
        {
            for (int i = 0; i < oSheets.Count; i++)
            {
                objSheet = oSheets.get_Item(i + 1);
                Worksheet ws = objSheet as Worksheet;
                if (ws != null)   //not a chart so get the data
                {
                    if (ws.Name.ToLower() == wsName.ToLower())
                    {
                        return ws;
                    }
                    Marshal.ReleaseComObject(ws);
                    ws = null;
                }
                Marshal.ReleaseComObject(objSheet);
                objSheet = null;
            }
            return null;
        }

        /// <summary>
        /// Writes on the named sheet when it exists; a null name or a name with no matching sheet
        /// falls back to the current sheet.
        /// </summary>
        protected override void SetLabel(int rowIndex, int colIndex, string label, string switchToSheetName)
        {
            if (switchToSheetName != null)
            {
                Worksheet ws = GetWorksheetByName(switchToSheetName);
                if (ws != null)
                {
                    SetLabel(rowIndex, colIndex, label, ws);
                    Marshal.ReleaseComObject(ws);
                    ws = null;
                    return;
                }
            }
            SetLabel(rowIndex, colIndex, label);
        }

        protected override void SetLabel(int rowIndex, int colIndex, string label)
        {
            SetLabel(rowIndex, colIndex, label, this.workSheet);
        }

        /// <summary>
        /// Negative coordinates are ignored without error. Non-printable characters are stripped,
        /// and the text format is applied before the value so the label is stored under that format
        /// when styles are on.
        /// </summary>
        private void SetLabel(int rowIndex, int colIndex, string label, Worksheet ws)
        {
            if (rowIndex < 0 || colIndex < 0)
            {
                return;
            }
            label = nonPrintableRegex.Replace(label, string.Empty);
            Range myCells = ws.Cells;
            Range myCL = (Range)myCells[rowIndex + 1, colIndex + 1];
            if (excelOptions.clearFormatting)
                myCL.ClearFormats();
            SetNumberFormat(myCL, EDataType.text);
            myCL.Value = label;
            Marshal.ReleaseComObject(myCL);
            myCL = null;
            Marshal.ReleaseComObject(myCells);
            myCells = null;
        }

        /// <summary>
        /// Clears only the contents; formatting is cleared as well only when clearFormatting is
        /// set.
        /// </summary>
        protected override void SetLabelNull(int rowIndex, int colIndex)
        {
            Range myCells = this.workSheet.Cells;
            Range myCL = (Range)myCells[rowIndex + 1, colIndex + 1];
            if (excelOptions.clearFormatting)
                myCL.ClearFormats();
            myCL.ClearContents();
            Marshal.ReleaseComObject(myCL);
            myCL = null;
            Marshal.ReleaseComObject(myCells);
            myCells = null;
        }

        /// <summary>
        /// Applies each column's number format from startRowIndex to rowIndex - 1, then outlines
        /// the same rows at the pending level.
        /// </summary>
        private void FlushFormatting()
        {
            if (applyFormattingInfo != null)
            {
                var lastRowIndex = this.rowIndex - 1;

                for (int i = 0; i < dataTypes.Length; i++)
                {
                    var colIndexStr = Utils.GenerateExcelColumnCaption(this.colStartIndex + i + 1);
                    Range myCA = this.workSheet.get_Range(string.Format("{0}{1}", colIndexStr, applyFormattingInfo.startRowIndex + 1),
                    string.Format("{0}{1}", colIndexStr, lastRowIndex + 1));
                    SetNumberFormat(myCA, dataTypes[i]);
                    Marshal.ReleaseComObject(myCA);
                    myCA = null;
                }

                // Outlining stops before the sheet's last row. With a limit of 1048576 and
                // lastRowIndex 1048575, the check 1048576 >= 1048576 clamps lastRowIndex to
                // 1048574; a block starting at or past row index 1048575 is not outlined at all.
                if (applyFormattingInfo.startRowIndex + 1 < GetMaxRowsPerExcelSheet())
                {
                    if (lastRowIndex + 1 >= GetMaxRowsPerExcelSheet())
                    {
                        lastRowIndex = GetMaxRowsPerExcelSheet() - 1 - 1;
                    }

                    if (applyFormattingInfo.startRowIndex <= lastRowIndex)
                    {
                        OutlineRows(applyFormattingInfo.startRowIndex, lastRowIndex, applyFormattingInfo.outline);
                    }
                }
                applyFormattingInfo = null;
            }
        }

        /// <summary>
        /// Does nothing unless useStyles is set. Data types other than the four listed leave the
        /// existing format unchanged, and the date format is lowercased before use.
        /// </summary>
        private void SetNumberFormat(Range range, EDataType dataType)
        {
            if (excelOptions.useStyles)
            {
                switch (dataType)
                {
                    case EDataType.text:
                        range.NumberFormat = "@";
                        break;
                    case EDataType.date:
                        range.NumberFormat = dateFormat.ToLower();
                        break;
                    case EDataType.doubleNum:
                        range.NumberFormat = doubleFormat;
                        break;
                    case EDataType.integerNum:
                        range.NumberFormat = "0";
                        break;
                }
            }
        }

        protected override void StartNextWorksheetIfNecessary()
        {
            // Data buffered in the base and pending formatting are flushed first, while workSheet
            // and rowIndex still refer to the full sheet.
            if (rowIndex >= GetMaxRowsPerExcelSheet())
            {
                FlushData();

                FlushFormatting();

                //change worksheet
                List<string> curWorksheetNames = new List<string>(oSheets.Count);
                for (int i = 0; i < oSheets.Count; i++)
                {
                    objSheet = oSheets.get_Item(i + 1);
                    ws = objSheet as Worksheet;
                    if (ws != null)   //not a chart so get the data
                    {
                        curWorksheetNames.Add(ws.Name);
                        Marshal.ReleaseComObject(ws);
                        ws = null;
                    }
                    Marshal.ReleaseComObject(objSheet);
                    objSheet = null;
                }

                // The current worksheet names are collected so the new sheet gets a name not
                // already in the workbook.
                string newSheetName = GenNotExistingName(curWorksheetNames, excelOptions.sheetName);
                CreateNewWorksheet(newSheetName);

                // Row numbering restarts at the top of the new sheet, and its name is appended so
                // later lookups include it.
                rowIndex = 0;

                workSheetsNamesUsed.Add(workSheet.Name);
            }
        }

        /// <summary>
        /// Left empty; calculation is already switched to manual when the workbook is opened or
        /// created.
        /// </summary>
        protected override void TurnOffAutoRecalc()
        {
        }

        /// <summary>
        /// Calculates each sheet this writer used, which is needed because calculation stays manual
        /// until CloseExcelFile.
        /// </summary>
        protected override void ForceRecalc()
        {
            if (workSheetsNamesUsed != null)
            {
                foreach (var name in workSheetsNamesUsed)
                {
                    Worksheet ws = GetWorksheetByName(name);
                    ws.Calculate();
                    Marshal.ReleaseComObject(ws);
                    ws = null;
                }
            }
        }

        /// <summary>
        /// Negative bounds are clamped to 0 before converting to Excel's 1-based cells, and both
        /// corners are inclusive. For example, (-3, 0, 5, 2) clears A1:C6.
        /// </summary>
        protected override void ClearRange(int minRowIndex, int minColIndex, int maxRowIndex, int maxColIndex)
        {
            minRowIndex = Math.Max(0, minRowIndex);
            minColIndex = Math.Max(0, minColIndex);
            maxRowIndex = Math.Max(0, maxRowIndex);
            maxColIndex = Math.Max(0, maxColIndex);
            Range myCells = this.workSheet.Cells;
            Range topLeft = (Range)myCells[minRowIndex + 1, minColIndex + 1];
            Range bottomRight = (Range)myCells[maxRowIndex + 1, maxColIndex + 1];

            Range range = workSheet.get_Range((object)topLeft, (object)bottomRight);
            range.ClearContents();
            if (excelOptions.clearFormatting)
                range.ClearFormats();
            Marshal.ReleaseComObject(range);
            range = null;
            Marshal.ReleaseComObject(bottomRight);
            bottomRight = null;
            Marshal.ReleaseComObject(topLeft);
            topLeft = null;
            Marshal.ReleaseComObject(myCells);
            myCells = null;
        }

        protected override string formulaParamDelimiter
        {
            // Range.Formula takes formulas in English syntax, where function arguments are
            // separated by commas.
            get { return ","; }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases in dependency order: sheet wrappers, then the Sheets collection, then the
        /// workbook (closed without saving), then Workbooks, and finally the application, which is
        /// quit. Each COM step has its own try, so one failure does not stop the rest. Everything
        /// runs inside the FakeImpersonator scope.
        /// </summary>
        private void ReleaseComObjects()
        {
            using (FakeImpersonator fi = new FakeImpersonator())
            {
                if (this.workSheet != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(this.workSheet);
                        this.workSheet = null;
                    }
                    catch { }
                }

                if (ws != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(ws);
                        ws = null;
                    }
                    catch { }
                }

                if (objSheet != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(objSheet);
                        objSheet = null;
                    }
                    catch { }
                }

                if (this.oSheets != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(this.oSheets);
                        this.oSheets = null;
                    }
                    catch { }
                }

                if (this.excelFile != null)
                {
                    try
                    {
                        excelFile.Close(false, Type.Missing, Type.Missing);
                    }
                    catch { }
                    try
                    {
                        Marshal.ReleaseComObject(this.excelFile);
                        this.excelFile = null;
                    }
                    catch { }
                }

                if (this.oBooks != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(this.oBooks);
                        this.oBooks = null;
                    }
                    catch { }
                }

                if (this.excelInstanceInfo != null && this.excelInstanceInfo.oExcel != null)
                {
                    try
                    {
                        // IgnoreRemoteRequests is set back to false before Quit, so the Excel
                        // instance does not shut down with that setting still on.
                        this.excelInstanceInfo.oExcel.IgnoreRemoteRequests = false;
                    }
                    catch { }
                    try
                    {
                        this.excelInstanceInfo.oExcel.Quit();
                    }
                    catch { }
                    try
                    {
                        Marshal.ReleaseComObject(this.excelInstanceInfo.oExcel);
                        this.excelInstanceInfo.oExcel = null;
                    }
                    catch { }
                }

                if (this.messageFilter != null)
                {
                    this.messageFilter.Dispose();
                    this.messageFilter = null;
                }

                if (this.excelCultureInfoUtils != null)
                {
                    this.excelCultureInfoUtils.Dispose();
                    this.excelCultureInfoUtils = null;
                }

                // Runs last and receives the instance info after oExcel has been cleared above.
                ExcelKiller.Kill(excelInstanceInfo);
            }
        }

        /// <summary>
        /// Delegates to Dispose, so both paths run the same release sequence.
        /// </summary>
        public override void ForceDispose()
        {
            this.Dispose();
        }

        /// <summary>
        /// The class has no finalizer, so Excel is released and quit only when Dispose or
        /// ForceDispose is called.
        /// </summary>
        public void Dispose()
        {
            ReleaseComObjects();
        }

        #endregion
    }
}
