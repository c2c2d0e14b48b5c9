using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using eXPorter2Common;

namespace eXPorter2OfficeServer.helpers
{
    // Use this class to create a new Excel instance,
    // and to kill it (if it still runs) in case
    // EXCEL process is not removed from a shared memory
    // when we quit our Excel instance, although all our
    // workbooks are closed.
    internal class ExcelKiller : OfficeAppKiller
    {
        public ExcelKiller() : base() { }

        public ExcelInstanceInfo CreateExcelInstance(string reason) {
            // The PIDs are taken before Excel is created so the later call can compare against
            // them.
            List<int> pidsWhenWeStarted = GetAllOfficeAppPids();

            Excel.Application oExcel = new Excel.Application();

            List<int> possiblePids = GetPossibleOfficeAppPids(pidsWhenWeStarted);
            string oExcelCaption = null;
            // Stays 0 if the window handle cannot be read.
            int oExcelHwnd = 0;
          
            try {
                // A fresh GUID gives this instance a window caption that no other Excel has. Each
                // of the next three steps is caught on its own, so a failure only loses that value
                // and creation goes on.
                oExcel.Caption = Guid.NewGuid().ToString().ToUpper();
            }
            catch (Exception ex) {
                new ErrorLog().AddMessage(string.Format("[Create Excel instance] Warning: failed to set Excel caption: {0}, stack: {1}",
                    ex.Message, ex.StackTrace));
            }
            try {
                // The caption is read back, so the logged value is what Excel reports. It stays
                // null on failure.
                oExcelCaption = oExcel.Caption;
            }
            catch (Exception ex) {
                new ErrorLog().AddMessage(string.Format("[Create Excel instance] Warning: failed to get Excel caption: {0}, stack: {1}",
                    ex.Message, ex.StackTrace));
            }
            
            try {
                oExcelHwnd = oExcel.Parent.Hwnd;
            } catch(Exception ex) {
                new ErrorLog().AddMessage(string.Format("[Create Excel instance] Warning: failed to get Excel HWND: {0}, stack: {1}",
                    ex.Message, ex.StackTrace));
            }

            OfficeAppInstanceId excelInstanceId = LogCreateOfficeAppInstance(reason, oExcelCaption, oExcelHwnd, possiblePids);

            ExcelInstanceInfo excelInstanceInfo = new ExcelInstanceInfo(excelInstanceId, oExcel);

            return excelInstanceInfo;
        }

        /// <summary>
        /// Process name without extension.
        /// </summary>
        protected override string GetProcessName() {
            return "EXCEL";
        }

        // Static function so that we don't need to pass
        // around an additional instance to this class.
        // It should simplify the code.
        public static void Kill(ExcelInstanceInfo excelInstanceInfo) { 
            // Null is ignored. A new killer is made per call, so callers need to keep only the
            // instance info.
            if (excelInstanceInfo != null) {
                ExcelKiller excelKiller = new ExcelKiller();
                excelKiller.KillOfficeAppInstance(excelInstanceInfo.excelInstanceId);
            }
        }
    }

    // A class which holds information on Excel instance.
    internal class ExcelInstanceInfo {
        public OfficeAppInstanceId excelInstanceId {
            get;
            private set;
        }

        public Excel.Application oExcel;

        public ExcelInstanceInfo(OfficeAppInstanceId excelInstanceId, Excel.Application oExcel) {
            this.excelInstanceId = excelInstanceId;
            this.oExcel = oExcel;
        }
    }
}
