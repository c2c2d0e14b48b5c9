// Stand-in for Microsoft.Office.Interop.Excel: workbook and sheet collections kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal readonly ApplicationClass app;
        /// <summary>Worksheets and chart sheets, in tab order.</summary>
        internal readonly List<object> sheets = new List<object>();
        /// <summary>Package parts read from the file that the stand-in does not model, written back on save.</summary>
        internal readonly Dictionary<string, byte[]> otherParts = new Dictionary<string, byte[]>();

        internal Workbook(ApplicationClass app, string fullName) { this.app = app; FullName = fullName; }

        public string FullName { get; private set; }
        public string Name { get { return FullName == null ? "Book1" : Path.GetFileName(FullName); } }
        /// <summary>The format the workbook's file has, by its extension.</summary>
        public XlFileFormat FileFormat
        {
            get
            {
                string ext = FullName == null ? "" : Path.GetExtension(FullName).ToLowerInvariant();
                return ext == ".xls" ? XlFileFormat.xlExcel8 : ext == ".xlsm" ? XlFileFormat.xlOpenXMLWorkbookMacroEnabled : XlFileFormat.xlOpenXMLWorkbook;
            }
        }
        public VBProject VBProject { get; } = new VBProject();
        public Sheets Sheets { get { return new Sheets(this, null); } }
        public Sheets Worksheets { get { return new Sheets(this, typeof(Worksheet)); } }
        public Sheets Charts { get { return new Sheets(this, typeof(Chart)); } }
        public PublishObjects PublishObjects { get { return new PublishObjects(this); } }
        internal object activeSheet;

        /// <summary>The stand-in's workbooks hold no external data connections.</summary>
        public void RefreshAll() { }

        public void SaveAs([Optional] object Filename, [Optional] object FileFormat, [Optional] object Password,
            [Optional] object WriteResPassword, [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup,
            [Optional] object AccessMode, [Optional] object ConflictResolution,
            [Optional] object AddToMru, [Optional] object TextCodepage, [Optional] object TextVisualLayout, [Optional] object Local)
        {
            string path = (string)Filename;
            if (FileFormat is XlFileFormat && (XlFileFormat)FileFormat == XlFileFormat.xlHtml)
            {
                WorkbookFile.WriteHtml(path, sheets, null);
                return;
            }
            WorkbookFile.Save(this, path);
            FullName = path;
        }

        public void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges && FullName != null)
                WorkbookFile.Save(this, FullName);
            app.Workbooks.items.Remove(this);
            if (app.ActiveWorkbook == this)
                app.ActiveWorkbook = app.Workbooks.items.Count > 0 ? app.Workbooks.items[app.Workbooks.items.Count - 1] : null;
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, [Optional] object Filename, [Optional] object Quality,
            [Optional] object IncludeDocProperties, [Optional] object IgnorePrintAreas, [Optional] object From,
            [Optional] object To, [Optional] object OpenAfterPublish, [Optional] object FixedFormatExtClassPtr)
        {
            WorkbookFile.WriteText((string)Filename, sheets.FindAll(s => s is Worksheet).ConvertAll(s => ((Worksheet)s).UsedRange));
        }

        internal string UniqueName(string prefix)
        {
            for (int n = 1; ; n++)
            {
                string name = prefix + n;
                if (!sheets.Exists(s => string.Equals(SheetName(s), name, StringComparison.OrdinalIgnoreCase)))
                    return name;
            }
        }

        internal static string SheetName(object s) { return s is Worksheet ? ((Worksheet)s).Name : ((Chart)s).Name; }
    }

    /// <summary>A view on the workbook's sheets: all of them, or only worksheets, or only chart sheets.</summary>
    public class Sheets : IEnumerable
    {
        readonly Workbook wb;
        readonly Type kind;
        internal Sheets(Workbook wb, Type kind) { this.wb = wb; this.kind = kind; }

        List<object> List { get { return kind == null ? wb.sheets : wb.sheets.FindAll(s => s.GetType() == kind); } }

        public int Count { get { return List.Count; } }
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object Index] { get { return get_Item(Index); } }

        public object get_Item(object Index)
        {
            if (Index is string)
                return List.Find(s => string.Equals(Workbook.SheetName(s), (string)Index, StringComparison.OrdinalIgnoreCase));
            return List[Convert.ToInt32(Index) - 1];
        }

        /// <summary>Adds a chart sheet (chart view) or a worksheet; with no Before/After it goes before the active sheet.</summary>
        public object Add([Optional] object Before, [Optional] object After, [Optional] object Count, [Optional] object Type)
        {
            object sheet = kind == typeof(Chart) ? (object)new Chart(wb, wb.UniqueName("Chart")) : new Worksheet(wb, wb.UniqueName("Sheet"));
            int at = After != null && After != System.Type.Missing ? wb.sheets.IndexOf(After) + 1
                : Before != null && Before != System.Type.Missing ? wb.sheets.IndexOf(Before)
                : Math.Max(0, wb.sheets.IndexOf(wb.activeSheet));
            wb.sheets.Insert(at, sheet);
            wb.activeSheet = sheet;
            if (sheet is Chart) wb.app.ActiveChart = (Chart)sheet;
            return sheet;
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class PublishObjects
    {
        readonly Workbook wb;
        internal PublishObjects(Workbook wb) { this.wb = wb; }

        public PublishObject Add(XlSourceType SourceType, string Filename, [Optional] object Sheet, [Optional] object Source,
            [Optional] object HtmlType, [Optional] object DivID, [Optional] object Title)
        {
            Worksheet ws = (Worksheet)wb.Sheets.get_Item(Sheet);
            Range range = SourceType == XlSourceType.xlSourceRange ? ws.get_Range(Source) : ws.UsedRange;
            return new PublishObject(Filename, range);
        }
    }

    public class PublishObject
    {
        readonly string filename;
        readonly Range range;
        internal PublishObject(string filename, Range range) { this.filename = filename; this.range = range; }

        public void Publish([Optional] object Create)
        {
            WorkbookFile.WriteHtml(filename, null, range);
        }
    }
}
