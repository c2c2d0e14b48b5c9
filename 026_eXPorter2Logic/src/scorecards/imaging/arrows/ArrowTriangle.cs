/*
 * Draws a triangle-shaped arrow as a filled polygon with an optional outline, and supplies the
 * graph data that defines its shape. GetGraphData builds five value/date points for an up or down
 * arrow. Draw expects those points already scaled to output pixels. ArrowBase supplies the base
 * drawing, the margin check and the data for the no-direction case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace eXPorter2Logic.scorecards.imaging.arrows
{
    class ArrowTriangle : ArrowBase
    {
        public ArrowTriangle(ArrowParams arrowParams) : base(arrowParams) { }

        /// <summary>
        /// Draws "around" a 1x1 area. Then, points have to already be scaled-to-actual width and height.
        /// </summary>
        public override void Draw(Graphics graphics, List<PointF> pointList, Color fillColor, int outImgWidthPx, int outImgHeightPx)
        {
            base.Draw(graphics, pointList, fillColor, outImgWidthPx, outImgHeightPx);

            // Fill and outline are both skipped when the base class's margin check rejects the
            // output size.
            if (MarginAllowsDrawing(outImgWidthPx, outImgHeightPx))
            {
                Brush arrowBrush = new SolidBrush(fillColor);

                graphics.FillPolygon(arrowBrush, pointList.ToArray());

                DrawLines(graphics, pointList);
            }
        }

        protected virtual void DrawLines(Graphics graphics, List<PointF> pointList)
        {
            // Needs at least two points; a linePx of 0 turns the outline off.
            if ((pointList.Count > 1) && (arrowParams.linePx > 0))
            {
                Pen arrowPen = new Pen(arrowParams.lineColor, arrowParams.linePx);

                // DrawLines does not join the last point back to the first, so the outline closes
                // only because the GetGraphData sequence ends where it starts.
                graphics.DrawLines(arrowPen, pointList.ToArray());
            }
        }

        public override GraphData GetGraphData(bool? arrowUp)
        {
            if (arrowUp.HasValue)
            {
                var now = new DateTime(2012, 1, 1);
                // The five points trace a closed triangle: base midpoint (day 15, 0), left corner
                // (day 0, 0), apex (day 15, 3), right corner (day 30, 0), then back to the
                // midpoint.
                float?[] values = new float?[5] { 0, 0, 3, 0, 0 };
                DateTime[] dates = new DateTime[]
                {
                    now.AddDays(15),
                    now.AddDays(0),
                    now.AddDays(15),
                    now.AddDays(30),
                    now.AddDays(15)
                };

                // Negating the values moves the apex to -3 so the triangle points down while the
                // base stays at 0.
                if (arrowUp == false)
                {
                    for (int i = 0; i < values.Length; i++)
                        values[i] = -values[i];
                }

                return new GraphData(values, dates);
            }

            // A null direction falls back to the base class's no-direction data.
            return GetNoDirectionGraphData();
        }
    }
}
