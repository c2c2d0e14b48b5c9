/*
 * Renders one worksheet of an Excel file as an HTML table preview by automating Excel through COM
 * interop. The static ExportToHtmlPreview creates an instance that records the file's last-write
 * time. PrepareForPreview then starts Excel and opens the workbook. ActualExportToHtmlPreview
 * finds the sheet and ActualExportToHtml writes its rows through HtmlPreviewBuilder, and the
 * instance is disposed in a finally block. Every COM object acquired is kept in a field so
 * ReleaseComObjects can free it and quit Excel even after a failure. SthChanged compares a path
 * and its current write time with the ones recorded at construction.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using eXPorter2Utils;

using eXPorter2OfficeServer.reportExport;

namespace eXPorter2OfficeServer.helpers {
    /// <summary>
    /// Each instance owns one Excel process and one open workbook for a single preview, and it must
    /// be disposed afterwards.
    /// </summary>
    class ExcelUtilsInteropPreview : IDisposable {
        ExcelInstanceInfo excelInstanceInfo;

        int excelVersion;
        Workbooks oBooks;
        Workbook oBook;
        Sheets oSheets;
        /// <summary>
        /// objSheet and ws hold the sheet currently being inspected. After a match they stay set,
        /// so ReleaseComObjects is what frees them.
        /// </summary>
        object objSheet;
        Worksheet ws;
        string filePath;
        /// <summary>
        /// The last-write time captured in the constructor, used by SthChanged as its baseline.
        /// </summary>
        DateTime modificationDate;
        MessageFilter messageFilter;
        ExcelCultureInfoUtils excelCultureInfoUtils;

        /// <summary>
        /// Throws when the file does not exist, because GetFileModificationDate returns null then.
        /// The preview path therefore fails before Excel is started.
        /// </summary>
        public ExcelUtilsInteropPreview(string filePath) {
            using(new FakeImpersonator()) {
                this.filePath = filePath;
                DateTime? d = GetFileModificationDate(filePath);
                if (d.HasValue)
                    modificationDate = d.Value;
                else
                    throw new Exception("Could not get file's modification date.");
            }
        }

        /// <summary>
        /// Returns true for a different path, compared case-insensitively through ToLower, or for a
        /// changed write time. It returns false only when the same file still has the recorded
        /// time, and it throws if that same file has disappeared.
        /// </summary>
        public bool SthChanged(string filePath) {
            using(new FakeImpersonator()) {
                if(this.filePath.ToLower() == filePath.ToLower()) {
                    DateTime? d = GetFileModificationDate(filePath);
                    if(d.HasValue) {
                        if(modificationDate == d.Value)
                            return false;
                    } else
                        throw new Exception("Could not get file's modification date.");
                }
                return true;
            }
        }

        /// <summary>
        /// Null signals a missing file. LastWriteTime is in local time, matching the value stored
        /// by the constructor.
        /// </summary>
        DateTime? GetFileModificationDate(string filePath) {
            using(new FakeImpersonator()) {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                if(fileInfo != null && fileInfo.Exists)
                    return fileInfo.LastWriteTime;
                return null;
            }
        }

        /// <summary>
        /// Returns NoExcel when Excel cannot be started and throwIfNoExcel is false. It returns
        /// False when no sheet matches or the row span is over the limit, and True once the HTML
        /// has been written. The constructor runs outside the try, so a missing file throws before
        /// anything needs releasing.
        /// </summary>
        public static EExcelBool ExportToHtmlPreview(string filePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, HtmlStringBuilder builder, string tableWidth, bool throwIfNoExcel) {
            using(new FakeImpersonator()) {
                ExcelUtilsInteropPreview exceUtilsInteropPreview = new ExcelUtilsInteropPreview(filePath);
                try {
                    EExcelBool previewResult = exceUtilsInteropPreview.PrepareForPreview(filePath, sheetName, throwIfNoExcel);
                    if(previewResult != EExcelBool.True)
                        return previewResult;
                    previewResult = exceUtilsInteropPreview.ActualExportToHtmlPreview(sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, builder, tableWidth);
                    return previewResult;
                } finally {
                    exceUtilsInteropPreview.Dispose();
                }
            }
        }

        /// <summary>
        /// Only failures to start Excel are caught here. Errors while opening or refreshing the
        /// workbook propagate, and the caller's finally block then releases whatever was already
        /// opened.
        /// </summary>
        EExcelBool PrepareForPreview(string filePath, string sheetName, bool throwIfNoExcel) {
            using(new FakeImpersonator()) {
                try {
                    String stepDescription = String.Format("Preparing for preview.");
                    excelInstanceInfo = ExcelOpener.OpenExcel(stepDescription, false, out excelVersion, out messageFilter, out excelCultureInfoUtils, false);
                } catch {
                    if(throwIfNoExcel)
                        throw;
                    return EExcelBool.NoExcel;
                }
                oBooks = excelInstanceInfo.oExcel.Workbooks;
                // The 11th positional argument, Notify, is false. Parameters passed as
                // Type.Missing take Excel's defaults.
                oBook = (Microsoft.Office.Interop.Excel.Workbook)oBooks.Open(filePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, false, Type.Missing, Type.Missing, Type.Missing, true);
                // RefreshAll updates external data connections and pivot tables, so the preview
                // shows refreshed values rather than the cached ones.
                oBook.RefreshAll();
                oSheets = oBook.Sheets;

                return EExcelBool.True;
            }
        }

        EExcelBool ActualExportToHtmlPreview(string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, HtmlStringBuilder builder, string tableWidth) {
            using(new FakeImpersonator()) {
                // Early rejection using the caller's raw bounds, before any sheet is touched.
                // ActualExportToHtml repeats the test after clamping the bounds to the used area.
                if(limit)
                    if(firstRowNullable.HasValue && lastRowNullable.HasValue && (lastRowNullable.Value - firstRowNullable.Value > ExcelUtils.PreviewRowsLimit))
                        return EExcelBool.False;
                // The Sheets collection is 1-based, hence sheetIndex + 1. Chart sheets are not
                // Worksheet objects, so for them ws is null and only objSheet is released.
                for(int sheetIndex = 0; sheetIndex < oSheets.Count; sheetIndex++) {
                    objSheet = oSheets[sheetIndex + 1];
                    ws = objSheet as Microsoft.Office.Interop.Excel.Worksheet;
                    if(ws != null) {
                        // A null sheetName picks the first worksheet. The table start and end are
                        // written even when ActualExportToHtml returns false from its limit check.
                        if(ws.Name == sheetName || sheetName == null) {
                            HtmlPreviewBuilder.AddHtmlStart(builder, tableWidth);
                            bool isOk = ActualExportToHtml(ws, builder, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit);
                            HtmlPreviewBuilder.AddHtmlEnd(builder);
                            return isOk ? EExcelBool.True : EExcelBool.False;
                        } else {
                            Marshal.ReleaseComObject(ws);
                            ws = null;
                            Marshal.ReleaseComObject(objSheet);
                            objSheet = null;
                        }
                    }
                    // Handles non-worksheet sheets. After the else branch above, objSheet is
                    // already null and this block does nothing.
                    if(objSheet != null) {
                        Marshal.ReleaseComObject(objSheet);
                        objSheet = null;
                    }
                }
                return EExcelBool.False;
            }
        }

        bool ActualExportToHtml(Microsoft.Office.Interop.Excel.Worksheet ws, IHtmlStream builder, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit) {
            using(new FakeImpersonator()) {
                int? minRowIndex, minColIndex, maxColIndex, maxRowIndex;
                // All four bounds must come back non-null, because .Value is read on each of them
                // below.
                ExcelUtilsInterop.GetSheetSize(ws, out minColIndex, out minRowIndex, out maxColIndex, out maxRowIndex);

                // Each requested bound is clamped into the used area, and a missing one defaults
                // to the area's edge. Example: with used columns 2 to 10, a firstCol of 0 and a
                // lastCol of 15 become 2 and 10, and a firstCol of 12 becomes 10.
                int firstCol = (firstColNullable.HasValue) ? Math.Min(Math.Max(firstColNullable.Value, minColIndex.Value), maxColIndex.Value) : minColIndex.Value;
                int firstRow = (firstRowNullable.HasValue) ? Math.Min(Math.Max(firstRowNullable.Value, minRowIndex.Value), maxRowIndex.Value) : minRowIndex.Value;
                int lastCol = (lastColNullable.HasValue) ? Math.Max(Math.Min(lastColNullable.Value, maxColIndex.Value), minColIndex.Value) : maxColIndex.Value;
                int lastRow = (lastRowNullable.HasValue) ? Math.Max(Math.Min(lastRowNullable.Value, maxRowIndex.Value), minRowIndex.Value) : maxRowIndex.Value;

                int temp;
                // Clamping keeps reversed requests reversed, so the bounds are swapped. For
                // example, firstRow 8 and lastRow 3 become rows 3 to 8.
                if(firstCol > lastCol) {
                    temp = firstCol;
                    firstCol = lastCol;
                    lastCol = temp;
                }
                int iC;
                if(firstRow > lastRow) {
                    iC = firstRow;
                    firstRow = lastRow;
                    lastRow = iC;
                }
                // The second limit check, now on the clamped span. The span is a difference, so
                // rows 1 to 101 count as 100.
                if(limit)
                    if(lastRow - firstRow > ExcelUtils.PreviewRowsLimit)
                        return false;

                HtmlPreviewBuilder.AddFirstRow(builder, firstCol, lastCol);

                // Reads the whole block in one COM call instead of one call per cell.
                Range range = ws.get_Range(String.Format("{0}{1}", Utils.GenerateExcelColumnCaption(firstCol), firstRow), String.Format("{0}{1}", Utils.GenerateExcelColumnCaption(lastCol), lastRow));
                object values = range.Value;
                // A multi-cell range returns a 1-based object[,], but a single cell returns a bare
                // value. That value is placed at [1,1] of a 2x2 array so the indexing below works
                // unchanged.
                object[,] oValues = values as object[,];
                if(oValues == null) {
                    oValues = new object[2, 2];
                    oValues[1, 1] = values;
                }

                int oValuesRowIndex = 0;
                int oValuesColIndex;
                object value;
                EDataType valueDataType;
                string val;
                bool isNotText;

                for(int rowIndex = firstRow; rowIndex <= lastRow; rowIndex++) {
                    HtmlPreviewBuilder.AddRowStart(builder, rowIndex);
                    oValuesColIndex = 0;
                    for(int colIndex = firstCol; colIndex <= lastCol; colIndex++) {
                        // The +1 offsets map the zero-based counters onto the array's 1-based
                        // indices.
                        value = oValues[oValuesRowIndex + 1, oValuesColIndex + 1];
                        if(value != null) {
                            valueDataType = GetCellDataType(value);
                            // Text and whole-number values print as plain ToString. Fractional
                            // numbers use ExcelExportWriter.doubleFormat, and dates use
                            // ExcelExportWriter.dateFormat.
                            if(valueDataType == EDataType.text || valueDataType == EDataType.integerNum)
                                val = value.ToString();
                            else if(valueDataType == EDataType.doubleNum) {
                                if(value is double)
                                    val = ((double)value).ToString(ExcelExportWriter.doubleFormat);
                                else if(value is decimal)
                                    val = ((decimal)value).ToString(ExcelExportWriter.doubleFormat);
                                else
                                    val = value.ToString();
                            } else if(valueDataType == EDataType.date)
                                val = ((DateTime)value).ToString(ExcelExportWriter.dateFormat);
                            else
                                throw new Exception("Unknown EDataType value");
                            // Numbers and dates are flagged as not-text so AddCell can format them
                            // apart from text.
                            isNotText = valueDataType != EDataType.text;
                            HtmlPreviewBuilder.AddCell(builder, val, isNotText, null);
                        } else {
                            // Empty cells still produce a cell, so the columns stay aligned.
                            HtmlPreviewBuilder.AddCell(builder, String.Empty, false, null);
                        }
                        oValuesColIndex++;
                    }
                    HtmlPreviewBuilder.AddRowEnd(builder);
                    oValuesRowIndex++;
                }

                // Only the range is released here. ws stays in its field until ReleaseComObjects
                // runs.
                Marshal.ReleaseComObject(range);
                range = null;

                return true;
            }
        }

        /// <summary>
        /// Classifies a cell by its CLR type. A double whose ToString has no comma or dot counts as
        /// integerNum, so 3.0 prints as "3" while 3.5 is doubleNum. Decimals are always doubleNum,
        /// and any other type, such as string or bool, falls through to text.
        /// </summary>
        EDataType GetCellDataType(object value) {
            if(value != null) {
                Type t = value.GetType();
                if(t == typeof(double)) {
                    string text = value.ToString();
                    if(text.IndexOfAny(new char[] { ',', '.' }) < 0)
                        return EDataType.integerNum;
                    else
                        return EDataType.doubleNum;
                } else if(t == typeof(DateTime))
                    return EDataType.date;
                else if(t == typeof(decimal))
                    return EDataType.doubleNum;
            }
            return EDataType.text;
        }

        /// <summary>
        /// Releases objects in reverse order of acquisition: the sheet, Sheets, the workbook and
        /// Workbooks, then Excel is quit and released. Each step has its own try block so one
        /// failure does not skip the rest, which also lets this run on a partly prepared instance.
        /// </summary>
        void ReleaseComObjects() {
            using(new FakeImpersonator()) {
                if(ws != null) {
                    try {
                        Marshal.ReleaseComObject(ws);
                        ws = null;
                    } catch {
                    }
                }
                if(objSheet != null) {
                    try {
                        Marshal.ReleaseComObject(objSheet);
                        objSheet = null;
                    } catch {
                    }
                }
                if(oSheets != null) {
                    try {
                        Marshal.ReleaseComObject(oSheets);
                        oSheets = null;
                    } catch {
                    }
                }
                if(oBook != null) {
                    try {
                        // Close(false) discards any changes made by RefreshAll instead of saving
                        // them.
                        oBook.Close(false, Type.Missing, Type.Missing);
                    } catch {
                    }
                    try {
                        Marshal.ReleaseComObject(oBook);
                        oBook = null;
                    } catch {
                    }
                }
                if(oBooks != null) {
                    try {
                        Marshal.ReleaseComObject(oBooks);
                        oBooks = null;
                    } catch {
                    }
                }
                if(excelInstanceInfo != null && excelInstanceInfo.oExcel != null) {
                    try {
                        excelInstanceInfo.oExcel.Quit();
                    } catch {
                    }
                    try {
                        Marshal.ReleaseComObject(excelInstanceInfo.oExcel);
                        excelInstanceInfo.oExcel = null;
                    } catch {
                    }
                }
                if(messageFilter != null) {
                    messageFilter.Dispose();
                    messageFilter = null;
                }
                // Disposing the culture helper restores the thread culture it saved when it was
                // created.
                if(excelCultureInfoUtils != null) {
                    excelCultureInfoUtils.Dispose();
                    excelCultureInfoUtils = null;
                }
                // The last step, and it runs even when excelInstanceInfo is null, for example when
                // OpenExcel failed.
                ExcelKiller.Kill(excelInstanceInfo);
            }
        }

        public void Dispose() {
            ReleaseComObjects();
        }
    }
}
