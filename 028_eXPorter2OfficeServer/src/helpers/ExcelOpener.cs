/*
 * Starts an Excel instance through ExcelKiller and rejects it unless its major version is above 11
 * or ExcelCompatibilityPack.IsInstalled is true. It then applies the caller's interaction settings
 * and confirms Excel works by adding and closing a scratch workbook. The OpenExcel overloads all
 * forward to the seven-parameter form, which also returns a MessageFilter and an
 * ExcelCultureInfoUtils built on the instance. If anything in its try block fails, those helpers
 * are disposed, the instance goes to ExcelKiller.Kill and the exception is rethrown.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace eXPorter2OfficeServer.helpers {
    class ExcelOpener {
        /// <summary>
        /// Takes the leading integer of the Version string split on commas and dots. For example,
        /// "12.0" gives 12, while a string whose first part is not an integer gives null.
        /// </summary>
        public static int? GetExcelVersion(Microsoft.Office.Interop.Excel.Application oExcel) {
            using (FakeImpersonator fi = new FakeImpersonator()) {
                string version = oExcel.Version;
                char[] charSeparator = new char[] { ',', '.' };
                string[] excelVersionStr = version.Split(charSeparator);
                int excelVersion;
                return excelVersionStr.Length > 0 && int.TryParse(excelVersionStr[0], out excelVersion) ? excelVersion : (int?)null;
            }
        }


        /// <summary>
        /// Defaults ignoreRemoteRequests to true and, through the next overload, usedForWriting to
        /// false.
        /// </summary>
        public static ExcelInstanceInfo OpenExcel(string reason, bool interact, out int excelVersion, out MessageFilter messageFilter, out ExcelCultureInfoUtils excelCultureInfoUtils) {
            return OpenExcel(reason, interact, out excelVersion, out messageFilter, out excelCultureInfoUtils, true);
        }


        /// <summary>
        /// Forwards with usedForWriting false, so ScreenUpdating is never set on this path.
        /// </summary>
        public static ExcelInstanceInfo OpenExcel(string reason, bool interact, out int excelVersion, out MessageFilter messageFilter, out ExcelCultureInfoUtils excelCultureInfoUtils, bool ignoreRemoteRequests) {
            return OpenExcel(reason, interact, out excelVersion, out messageFilter, out excelCultureInfoUtils, ignoreRemoteRequests, false);
        }


        /// <summary>
        /// A null version fails and 12 or above passes. 11 or below passes only when
        /// ExcelCompatibilityPack.IsInstalled is true.
        /// </summary>
        static bool CheckOffice2007Compatibility(int? excelVersionNullable) {
            return excelVersionNullable == null ? false : excelVersionNullable.Value > 11 || ExcelCompatibilityPack.IsInstalled;
        }


        public static ExcelInstanceInfo OpenExcel(string reason, bool interact, out int excelVersion, out MessageFilter messageFilter, out ExcelCultureInfoUtils excelCultureInfoUtils, bool ignoreRemoteRequests, bool usedForWriting) {
            using (FakeImpersonator fi = new FakeImpersonator()) {
                // The caller receives this filter and the culture helper on success and is then
                // responsible for disposing them.
                messageFilter = new MessageFilter();

                ExcelKiller killer = new ExcelKiller();
                ExcelInstanceInfo excelInstanceInfo = killer.CreateExcelInstance(reason);
                Microsoft.Office.Interop.Excel.Application oExcel = excelInstanceInfo.oExcel;
                // Created before the try block, so the catch below only covers failures from the
                // version check onward.
                excelCultureInfoUtils = new ExcelCultureInfoUtils(ref oExcel);
                try {
                    int? excelVersionNullable = GetExcelVersion(oExcel);
                    // Quits Excel and releases the COM object before killing the process. Each
                    // step swallows its own failure, so the kill and the throw still happen.
                    if(!CheckOffice2007Compatibility(excelVersionNullable)) {
                        if(oExcel != null) {
                            try {
                                oExcel.Quit();
                            }
                            catch {
                            }
                            try {
                                Marshal.ReleaseComObject(oExcel);
                                oExcel = null;
                            }
                            catch {
                            }
                        }
                        ExcelKiller.Kill(excelInstanceInfo);
                        throw new Exception("Not a valid Microsoft Excel version.");
                    }
                    // Value is non-null here because CheckOffice2007Compatibility returns false
                    // for null.
                    excelVersion = excelVersionNullable.Value;

                    // Each property is set in its own try, so one setting Excel rejects does not
                    // stop the rest. With interact false, Excel stays hidden, silent and out of
                    // user control.
                    try {
                        oExcel.DisplayAlerts = interact;
                    }
                    catch {
                    }
                    // ScreenUpdating is only changed when the instance is meant for writing.
                    if(usedForWriting) {
                        try {
                            oExcel.ScreenUpdating = interact;
                        }
                        catch {
                        }
                    }
                    try {
                        oExcel.Visible = interact;
                    }
                    catch {
                    }

                    try {
                        oExcel.UserControl = interact;
                    }
                    catch {
                    }

                    try {
                        oExcel.Interactive = interact;
                    }
                    catch {
                    }

                    #region Ignore remote requests (e.g. DDE)

                    // Overloads without this parameter pass true, so by default Excel ignores
                    // remote requests such as DDE.
                    try {
                        oExcel.IgnoreRemoteRequests = ignoreRemoteRequests;
                    }
                    catch {
                    }

                    #endregion Ignore remote requests (e.g. DDE)

                    string error;
                    // Runs after all settings are applied, so the check exercises Excel as
                    // configured. A non-null result is an error message and triggers the same
                    // quit, release and kill as a version failure.
                    if((error = CheckExcelOperability(oExcel)) != null) {
                        if(oExcel != null) {
                            try {
                                oExcel.Quit();
                            }
                            catch {
                            }
                            try {
                                Marshal.ReleaseComObject(oExcel);
                                oExcel = null;
                            }
                            catch {
                            }
                        }
                        ExcelKiller.Kill(excelInstanceInfo);
                        throw new Exception(string.Format("Excel is not operable: {0}", error));
                    }
                    return excelInstanceInfo;
                }
                catch {
                    // Also reached through the two throws above. Disposes the out helpers and sets
                    // them to null, kills the instance, then rethrows the original exception.
                    if(excelCultureInfoUtils != null) {
                        excelCultureInfoUtils.Dispose();
                        excelCultureInfoUtils = null;
                    }
                    if(messageFilter != null) {
                        messageFilter.Dispose();
                        messageFilter = null;
                    }
                    ExcelKiller.Kill(excelInstanceInfo);
                    throw;
                }
            }
        }


        /// <summary>
        /// Returns null when a new workbook can be added, otherwise the exception's message. The
        /// finally closes the workbook without saving, then releases it before its Workbooks
        /// collection, ignoring errors at each step.
        /// </summary>
        static string CheckExcelOperability(Microsoft.Office.Interop.Excel.Application oExcel) {
            Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            try {
                workbooks = oExcel.Workbooks;
                workbook = workbooks.Add(Type.Missing);
                return null;
            }
            catch(Exception e) {
                return e.Message;
            }
            finally {
                if(workbook != null) {
                    try {
                        workbook.Close(false, Type.Missing, Type.Missing);
                    }
                    catch {
                    }
                    try {
                        Marshal.ReleaseComObject(workbook);
                        workbook = null;
                    }
                    catch {
                    }
                }
                if(workbooks != null) {
                    try {
                        Marshal.ReleaseComObject(workbooks);
                        workbooks = null;
                    }
                    catch {
                    }
                }
            }
        }
    }
}
