// Stand-in for Microsoft.Office.Interop.Excel: the Excel application object, in memory, no process.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The application interface; "new Application()" creates an ApplicationClass, as with the interop coclass.</summary>
    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        Workbooks Workbooks { get; }
        string Version { get; }
        string Caption { get; set; }
        Application Parent { get; }
        Application Application { get; }
        int Hwnd { get; }
        bool DisplayAlerts { get; set; }
        bool ScreenUpdating { get; set; }
        bool Visible { get; set; }
        bool UserControl { get; set; }
        bool Interactive { get; set; }
        bool IgnoreRemoteRequests { get; set; }
        XlCalculation Calculation { get; set; }
        Workbook ActiveWorkbook { get; }
        Chart ActiveChart { get; }
        Sheets Charts { get; }
        void Quit();
        object Run([Optional] object Macro);
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass() { Workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get; private set; }
        public string Version { get { return "16.0"; } }
        public string Caption { get; set; } = "Excel";
        public Application Parent { get { return this; } }
        public Application Application { get { return this; } }
        /// <summary>The stand-in has no window.</summary>
        public int Hwnd { get { return 0; } }
        public bool DisplayAlerts { get; set; } = true;
        public bool ScreenUpdating { get; set; } = true;
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public bool Interactive { get; set; } = true;
        public bool IgnoreRemoteRequests { get; set; }
        public XlCalculation Calculation { get; set; } = XlCalculation.xlCalculationAutomatic;
        public Workbook ActiveWorkbook { get; internal set; }
        public Chart ActiveChart { get; internal set; }
        public Sheets Charts { get { return ActiveWorkbook.Charts; } }
        /// <summary>What CopyPicture put on the clipboard.</summary>
        internal Bitmap clipboard;

        public void Quit()
        {
            foreach (Workbook wb in new List<Workbook>(Workbooks.items)) wb.Close(false);
        }

        /// <summary>Finds the macro's Sub in the open workbooks; the stand-in has no VBA engine to run its body.</summary>
        public object Run([Optional] object Macro)
        {
            string name = Convert.ToString(Macro);
            foreach (Workbook wb in Workbooks.items)
                foreach (Microsoft.Vbe.Interop.VBComponent c in wb.VBProject.VBComponents)
                    for (int i = 1; i <= c.CodeModule.CountOfLines; i++)
                    {
                        string l = c.CodeModule.get_Lines(i, 1).Trim();
                        if (l.StartsWith("Sub " + name + "(", StringComparison.OrdinalIgnoreCase) || l.StartsWith("Public Sub " + name + "(", StringComparison.OrdinalIgnoreCase))
                            return null;
                    }
            throw new COMException(string.Format("Cannot run the macro '{0}'. The macro may not be available in this workbook.", name));
        }
    }


    public class Workbooks : IEnumerable
    {
        readonly ApplicationClass app;
        internal readonly List<Workbook> items = new List<Workbook>();
        internal Workbooks(ApplicationClass app) { this.app = app; }

        public int Count { get { return items.Count; } }

        public Workbook Add([Optional] object Template)
        {
            Workbook wb = new Workbook(app, null);
            wb.sheets.Add(new Worksheet(wb, "Sheet1"));
            return Opened(wb);
        }

        public Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format,
            [Optional] object Password, [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended,
            [Optional] object Origin, [Optional] object Delimiter, [Optional] object Editable, [Optional] object Notify,
            [Optional] object Converter, [Optional] object AddToMru, [Optional] object Local, [Optional] object CorruptLoad)
        {
            if (!File.Exists(Filename))
                throw new COMException(string.Format("'{0}' could not be found.", Filename));
            Workbook wb = new Workbook(app, Filename);
            WorkbookFile.Load(wb, Filename);
            return Opened(wb);
        }

        Workbook Opened(Workbook wb)
        {
            items.Add(wb);
            app.ActiveWorkbook = wb;
            return wb;
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
