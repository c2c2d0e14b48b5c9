/*
 * Shared drawing helpers for the scorecard graphs, all driven by one GraphParams. Draw paints the
 * background and optional border; subclasses override it, call the base version first, then draw
 * their data on top. DrawTargetValue and DrawNonPotArea are separate public calls that callers can
 * add over a graph. MarginAllowsDrawing lets subclasses skip data drawing when the image is too
 * small for the margins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace eXPorter2Logic.scorecards.imaging.graphs {
    internal abstract class GraphBase {

        #region PROPERTIES
        public GraphParams graphParams { get; private set; }
        #endregion // PROPERTIES

        #region PUBLIC_METHODS

        public GraphBase(GraphParams graphParams) {
            this.graphParams = graphParams;
        }
        /// <summary>
        /// Draw function, ALWAYS includes a call to DrawBG.
        /// </summary>
        public virtual void Draw(Graphics graphics, List<PointF> pointList, int outImgWidthPx, int outImgHeightPx, float yMinPx) {
            // Overrides call this first, so the background lies underneath the lines and points
            // drawn afterwards.
            DrawBG(graphics, outImgWidthPx, outImgHeightPx);
        }

        protected void DrawBG(Graphics graphics, int outImgWidthPx, int outImgHeightPx) {
            Brush brushBackground = new SolidBrush(graphParams.backgroundColor);
            graphics.FillRectangle(brushBackground, 0, 0, outImgWidthPx, outImgHeightPx);

            // Zero or negative border widths draw no border.
            if (graphParams.borderPx > 0) {
                Pen penBorder = new Pen(graphParams.borderColor, graphParams.borderPx);
                // The pen is centred on the rectangle's edges, so part of its width at the right
                // and bottom edges falls outside the image.
                graphics.DrawRectangle(penBorder, 0, 0, outImgWidthPx, outImgHeightPx);
            }
        }

        /// <summary>
        /// Draws a Target Value line if the yTargetValuePx is greater than zero (ie. pot exists). 
        /// </summary>
        public void DrawTargetValue(Graphics graphics, float yTargetValuePx, int outImgWidthPx, int outImgHeightPx, List<PointF> pointList) {
            // The line is drawn only when the target y is above zero and there are at least two
            // points. A target lying exactly on the top pixel row (y = 0) is therefore treated as
            // absent.
            if (yTargetValuePx > 0 && pointList != null && pointList.Count > 1) {
                Pen penTargetLine = new Pen(graphParams.targetLineColor, graphParams.targetLinePx);
                penTargetLine.DashStyle = DashStyle.Dot;
                // The line spans between the horizontal margins. For example, a width of 100 and a
                // margin of 4 give a line from x = 4 to x = 96.
                PointF p1 = new PointF(graphParams.marginPx, yTargetValuePx);
                PointF p2 = new PointF(outImgWidthPx - graphParams.marginPx, yTargetValuePx);
                graphics.DrawLine(penTargetLine, p1, p2);
            }
        }

        public void DrawNonPotArea(Graphics graphics, float xStartPotPx, int outImgWidthPx, int outImgHeightPx, List<PointF> pointList) {
            // Zero or a negative x start means there is no area to shade.
            if (xStartPotPx > 0) {
                float xStartNonPotPx = CalcStartNonPotArea(xStartPotPx, pointList, outImgWidthPx);

                // Semi-transparent white (alpha 150) fades the part of the graph before the
                // boundary without hiding it.
                Color colNonPot = Color.FromArgb(150, Color.White);
                Brush brushNonPot = new SolidBrush(colNonPot);
                graphics.FillRectangle(brushNonPot, 0, 0, xStartNonPotPx, outImgHeightPx);
            }
        }

        protected virtual float CalcStartNonPotArea(float xStartPotPx, List<PointF> pointList, int outImgWidthPx) {
            // This finds the first point whose X is not below the start, which assumes the points
            // are ordered by X. If no point qualifies, the default PointF is used, and its IndexOf
            // result normally falls to the else branch.
            PointF pointWhichOutOfNonpotArea = pointList.SkipWhile(p => p.X < xStartPotPx).FirstOrDefault();
            int nextPointIndex = pointList.IndexOf(pointWhichOutOfNonpotArea);
            // An index of 0 means the very first point already lies in the later area, so no
            // shading width is returned.
            if (nextPointIndex > 0) {
                PointF prevPoint = pointList[nextPointIndex - 1];
                // The boundary is placed midway between the neighbouring points. For example, with
                // X values 10, 30 and 50 and a start of 25, the next point is 30 and the previous
                // is 10, giving 10 + 20/2 = 20.
                return prevPoint.X + (pointWhichOutOfNonpotArea.X - prevPoint.X) / 2;
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Checks that the passed in image height and weight will contain a drawing within it (a Scorecard always has margins).
        /// </summary>
        /// <param name="outImgWidthPx">width of the image to be drawn into.</param>
        /// <param name="outImgHeightPx">height of the image to be drawn into.</param>
        protected bool MarginAllowsDrawing(int outImgWidthPx, int outImgHeightPx) {
            // Both sides must exceed twice the margin. With a margin of 4, the width and height
            // must each be at least 9px.
            int minDimension = graphParams.marginPx * 2;
            if (minDimension >= outImgWidthPx || minDimension >= outImgHeightPx) {
                return false;
            } else {
                return true;
            }
        }

        #endregion // PUBLIC_METHODS
    }
}
