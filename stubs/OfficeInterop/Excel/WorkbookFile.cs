// Stand-in for Microsoft.Office.Interop.Excel: reads and writes the stand-in's plain workbook files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A workbook is saved as a zip package: [Content_Types].xml, _rels/.rels, xl/workbook.xml listing
    /// the sheets, one plain XML part per worksheet (one c element per cell), VBA modules as text
    /// under xl/vba/. Parts it does not know (e.g. docProps/custom.xml) are kept as read.
    /// </summary>
    internal static class WorkbookFile
    {
        const string ContentTypes = "[Content_Types].xml", Rels = "_rels/.rels", WorkbookPart = "xl/workbook.xml";

        public static void Save(Workbook wb, string path)
        {
            Dictionary<string, byte[]> parts = new Dictionary<string, byte[]>(wb.otherParts);
            if (!parts.ContainsKey(ContentTypes))
                parts[ContentTypes] = Xml(new XElement(XName.Get("Types", "http://schemas.openxmlformats.org/package/2006/content-types"),
                    new XElement(XName.Get("Default", "http://schemas.openxmlformats.org/package/2006/content-types"), new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml"))));
            if (!parts.ContainsKey(Rels))
                parts[Rels] = Xml(new XElement(XName.Get("Relationships", "http://schemas.openxmlformats.org/package/2006/relationships")));
            XElement book = new XElement("workbook");
            int n = 0;
            foreach (object s in wb.sheets)
            {
                Worksheet ws = s as Worksheet;
                string part = ws != null ? string.Format("xl/worksheets/sheet{0}.xml", ++n) : null;
                book.Add(new XElement("sheet", new XAttribute("name", Workbook.SheetName(s)), part != null ? new XAttribute("part", part) : null));
                if (ws == null) continue;
                XElement sheet = new XElement("worksheet");
                foreach (KeyValuePair<long, Cell> kv in ws.cells)
                {
                    Cell c = kv.Value;
                    if (c.Value == null && c.Formula == null) continue;
                    int r = (int)(kv.Key / (Worksheet.MaxCols + 1)), col = (int)(kv.Key % (Worksheet.MaxCols + 1));
                    string t = c.Value is DateTime ? "d" : c.Value is bool ? "b" : c.Value is string || c.Value == null ? "s" : "n";
                    sheet.Add(new XElement("c", new XAttribute("r", Range.ColumnLetters(col) + r), new XAttribute("t", t),
                        c.Formula != null ? new XAttribute("f", c.Formula) : null,
                        new XAttribute("nf", Convert.ToString(c.NumberFormat)), c.Bold ? new XAttribute("b", "1") : null,
                        c.Hyperlink != null ? new XAttribute("link", c.Hyperlink) : null,
                        c.Value is DateTime ? ((DateTime)c.Value).ToString("s") : Convert.ToString(c.Value, CultureInfo.InvariantCulture)));
                }
                parts[part] = Xml(sheet);
            }
            parts[WorkbookPart] = Xml(book);
            foreach (Microsoft.Vbe.Interop.VBComponent vbc in wb.VBProject.VBComponents)
                parts["xl/vba/" + vbc.Name + ".bas"] = Encoding.UTF8.GetBytes(vbc.CodeModule.Text);

            using (FileStream fs = new FileStream(path, FileMode.Create))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
                foreach (KeyValuePair<string, byte[]> p in parts)
                    using (Stream e = zip.CreateEntry(p.Key).Open()) e.Write(p.Value, 0, p.Value.Length);
        }

        public static void Load(Workbook wb, string path)
        {
            Dictionary<string, byte[]> parts = new Dictionary<string, byte[]>();
            using (ZipArchive zip = ZipFile(path))
                foreach (ZipArchiveEntry e in zip.Entries)
                    using (Stream s = e.Open())
                    using (MemoryStream ms = new MemoryStream()) { s.CopyTo(ms); parts[e.FullName.Replace('\\', '/')] = ms.ToArray(); }
            byte[] bookXml;
            if (!parts.TryGetValue(WorkbookPart, out bookXml))
                throw new System.Runtime.InteropServices.COMException(string.Format("Excel cannot open the file '{0}' because the file format or file extension is not valid.", Path.GetFileName(path)));
            foreach (XElement se in XDocument.Load(new MemoryStream(bookXml)).Descendants())
            {
                if (se.Name.LocalName != "sheet") continue;
                string part = (string)se.Attribute("part");
                if (part == null && se.Attribute("name") != null && (string)se.Attribute("kind") == "chart") continue;
                Worksheet ws = new Worksheet(wb, (string)se.Attribute("name"));
                wb.sheets.Add(ws);
                byte[] sheetXml;
                if (part == null || !parts.TryGetValue(part, out sheetXml)) continue;
                parts.Remove(part);
                foreach (XElement ce in XDocument.Load(new MemoryStream(sheetXml)).Root.Elements("c"))
                {
                    Range at = ws.get_Range((string)ce.Attribute("r"));
                    Cell c = ws.GetCell(at.r1, at.c1, true);
                    string t = (string)ce.Attribute("t"), v = ce.Value;
                    c.Formula = (string)ce.Attribute("f");
                    c.Value = c.Formula != null ? null : t == "d" ? (object)DateTime.Parse(v, CultureInfo.InvariantCulture) : t == "b" ? (object)bool.Parse(v)
                        : t == "n" ? (object)double.Parse(v, CultureInfo.InvariantCulture) : v;
                    c.NumberFormat = (string)ce.Attribute("nf") ?? "General";
                    c.Bold = (string)ce.Attribute("b") == "1";
                    c.Hyperlink = (string)ce.Attribute("link");
                }
            }
            parts.Remove(WorkbookPart);
            foreach (string key in new List<string>(parts.Keys))
                if (key.StartsWith("xl/vba/") && key.EndsWith(".bas"))
                {
                    wb.VBProject.VBComponents.Add(Path.GetFileNameWithoutExtension(key), Encoding.UTF8.GetString(parts[key]));
                    parts.Remove(key);
                }
            foreach (KeyValuePair<string, byte[]> p in parts) wb.otherParts[p.Key] = p.Value;
            wb.activeSheet = wb.sheets.Count > 0 ? wb.sheets[0] : null;
        }

        static ZipArchive ZipFile(string path)
        {
            try { return new ZipArchive(new MemoryStream(File.ReadAllBytes(path)), ZipArchiveMode.Read); }
            catch (InvalidDataException)
            {
                throw new System.Runtime.InteropServices.COMException(string.Format("Excel cannot open the file '{0}' because the file format or file extension is not valid.", Path.GetFileName(path)));
            }
        }

        static byte[] Xml(XElement e)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), e).Save(ms);
                return ms.ToArray();
            }
        }

        /// <summary>An HTML table per used range: every worksheet, or only the given range.</summary>
        public static void WriteHtml(string path, List<object> sheets, Range only)
        {
            List<Range> ranges = only != null ? new List<Range> { only } : sheets.FindAll(s => s is Worksheet).ConvertAll(s => ((Worksheet)s).UsedRange);
            StringBuilder sb = new StringBuilder("<html><body>\r\n");
            foreach (Range r in ranges)
            {
                sb.AppendFormat("<table title=\"{0}\">\r\n", WebUtility.HtmlEncode(r.ws.Name));
                for (int row = r.r1; row <= r.r2; row++)
                {
                    sb.Append("<tr>");
                    for (int col = r.c1; col <= r.c2; col++)
                        sb.AppendFormat("<td>{0}</td>", WebUtility.HtmlEncode(Range.CellText(r.ws.GetCell(row, col, false))));
                    sb.Append("</tr>\r\n");
                }
                sb.Append("</table>\r\n");
            }
            File.WriteAllText(path, sb.Append("</body></html>\r\n").ToString());
        }

        /// <summary>The fixed-layout (PDF/print) output of the stand-in: the cells' texts, tab separated.</summary>
        public static void WriteText(string path, List<Range> ranges)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Range r in ranges)
                for (int row = r.r1; row <= r.r2; row++)
                {
                    List<string> line = new List<string>();
                    for (int col = r.c1; col <= r.c2; col++) line.Add(Range.CellText(r.ws.GetCell(row, col, false)));
                    sb.AppendLine(string.Join("\t", line));
                }
            File.WriteAllText(path, sb.ToString());
        }
    }
}
