/*
 * Draws a graph from points already in pixel coordinates: the background first, then a line
 * through the points, then a filled circle on each point. Marker colour and radius come from
 * GraphParams when the object is constructed. Subclasses change the line shape by overriding
 * DrawLines, or hide the markers by resetting pointRadius in their constructors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace eXPorter2Logic.scorecards.imaging.graphs {
    /// <summary>
    /// Draw a line graph from a list of points. Units in Px. 
    /// Margins are included so the graph does not touch the image edge.
    /// </summary>
    internal class GraphLineWithPoints : GraphBase {

        #region PROPERTIES
        protected Color pointLineColor { get; set; }
        protected Color pointFillColor { get; set; }
        /// <summary>
        /// The radius in pixels. Subclass constructors may overwrite it after this base constructor
        /// has set it.
        /// </summary>
        protected float pointRadius { get; set; }
        #endregion // PROPERTIES

        #region PUBLIC_METHODS

        public GraphLineWithPoints(GraphParams graphParams)
            : base(graphParams)
        {
            this.pointLineColor = graphParams.pointColor;
            this.pointFillColor = graphParams.pointColor;
            // Float division keeps fractions: 20 becomes 2.0 and 5 becomes 0.5.
            this.pointRadius = graphParams.pointRadius / 10.0f;
        }

        public override void Draw(Graphics graphics, List<PointF> pointList, int outImgWidthPx, int outImgHeightPx, float yMinPx) {
            base.Draw(graphics, pointList, outImgWidthPx, outImgHeightPx, yMinPx);
            // The background is still painted when the margins leave no room; only the data is
            // skipped.
            if (!MarginAllowsDrawing(outImgWidthPx, outImgHeightPx)) { return; }
            // Lines are drawn before points, so the markers cover the joints between segments.
            DrawLines(graphics, pointList);
            DrawPoints(graphics, pointList);
        }

        #endregion // PUBLIC_METHODS

        #region PROTECTED_AND_PRIVATE_METHODS
        protected virtual void DrawLines(Graphics graphics, List<PointF> pointList) {
            // A single point or a line width of zero produces no line.
            if (pointList.Count > 1 && graphParams.linePx > 0) {
                Pen penLine = new Pen(graphParams.lineColor, graphParams.linePx);
                graphics.DrawLines(penLine, pointList.ToArray());
            }
        }

        protected void DrawPoints(Graphics graphics, List<PointF> pointList) {
            // As with the line, a single point gets no marker.
            if (pointList.Count > 1) {
                Pen penPoint = new Pen(pointLineColor);
                Brush brushPoint = new SolidBrush(pointFillColor);
                float pX, pY, w, h;
                foreach (PointF point in pointList) {
                    // This builds a bounding box centred on the point. For example, a point at
                    // (50,20) with radius 2 gives a box at (48,18) sized 4x4.
                    pX = point.X - pointRadius;
                    pY = point.Y - pointRadius;
                    w = pointRadius * 2;
                    h = pointRadius * 2;
                    graphics.FillEllipse(brushPoint, pX, pY, w, h);
                    // The 1px outline is added only when lines are enabled.
                    if (graphParams.linePx > 0) {
                        graphics.DrawEllipse(penPoint, pX, pY, w, h);
                    }
                }
            }
        }
        #endregion // PROTECTED_AND_PRIVATE_METHODS
    }
}
