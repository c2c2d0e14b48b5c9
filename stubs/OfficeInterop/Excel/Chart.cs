// Stand-in for Microsoft.Office.Interop.Excel: charts, shapes and pictures as bitmaps in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>A chart sheet, or a chart embedded in a worksheet's shape; its picture is what was pasted into it.</summary>
    public class Chart
    {
        readonly Workbook wb;
        internal Bitmap image;
        internal Shape shape;

        internal Chart(Workbook wb, string name) { this.wb = wb; Name = name; }

        public string Name { get; set; }

        public Chart Location(XlChartLocation Where, [Optional] object Name)
        {
            if (Where == XlChartLocation.xlLocationAsObject)
            {
                Worksheet ws = (Worksheet)wb.Sheets.get_Item(Name);
                wb.sheets.Remove(this);
                shape = new Shape(ws) { chart = this, Width = 480, Height = 288 };
                ws.shapes.Add(shape);
            }
            wb.app.ActiveChart = this;
            return this;
        }

        public void Paste([Optional] object Type)
        {
            if (wb.app.clipboard == null)
                throw new COMException("Microsoft Office Excel cannot paste the data.");
            image = wb.app.clipboard;
        }

        /// <summary>Writes the chart's picture, drawn at the size of its shape, in the format named by FilterName.</summary>
        public bool Export(string Filename, [Optional] object FilterName, [Optional] object Interactive)
        {
            int w = shape != null ? (int)shape.Width : 480, h = shape != null ? (int)shape.Height : 288;
            using (Bitmap bmp = new Bitmap(Math.Max(1, w), Math.Max(1, h)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    if (image != null) g.DrawImage(image, 0, 0, w, h);
                }
                string f = Convert.ToString(FilterName).ToLowerInvariant();
                bmp.Save(Filename, f == "bmp" ? ImageFormat.Bmp : f == "gif" ? ImageFormat.Gif : f == "jpg" || f == "jpeg" ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return true;
        }
    }

    public class ChartObjects
    {
        readonly List<Shape> list;
        internal ChartObjects(Worksheet ws) { list = ws.shapes.FindAll(s => s.chart != null); }

        public int Count { get { return list.Count; } }
        public object Item(object Index) { return new ChartObject(list[Convert.ToInt32(Index) - 1]); }
    }

    public class ChartObject
    {
        readonly Shape shape;
        internal ChartObject(Shape shape) { this.shape = shape; }
        public Chart Chart { get { return shape.chart; } }
        public double Width { get { return shape.Width; } set { shape.Width = (float)value; } }
        public double Height { get { return shape.Height; } set { shape.Height = (float)value; } }
    }

    public class Shapes : IEnumerable
    {
        readonly Worksheet ws;
        internal Shapes(Worksheet ws) { this.ws = ws; }
        public int Count { get { return ws.shapes.Count; } }
        public Shape Item(object Index) { return ws.shapes[Convert.ToInt32(Index) - 1]; }
        public IEnumerator GetEnumerator() { return ws.shapes.GetEnumerator(); }
    }

    public class Shape
    {
        readonly Worksheet ws;
        internal Chart chart;
        internal Picture picture;
        float width, height;
        internal Shape(Worksheet ws) { this.ws = ws; }

        public float Left { get; set; }
        public float Top { get; set; }
        public Microsoft.Office.Core.MsoTriState LockAspectRatio { get; set; } = Microsoft.Office.Core.MsoTriState.msoFalse;
        public Chart Chart { get { return chart; } }

        /// <summary>With the aspect ratio locked, setting one side scales the other.</summary>
        public float Width
        {
            get { return width; }
            set { if (LockAspectRatio == Microsoft.Office.Core.MsoTriState.msoTrue && width > 0) height = height * value / width; width = value; }
        }

        public float Height
        {
            get { return height; }
            set { if (LockAspectRatio == Microsoft.Office.Core.MsoTriState.msoTrue && height > 0) width = width * value / height; height = value; }
        }

        /// <summary>Puts the shape's picture (a chart drawn at its size, or a pasted picture) on the clipboard.</summary>
        public void CopyPicture([Optional] object Appearance, [Optional] object Format)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, (int)width), Math.Max(1, (int)height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Bitmap src = chart != null ? chart.image : picture != null ? picture.image : null;
                if (src != null) g.DrawImage(src, 0, 0, bmp.Width, bmp.Height);
            }
            ws.wb.app.clipboard = bmp;
        }
    }

    public class Picture
    {
        internal readonly Bitmap image;
        internal Picture(Bitmap image) { this.image = image; }
        public double Width { get { return image.Width; } }
        public double Height { get { return image.Height; } }
    }
}
