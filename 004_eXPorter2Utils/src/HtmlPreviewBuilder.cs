/*
 * Writes an HTML table that previews spreadsheet data, with lettered column headers and numbered
 * rows, into any IHtmlStream; HtmlStringBuilder is the in-memory stream. Callers emit in this
 * order: AddHtmlStart for the style block and opening table tag, then AddFirstRow for the header.
 * Each row follows as AddRowStart, one AddCell per column and AddRowEnd, and AddHtmlEnd comes
 * last. Nothing checks that order, so skipping a call leaves unbalanced tags.
 */
using System.Text;
using System.Drawing;

namespace eXPorter2Utils
{
    #region IHtmlStream and its implementations
    
    /// <summary>
    /// Collects everything in the public builder; ToString returns the markup written so far.
    /// </summary>
    public class HtmlStringBuilder : IHtmlStream
    {
        public StringBuilder builder = new StringBuilder();

        public void AppendLine(string text)
        {
            builder.AppendLine(text);
        }

        public void Append(string text)
        {
            builder.Append(text);
        }

        public void Append(double num)
        {
            builder.Append(num);
        }
        
        public void Append(int num)
        {
            builder.Append(num);
        }

        public override string ToString()
        {
            return builder.ToString();
        }

        /// <summary>
        /// There is nothing to release, so closing is a no-op and the text stays available.
        /// </summary>
        public void Close() {}
    }

    #endregion

    public class HtmlPreviewBuilder
    {
        /// <summary>
        /// Outputs Column Headers i.e. A, B, C, D... or AA, AB, AC...
        /// </summary>
        public static void AddFirstRow(IHtmlStream builder, int firstCol, int lastCol)
        {
            // The classes tableHeader and bold refer to rules written by AddHtmlStart.
            builder.AppendLine("<tr class='tableHeader bold' align='center'>");
            // Empty corner cell that sits above the row-number column emitted by AddRowStart.
            builder.AppendLine("<th scope='col'>&nbsp;</th>");
            // Both bounds are inclusive, and captions come from Utils.GenerateExcelColumnCaption.
            // If firstCol is greater than lastCol, only the corner cell is written.
            for (int i = firstCol; i <= lastCol; i++)
            {
                builder.Append("<th scope='col'>");
                builder.Append(Utils.GenerateExcelColumnCaption(i));
                builder.AppendLine("</th>");
            }                    
            builder.AppendLine("</tr>");
        }

        /// <summary>
        /// Add a cell value. Color is optional - "null" could be supplied.
        /// </summary>
        public static void AddCell(IHtmlStream builder, string text, bool right, Color? bgColor)
        {
            builder.Append("<td ");
            // Only red, green and blue are used, so alpha is dropped; Color.FromArgb(255, 128, 0)
            // yields style='background-color:rgb(255,128,0);'.
            if (bgColor != null)
            {
                builder.Append(string.Format("style='background-color:rgb({0},{1},{2});' ",
                    bgColor.Value.R, bgColor.Value.G, bgColor.Value.B));
            }
            builder.Append("align='");
            builder.Append(right ? "right" : "left");
            builder.AppendLine("'>");
            // The text is written as given, without encoding, so any markup in it becomes part of
            // the cell.
            builder.AppendLine(text);
            builder.AppendLine("</td>");
        }

        public static void AddRowStart(IHtmlStream builder, int rowNum)
        {
            builder.AppendLine("<tr class='tableItem' style='height:12px;'>");
            // The leading cell holds the row number and uses header styling, so it lines up under
            // the corner cell from AddFirstRow.
            builder.Append("<td class='tableHeader' align='center' style='width:30px;'>");
            builder.Append(rowNum);
            builder.AppendLine("</td>");
        }
        
        public static void AddRowEnd(IHtmlStream builder) 
        {
            builder.AppendLine("</tr>");
        }

        public static void AddHtmlStart(IHtmlStream builder, string tableWidth)
        {
            builder.AppendLine("<style>");
            builder.AppendLine("table.table");
            builder.AppendLine("{");
            builder.AppendLine("border-width: 1px;");
            builder.AppendLine("border-spacing: ;");
            builder.AppendLine("border-style: outset;");
            builder.AppendLine("border-color: #A9A9A9;");
            builder.AppendLine("border-collapse: collapse;");
            builder.AppendLine("}");            
            builder.AppendLine("table.table th ");
            builder.AppendLine("{");
            builder.AppendLine("border-width: 1px;");
            builder.AppendLine("padding: 1px;");
            builder.AppendLine("border-style: inset;");
            builder.AppendLine("border-color: #A9A9A9;");
            builder.AppendLine("}");
            builder.AppendLine("table.table td ");
            builder.AppendLine("{");
            builder.AppendLine("border-width: 1px;");
            builder.AppendLine("padding: 1px;");
            builder.AppendLine("border-style: inset;");
            builder.AppendLine("border-color: #A9A9A9;");
            builder.AppendLine("}");
            builder.AppendLine(".table");
            builder.AppendLine("{");
            builder.AppendLine("background-color:white;");
            builder.AppendLine("color:black;");
            builder.AppendLine("font-family:Tahoma,Helvetica,sans-serif;");
            builder.AppendLine("font-size:9pt;");
            builder.AppendLine("font-weight:normal;");
            builder.AppendLine("}");
            builder.AppendLine(".tableHeader,");
            builder.AppendLine(".tableHeader th");
            builder.AppendLine("{");
            builder.AppendLine("background-color:#DCDCDC;");
            builder.AppendLine("color:black;");
            builder.AppendLine("font-family:Tahoma,Helvetica,sans-serif;");
            builder.AppendLine("height:20px;");
            builder.AppendLine("font-weight:normal;");
            builder.AppendLine("text-decoration:none;");
            builder.AppendLine("font-size:12px;");
            builder.AppendLine("}");
            builder.AppendLine(".tableItem");
            builder.AppendLine("{");
            builder.AppendLine("background-color:white;");
            builder.AppendLine("font-family:Tahoma,Helvetica,sans-serif;");
            builder.AppendLine("font-size:9pt;");
            builder.AppendLine("font-weight:normal;");
            builder.AppendLine("height:20px;");
            builder.AppendLine("}");
            builder.AppendLine(".nowrap,");
            builder.AppendLine(".nowrap th,");
            builder.AppendLine(".nowrap td");
            builder.AppendLine("{");
            builder.AppendLine("white-space:nowrap;");
            builder.AppendLine("}");
            builder.AppendLine(".bold th,");
            builder.AppendLine(".bold td");
            builder.AppendLine("{");
            builder.AppendLine("font-weight:bold;");
            builder.AppendLine("}");
            builder.AppendLine("</style>");
            // A null or empty tableWidth adds no width, while "100%" inserts "width:100%;" before
            // border-collapse. The table element stays open until AddHtmlEnd.
            builder.AppendLine(string.Format("<table class='table nowrap' cellspacing='0' rules='all' border='1' style='border-color:Gray;{0}border-collapse:collapse;'>",
                string.IsNullOrEmpty(tableWidth) ? "" : "width:" + tableWidth + ";"
            ));
        }

        public static void AddHtmlEnd(IHtmlStream builder)
        {
            // Closes only the table; the style block written by AddHtmlStart is already complete.
            builder.AppendLine("</table>");
        }
    }
}
