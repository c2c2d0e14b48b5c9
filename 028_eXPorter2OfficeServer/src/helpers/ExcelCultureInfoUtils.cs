/*
 * Switches the calling thread to en-US culture and adds a new workbook to the given Excel
 * application through a late-bound call. On Dispose it restores the culture the thread had before,
 * so the en-US setting lasts until disposal.
 */
using System;

using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Threading;
using System.Globalization;

using eXPorter2Utils;

namespace eXPorter2OfficeServer.helpers {
  class ExcelCultureInfoUtils : IDisposable {
    CultureInfo orgCultureInfo = null;
    public ExcelCultureInfoUtils(ref Microsoft.Office.Interop.Excel.Application oExcel) {
      if(oExcel != null) {
        try {
          // Saved before the switch so Dispose can restore it. With a null oExcel nothing is
          // saved, and Dispose then leaves the culture alone.
          orgCultureInfo = Thread.CurrentThread.CurrentCulture;

          Workbooks oBooks = oExcel.Workbooks;
          Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
          CultureInfo objNewCI = new CultureInfo("en-US");
          // Workbooks.Add is invoked by reflection with an en-US culture for the call. Any failure
          // is swallowed, and the thread may already have been switched to en-US by then.
          oBooks.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, oBooks, null, objNewCI);
          Marshal.ReleaseComObject(oBooks);
          oBooks = null;
        } catch {
        }
      }
    }

    private void SetLocalCulture() {
      if(orgCultureInfo != null) {
        try {
          Thread.CurrentThread.CurrentCulture = orgCultureInfo;
        } catch {
        }
      }
    }

    public void Dispose() {
      SetLocalCulture();
    }
  }
}
