/*
 * Draws a smooth line graph with the area beneath it filled, adding to GraphLineSmooth's line
 * drawing a fill colour taken from the graph parameters.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace eXPorter2Logic.scorecards.imaging.graphs
{
    class GraphAreaSmooth : GraphLineSmooth
    {
        Color fillColor
        {
            get;
            set;
        }

        public GraphAreaSmooth(GraphParams graphParams) : base(graphParams)
        {
            this.fillColor = graphParams.fillColor;
        }

        public override void Draw(Graphics graphics, List<PointF> pointList, int outImgWidthPx, int outImgHeightPx, float yMinPx)
        {
            // The background is drawn even when the margins leave no room for the graph.
            DrawBG(graphics, outImgWidthPx, outImgHeightPx);

            if (!MarginAllowsDrawing(outImgWidthPx, outImgHeightPx))
                return;

            // add points at lower corners for area fill
            if (pointList.Count > 1)
            {
                // The closed path runs along the curve from the first point to the last, down to y
                // = yMinPx, back to the first point's X and up again. For example, points (10,5)
                // and (50,20) with yMinPx 40 add the corners (50,40) and (10,40).
                float yCorner = yMinPx;
                PointF cornerPoint1 = pointList[0];
                PointF cornerPoint2 = new PointF(cornerPoint1.X, yCorner);
                PointF cornerPoint3 = pointList[pointList.Count - 1];
                PointF cornerPoint4 = new PointF(cornerPoint3.X, yCorner);
                GraphicsPath path = new GraphicsPath();
                path.AddCurve(pointList.ToArray());
                path.AddLine(cornerPoint3, cornerPoint4);
                path.AddLine(cornerPoint4, cornerPoint2);
                path.AddLine(cornerPoint2, cornerPoint1);
                Brush brush = new SolidBrush(fillColor);
                graphics.FillPath(brush, path);

                // draw smooth lines of graph again (that would't be visible if not drawn twice)
                DrawLines(graphics, pointList);

                // draw lines of pseudo rectangle
                if (graphParams.linePx > 0)
                {
                    // Only the left, bottom and right edges are stroked; the top edge is the curve
                    // that DrawLines has already drawn.
                    Pen pen = new Pen(graphParams.lineColor, graphParams.linePx);
                    graphics.DrawLine(pen, cornerPoint1, cornerPoint2);
                    graphics.DrawLine(pen, cornerPoint2, cornerPoint4);
                    graphics.DrawLine(pen, cornerPoint4, cornerPoint3);
                }
            }
        }
    }
}
