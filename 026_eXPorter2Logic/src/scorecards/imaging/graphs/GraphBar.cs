/*
 * Draws bar graphs with System.Drawing from a list of pixel points that are already computed. Draw
 * first lets the base class draw, stops if the margins leave no room, and then calls the
 * overridable DrawBars. Bars are not placed at the points' own X values. Instead, the span from
 * the first to the last point X is split into equal slots, one per point, and each point's Y sets
 * the height of the bar in its slot. GraphBarTop uses the same slot layout but draws only a
 * stepped line along the bar tops.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;

using eXPorter2DataSets;
using eXPorter2Configuration;
using eXPorter2Utils;

namespace eXPorter2Logic.scorecards.imaging.graphs
{
    class GraphBar : GraphBase
    {
        protected System.Drawing.Color lineColor { get; set; }
        protected System.Drawing.Color fillColor { get; set; }

        public GraphBar(GraphParams graphParams)
            : base(graphParams)
        {
            this.lineColor = graphParams.lineColor;
            this.fillColor = graphParams.fillColor;
        }

        public override void Draw(Graphics graphics, List<PointF> pointList, int outImgWidthPx, int outImgHeightPx, float yMinPx)
        {
            base.Draw(graphics, pointList, outImgWidthPx, outImgHeightPx, yMinPx);
            // The base drawing runs even when the margin check fails; only the bars are skipped.
            if (!MarginAllowsDrawing(outImgWidthPx, outImgHeightPx))
                return;

            DrawBars(graphics, pointList, yMinPx);
        }

        /// <summary>
        /// Old version (not in use) to be changed back when line drawing in the stacked barChart is implemented.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="pointList"></param>
        protected void TmpDrawBarsOld(Graphics graphics, List<PointF> pointList)
        {
            if (pointList.Count > 1 && graphParams.linePx > 0)
            {
                Pen pen = new Pen(graphParams.lineColor, graphParams.linePx);
                // The bar bottom is the largest Y in the list, which is the lowest point in screen
                // coordinates.
                float yMin = pointList.Max(p => p.Y); // yMinPx is NOT used (same results)
                for (int i = 0; i < pointList.Count; i++)
                {
                    PointF p = pointList[i];
                    bool isFirst = i == 0;
                    bool isLast = i == pointList.Count - 1;

                    // Each bar is as wide as the smaller gap to its neighbours, and an end bar
                    // uses its one neighbour. Points at X 10, 20 and 40 give bars 10, 10 and 20
                    // wide.
                    float halfLeft = isFirst ? float.MaxValue : p.X - (pointList[i - 1].X);
                    float halfRight = isLast ? float.MaxValue : pointList[i + 1].X - p.X;
                    float half = Math.Min(halfLeft, halfRight) / 2;

                    PointF p0 = new PointF(p.X - half, yMin);
                    PointF p1 = new PointF(p.X - half, p.Y);
                    PointF p2 = new PointF(p.X + half, p.Y);
                    PointF p3 = new PointF(p.X + half, yMin);

                    List<PointF> points = new List<PointF>();
                    points.Add(p0);
                    points.Add(p1);
                    points.Add(p2);
                    points.Add(p3);

                    Brush brush = new SolidBrush(fillColor);
                    graphics.FillPolygon(brush, points.ToArray());
                    
                    graphics.DrawLine(pen, p0, p1);
                    graphics.DrawLine(pen, p1, p2);
                    graphics.DrawLine(pen, p2, p3);
                }
            }
        }

        //the first bar can be shortened hence a different calculation
        protected override float CalcStartNonPotArea(float xStartPotPx, List<PointF> pointList, int outImgWidthPx)
        {
            // Finds the first point at or to the right of xStartPotPx and returns the left edge of
            // that point's bar slot rather than the point's X. With points at X 10, 20, 30 and 40
            // the half width is 30 / 4 / 2 = 3.75. For xStartPotPx 25, the point at 30 has index
            // 2, its bar centre is 10 + 3.75 + 2 * 7.5 = 28.75, and the result is 25.
            PointF firstAfterStart = pointList.SkipWhile(p => p.X < xStartPotPx).FirstOrDefault();
            int firstAfterStartIndex = pointList.IndexOf(firstAfterStart);

            float first, last, wholeWidthX;
            first = pointList.First().X;
            last = pointList.Last().X;
            
            wholeWidthX = last - first;
            float xBarHalfWidth = GetBarHalfWidth(wholeWidthX, pointList);
            float xBarStart = GetX(first, xBarHalfWidth, firstAfterStartIndex);
            float margin = xBarStart - xBarHalfWidth;
            return margin;
        }

        protected float GetBarHalfWidth(float wholeWidthX, List<PointF> pointList)
        {
            // Divides the span into pointList.Count slots, so the outer bar edges fall exactly on
            // the first and last point X. The result is half of one slot.
            return wholeWidthX / pointList.Count / 2;
        }

        protected float GetX(float leftMarginEnd, float barHalfWidth, int i)
        {
            return leftMarginEnd + barHalfWidth + (i * barHalfWidth * 2);
        }

        protected virtual void DrawBars(Graphics graphics, List<PointF> pointList, float yMinPx)
        {
            // Nothing is drawn with fewer than two points or with a line width of zero or less.
            // With one point the span, and so the bar width, would be zero.
            if (pointList.Count > 1 && graphParams.linePx > 0)
            {
                Pen pen = new Pen(graphParams.lineColor, graphParams.linePx);
                
                float first, last, wholeWidthX;
                first = pointList.First().X;
                last = pointList.Last().X;
                wholeWidthX = last - first;

                float barHalfWidth = GetBarHalfWidth(wholeWidthX, pointList);

                // Every bar starts at yMinPx, the baseline passed in by Draw; only the point's Y
                // comes from the data.
                float y = yMinPx;
                PointF baseLineMin = new PointF(0,0);
                PointF baseLineMax = new PointF(0,0);
                for (int i = 0; i < pointList.Count; i++)
                {
                    PointF p = pointList[i];
                    float x = GetX(first, barHalfWidth, i);
                    
                    PointF p0 = new PointF(x - barHalfWidth, y);
                    PointF p1 = new PointF(x - barHalfWidth, p.Y);
                    PointF p2 = new PointF(x + barHalfWidth, p.Y);
                    PointF p3 = new PointF(x + barHalfWidth, y);

                    // Keeps only the bottom-left corner of the first bar and the bottom-right
                    // corner of the last bar, for the single baseline drawn after the loop.
                    if (i == 0)
                        baseLineMin = p0;
                    else if (i == pointList.Count - 1)
                        baseLineMax = p3;

                    List<PointF> points = new List<PointF>();
                    points.Add(p0);
                    points.Add(p1);
                    points.Add(p2);
                    points.Add(p3);
                    
                    Brush brush = new SolidBrush(fillColor);
                    graphics.FillPolygon(brush, points.ToArray());
                    
                    // Each bar gets only its left, top and right sides; the shared bottom edge
                    // comes from the baseline.
                    graphics.DrawLine(pen, p0, p1);
                    graphics.DrawLine(pen, p1, p2);
                    graphics.DrawLine(pen, p2, p3);
                }
                graphics.DrawLine(pen, baseLineMin, baseLineMax);
            }
        }

    }

    class GraphBarTop : GraphBar
    {
        public GraphBarTop(GraphParams graphParams)
            : base(graphParams) { }

        /// <summary>
        /// Draws a horizontal segment across each slot at the point's Y. A vertical joint runs from
        /// the previous segment's right end to the next segment's left end, which share an X, so
        /// the result is a step line.
        /// </summary>
        protected override void DrawBars(Graphics graphics, List<PointF> pointList, float yMin)
        {
            if (pointList.Count > 1 && graphParams.linePx > 0)
            {
                Pen pen = new Pen(graphParams.lineColor, graphParams.linePx);
                
                float first, last, wholeWidthX;
                first = pointList.First().X;
                last = pointList.Last().X;
                wholeWidthX = last - first;

                float barHalfWidth = GetBarHalfWidth(wholeWidthX, pointList);
                PointF? prev = null;
                for (int i = 0; i < pointList.Count; i++)
                {
                    PointF p = pointList[i];
                    float x = GetX(first, barHalfWidth, i);
                    
                    PointF p0 = new PointF(x - barHalfWidth, p.Y);
                    PointF p1 = new PointF(x + barHalfWidth, p.Y);

                    if (prev != null)
                        graphics.DrawLine(pen, (PointF)prev, p0);
                    graphics.DrawLine(pen, p0, p1);

                    prev = p1;
                }
            }
        }

    }

}
