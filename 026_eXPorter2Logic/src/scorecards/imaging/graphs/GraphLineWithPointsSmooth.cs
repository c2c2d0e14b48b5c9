/*
 * The same as GraphLineWithPoints, except that the data line is a smooth curve through every point
 * rather than straight segments. The background, margin check and point markers are inherited
 * unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace eXPorter2Logic.scorecards.imaging.graphs {
    internal class GraphLineWithPointsSmooth : GraphLineWithPoints {

        #region PUBLIC_METHODS

        public GraphLineWithPointsSmooth(GraphParams graphParams)
            : base(graphParams) {
        }
        #endregion // PUBLIC_METHODS
        #region PROTECTED_AND_PRIVATE_METHODS

        /// <summary>
        /// This uses the same guard as the base version. DrawCurve with no tension argument applies
        /// the GDI+ default cardinal spline.
        /// </summary>
        protected override void DrawLines(Graphics graphics, List<PointF> pointList) {
            if (pointList.Count > 1 && graphParams.linePx > 0) {
                Pen penLine = new Pen(graphParams.lineColor, graphParams.linePx);
                graphics.DrawCurve(penLine, pointList.ToArray());
            }
        }
        #endregion // PROTECTED_AND_PRIVATE_METHODS
    }
}
