/*
 * Draws an area graph. It paints the background, checks the margins, closes the point line down to
 * the baseline yMinPx into a polygon filled with fillColor, and draws the line on top. When linePx
 * is positive it also outlines both vertical edges and the baseline.
 */
using System.Drawing;
using System.Collections.Generic;

namespace eXPorter2Logic.scorecards.imaging.graphs {
    internal class GraphArea : GraphLine {
        Color fillColor {get;set;}

        public GraphArea(GraphParams graphParams) : base(graphParams) {
            this.fillColor = graphParams.fillColor;
        }

        public override void Draw(Graphics graphics, List<PointF> pointList,
            int outImgWidthPx, int outImgHeightPx, float yMinPx) {

            base.DrawBG(graphics, outImgWidthPx, outImgHeightPx);
            if (!MarginAllowsDrawing(outImgWidthPx, outImgHeightPx)) {
                return;
                //margin(s) don't allow drawing the graph line!
            }

            // With fewer than two points there is no area, so only the background is drawn.
            if (pointList.Count > 1) {

                // Example: points (10,50), (20,30), (30,40) with yMinPx 100 close into the polygon
                // (10,100), (10,50), (20,30), (30,40), (30,100).
                float baseLineYPx = yMinPx;
                PointF firstPoint = pointList[0];
                PointF firstPointBelowX = new PointF(firstPoint.X, baseLineYPx);
                PointF lastPoint = pointList[pointList.Count - 1];
                PointF lastPointBelowX = new PointF(lastPoint.X, baseLineYPx);

                List<PointF> pointListClosed = new List<PointF>();
                pointListClosed.Add(firstPointBelowX);
                pointListClosed.AddRange(pointList);
                pointListClosed.Add(lastPointBelowX);

                // Create solid brush.
                Brush brushFill = new SolidBrush(this.fillColor);
                graphics.FillPolygon(brushFill, pointListClosed.ToArray());

                // The line is drawn after the fill so that the fill does not cover it.
                this.DrawLines(graphics, pointList);

                if (this.graphParams.linePx > 0) {
                    Pen penLine = new Pen(this.graphParams.lineColor, this.graphParams.linePx);
                    graphics.DrawLine(penLine, firstPoint, firstPointBelowX);
                    graphics.DrawLine(penLine, firstPointBelowX, lastPointBelowX);
                    graphics.DrawLine(penLine, lastPointBelowX, lastPoint);
                }
            }
        }
        
    }
}
