// Stand-in for Microsoft.Office.Interop.Excel: a block of cells on a stand-in worksheet.
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal readonly Worksheet ws;
        internal readonly int r1, c1, r2, c2;
        /// <summary>'r' for a Rows view, 'c' for a Columns view, else cells.</summary>
        readonly char countBy;

        internal Range(Worksheet ws, int r1, int c1, int r2, int c2, char countBy = ' ')
        {
            this.ws = ws; this.r1 = Math.Min(r1, r2); this.c1 = Math.Min(c1, c2); this.r2 = Math.Max(r1, r2); this.c2 = Math.Max(c1, c2); this.countBy = countBy;
        }

        static readonly Regex a1 = new Regex(@"^\$?([A-Za-z]+)\$?(\d+)(?::\$?([A-Za-z]+)\$?(\d+))?$");

        /// <summary>Cell1/Cell2 are A1 references (relative to row0/col0) or ranges; the result spans both.</summary>
        internal static Range Parse(Worksheet ws, int row0, int col0, object Cell1, object Cell2)
        {
            Range a = Cell1 as Range ?? FromA1(ws, row0, col0, (string)Cell1);
            if (Cell2 == null || Cell2 == Type.Missing) return a;
            Range b = Cell2 as Range ?? FromA1(ws, row0, col0, (string)Cell2);
            return new Range(ws, Math.Min(a.r1, b.r1), Math.Min(a.c1, b.c1), Math.Max(a.r2, b.r2), Math.Max(a.c2, b.c2));
        }

        static Range FromA1(Worksheet ws, int row0, int col0, string address)
        {
            Match m = a1.Match(address);
            if (!m.Success) throw new COMException("Exception from HRESULT: 0x800A03EC");
            int ra = int.Parse(m.Groups[2].Value) + row0 - 1, ca = ColumnNumber(m.Groups[1].Value) + col0 - 1;
            if (!m.Groups[3].Success) return new Range(ws, ra, ca, ra, ca);
            return new Range(ws, ra, ca, int.Parse(m.Groups[4].Value) + row0 - 1, ColumnNumber(m.Groups[3].Value) + col0 - 1);
        }

        internal static int ColumnNumber(string letters)
        {
            int n = 0;
            foreach (char ch in letters.ToUpperInvariant()) n = n * 26 + (ch - 'A' + 1);
            return n;
        }

        internal static string ColumnLetters(int col)
        {
            string s = "";
            for (; col > 0; col = (col - 1) / 26) s = (char)('A' + (col - 1) % 26) + s;
            return s;
        }

        public Range this[object RowIndex, [Optional] object ColumnIndex]
        {
            get
            {
                int r = r1 + Convert.ToInt32(RowIndex) - 1, c = c1 + (ColumnIndex == null || ColumnIndex == Type.Missing ? 0 : Convert.ToInt32(ColumnIndex) - 1);
                return new Range(ws, r, c, r, c);
            }
        }

        public Range get_Range(object Cell1, [Optional] object Cell2) { return Parse(ws, r1, c1, Cell1, Cell2); }

        public int Count { get { return countBy == 'r' ? r2 - r1 + 1 : countBy == 'c' ? c2 - c1 + 1 : (r2 - r1 + 1) * (c2 - c1 + 1); } }
        public Range Rows { get { return new Range(ws, r1, c1, r2, c2, 'r'); } }
        public Range Columns { get { return new Range(ws, r1, c1, r2, c2, 'c'); } }
        public Range EntireRow { get { return new Range(ws, r1, 1, r2, Worksheet.MaxCols); } }
        public Range EntireColumn { get { return new Range(ws, 1, c1, Worksheet.MaxRows, c2); } }
        public Font Font { get { return new Font(this); } }

        /// <summary>Runs action on the existing cells of the block, or on every cell when create is set.</summary>
        internal void ForEach(bool create, Action<Cell> action)
        {
            if (create)
            {
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++) action(ws.GetCell(r, c, true));
                return;
            }
            foreach (var kv in ws.cells)
            {
                int r = (int)(kv.Key / (Worksheet.MaxCols + 1)), c = (int)(kv.Key % (Worksheet.MaxCols + 1));
                if (r >= r1 && r <= r2 && c >= c1 && c <= c2) action(kv.Value);
            }
        }

        /// <summary>One cell gives its value; a block gives a one-based object[,], as Excel does.</summary>
        public object Value
        {
            get
            {
                if (r1 == r2 && c1 == c2) { Cell cell = ws.GetCell(r1, c1, false); return cell == null ? null : cell.Formula ?? cell.Value; }
                object[,] v = (object[,])Array.CreateInstance(typeof(object), new[] { r2 - r1 + 1, c2 - c1 + 1 }, new[] { 1, 1 });
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++) { Cell cell = ws.GetCell(r, c, false); v[r - r1 + 1, c - c1 + 1] = cell == null ? null : cell.Formula ?? cell.Value; }
                return v;
            }
            set
            {
                Array arr = value as Array;
                if (arr == null || arr.Rank != 2) { ForEach(true, c => Store(c, value)); return; }
                int lr = arr.GetLowerBound(0), lc = arr.GetLowerBound(1);
                for (int r = 0; r < arr.GetLength(0) && r1 + r <= r2; r++)
                    for (int c = 0; c < arr.GetLength(1) && c1 + c <= c2; c++)
                        Store(ws.GetCell(r1 + r, c1 + c, true), arr.GetValue(lr + r, lc + c));
            }
        }

        public object Value2 { get { return Value; } set { Value = value; } }

        public object Formula
        {
            get { Cell c = ws.GetCell(r1, c1, false); return c == null ? "" : c.Formula ?? Convert.ToString(c.Value, CultureInfo.InvariantCulture); }
            set { Value = value; }
        }

        /// <summary>A leading apostrophe stores the rest as text; a leading "=" stores a formula.</summary>
        static void Store(Cell cell, object value)
        {
            string s = value as string;
            cell.Formula = null;
            if (s != null && s.StartsWith("'")) cell.Value = s.Substring(1);
            else if (s != null && s.StartsWith("=") && s.Length > 1) { cell.Formula = s; cell.Value = null; }
            else cell.Value = s == "" ? null : value;
        }

        public object NumberFormat
        {
            get { Cell c = ws.GetCell(r1, c1, false); return c == null ? "General" : c.NumberFormat; }
            set { ForEach(true, c => c.NumberFormat = value); }
        }

        /// <summary>The first cell as displayed: its value in its number format.</summary>
        public object Text { get { return CellText(ws.GetCell(r1, c1, false)); } }

        internal static string CellText(Cell c)
        {
            if (c == null) return "";
            if (c.Formula != null) return c.Formula;
            string fmt = c.NumberFormat as string;
            if (c.Value is DateTime)
                return ((DateTime)c.Value).ToString(fmt != null && fmt.Contains("h") ? "yyyy-MM-dd HH:mm" : "yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (c.Value is IFormattable && !(c.Value is Enum) && fmt != null && fmt != "General" && fmt != "@")
                return ((IFormattable)c.Value).ToString(fmt, CultureInfo.InvariantCulture);
            return Convert.ToString(c.Value, CultureInfo.InvariantCulture) ?? "";
        }

        public object ClearFormats() { ForEach(false, c => { c.NumberFormat = "General"; c.Bold = false; }); return null; }
        public object ClearContents() { ForEach(false, c => { c.Value = null; c.Formula = null; }); return null; }

        public object OutlineLevel
        {
            get { int l; return ws.rowOutline.TryGetValue(r1, out l) ? l : 1; }
            set { for (int r = r1; r <= r2; r++) ws.rowOutline[r] = Convert.ToInt32(value); }
        }

        /// <summary>Column widths are not kept by the stand-in.</summary>
        public object AutoFit() { return null; }

        public string get_Address([Optional] object RowAbsolute, [Optional] object ColumnAbsolute, [Optional] object ReferenceStyle,
            [Optional] object External, [Optional] object RelativeTo)
        {
            string first = string.Format("${0}${1}", ColumnLetters(c1), r1);
            return r1 == r2 && c1 == c2 ? first : string.Format("{0}:${1}${2}", first, ColumnLetters(c2), r2);
        }

        /// <summary>Draws the block's cell texts into a bitmap and keeps it as the application's clipboard.</summary>
        public object CopyPicture([Optional] object Appearance, [Optional] object Format)
        {
            const int cw = 64, rh = 20;
            Bitmap bmp = new Bitmap((c2 - c1 + 1) * cw + 1, (r2 - r1 + 1) * rh + 1);
            using (Graphics g = Graphics.FromImage(bmp))
            using (System.Drawing.Font f = new System.Drawing.Font(FontFamily.GenericSansSerif, 8))
            {
                g.Clear(Color.White);
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                    {
                        RectangleF box = new RectangleF((c - c1) * cw, (r - r1) * rh, cw, rh);
                        g.DrawRectangle(Pens.LightGray, box.X, box.Y, cw, rh);
                        g.DrawString(CellText(ws.GetCell(r, c, false)), f, Brushes.Black, box);
                    }
            }
            ws.wb.app.clipboard = bmp;
            return true;
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, [Optional] object Filename, [Optional] object Quality,
            [Optional] object IncludeDocProperties, [Optional] object IgnorePrintAreas, [Optional] object From,
            [Optional] object To, [Optional] object OpenAfterPublish, [Optional] object FixedFormatExtClassPtr)
        {
            WorkbookFile.WriteText((string)Filename, new System.Collections.Generic.List<Range> { this });
        }
    }
}
