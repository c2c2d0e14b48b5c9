// Stand-in for Microsoft.Office.Interop.Excel: a worksheet's cells held in a dictionary.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    internal class Cell
    {
        public object Value;
        public string Formula;
        public object NumberFormat = "General";
        public bool Bold;
        public string Hyperlink;
    }

    public class Worksheet
    {
        internal const int MaxRows = 1048576, MaxCols = 16384;
        internal readonly Workbook wb;
        internal readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        internal readonly Dictionary<int, int> rowOutline = new Dictionary<int, int>();
        internal readonly List<Shape> shapes = new List<Shape>();

        internal Worksheet(Workbook wb, string name) { this.wb = wb; Name = name; }

        public string Name { get; set; }
        public Range Cells { get { return new Range(this, 1, 1, MaxRows, MaxCols); } }
        public Hyperlinks Hyperlinks { get { return new Hyperlinks(); } }
        public Shapes Shapes { get { return new Shapes(this); } }

        internal static long Key(int row, int col) { return (long)row * (MaxCols + 1) + col; }

        internal Cell GetCell(int row, int col, bool create)
        {
            Cell c;
            if (!cells.TryGetValue(Key(row, col), out c) && create)
                cells[Key(row, col)] = c = new Cell();
            return c;
        }

        /// <summary>The smallest block holding every cell with content; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 1, c2 = 1;
                foreach (KeyValuePair<long, Cell> kv in cells)
                {
                    if (kv.Value.Value == null && kv.Value.Formula == null) continue;
                    int r = (int)(kv.Key / (MaxCols + 1)), c = (int)(kv.Key % (MaxCols + 1));
                    r1 = Math.Min(r1, r); c1 = Math.Min(c1, c); r2 = Math.Max(r2, r); c2 = Math.Max(c2, c);
                }
                return r1 == int.MaxValue ? new Range(this, 1, 1, 1, 1) : new Range(this, r1, c1, r2, c2);
            }
        }

        public Range get_Range(object Cell1, [Optional] object Cell2)
        {
            return Range.Parse(this, 1, 1, Cell1, Cell2);
        }

        public void Delete()
        {
            wb.sheets.Remove(this);
            if (wb.activeSheet == this) wb.activeSheet = wb.sheets.Count > 0 ? wb.sheets[0] : null;
        }

        public void Activate() { wb.activeSheet = this; }
        public void Select([Optional] object Replace) { wb.activeSheet = this; }

        /// <summary>Formulas are kept as text; the stand-in does not evaluate them.</summary>
        public void Calculate() { }

        public ChartObjects ChartObjects([Optional] object Index)
        {
            return new ChartObjects(this);
        }

        public object Pictures([Optional] object Index)
        {
            List<Shape> pics = shapes.FindAll(s => s.picture != null);
            return Index == null || Index == Type.Missing ? (object)pics : pics[Convert.ToInt32(Index) - 1].picture;
        }

        /// <summary>Pastes what CopyPicture left on the clipboard as a picture.</summary>
        public void Paste([Optional] object Destination, [Optional] object Link)
        {
            if (wb.app.clipboard == null)
                throw new COMException("Microsoft Office Excel cannot paste the data.");
            Shape s = new Shape(this) { picture = new Picture(wb.app.clipboard) };
            s.Width = (float)s.picture.Width; s.Height = (float)s.picture.Height;
            shapes.Add(s);
        }

        /// <summary>With no printer here, only printing to a file writes anything.</summary>
        public object PrintOut([Optional] object From, [Optional] object To, [Optional] object Copies, [Optional] object Preview,
            [Optional] object ActivePrinter, [Optional] object PrintToFile, [Optional] object Collate, [Optional] object PrToFileName,
            [Optional] object IgnorePrintAreas)
        {
            if (PrintToFile is bool && (bool)PrintToFile && PrToFileName is string)
                WorkbookFile.WriteText((string)PrToFileName, new List<Range> { UsedRange });
            return null;
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, [Optional] object Filename, [Optional] object Quality,
            [Optional] object IncludeDocProperties, [Optional] object IgnorePrintAreas, [Optional] object From,
            [Optional] object To, [Optional] object OpenAfterPublish, [Optional] object FixedFormatExtClassPtr)
        {
            UsedRange.ExportAsFixedFormat(Type, Filename);
        }
    }

    public class Font
    {
        readonly Range range;
        internal Font(Range range) { this.range = range; }

        public object Bold
        {
            get { Cell c = range.ws.GetCell(range.r1, range.c1, false); return c != null && c.Bold; }
            set { range.ForEach(true, c => c.Bold = Convert.ToBoolean(value)); }
        }
    }

    public class Hyperlinks
    {
        public object Add(object Anchor, string Address, [Optional] object SubAddress, [Optional] object ScreenTip, [Optional] object TextToDisplay)
        {
            Range r = (Range)Anchor;
            r.ForEach(true, c => { c.Hyperlink = Address; if (TextToDisplay is string) c.Value = TextToDisplay; });
            return new Hyperlink { Address = Address };
        }
    }

    public class Hyperlink
    {
        public string Address { get; set; }
    }
}
