/*
 * Base class for arrow images. It holds the drawing parameters and leaves each subclass to build
 * its graph data for an up, down or null direction. It also provides helpers for painting the
 * background, checking margins and building a fallback shape with no direction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace eXPorter2Logic.scorecards.imaging.arrows
{
    abstract class ArrowBase
    {
        public ArrowParams arrowParams { get; private set; }

        public ArrowBase(ArrowParams arrowParams)
        {
            this.arrowParams = arrowParams;
        }

        public abstract GraphData GetGraphData(bool? arrowUp);

        /// <summary>
        /// Subclasses override this to draw the arrow; the base version paints only the background
        /// and border.
        /// </summary>
        public virtual void Draw(Graphics graphics, List<PointF> pointList, Color fillColor, int outImgWidthPx, int outImgHeightPx)
        {
            DrawBG(graphics, outImgWidthPx, outImgHeightPx);
        }

        protected void DrawBG(Graphics graphics, int outImgWidthPx, int outImgHeightPx)
        {
            Brush brush = new SolidBrush(arrowParams.backgroundColor);
            graphics.FillRectangle(brush, 0, 0, outImgWidthPx, outImgHeightPx);

            if (arrowParams.borderPx > 0)
            {
                var rectPen = new Pen(arrowParams.borderColor, arrowParams.borderPx);
                // The rectangle spans the whole image, so part of a centred pen's width falls
                // outside it.
                graphics.DrawRectangle(rectPen, 0, 0, outImgWidthPx, outImgHeightPx);
            }
            
        }

        protected bool MarginAllowsDrawing(int outImgWidthPx, int outImgHeightPx)
        {
            // The margin applies on both sides: marginPx 10 on a 20 px wide image leaves 0 px, so
            // drawing is refused.
            int marginPxTotal = arrowParams.marginPx * 2;
            if (marginPxTotal >= outImgWidthPx || marginPxTotal >= outImgHeightPx)
                return false;
            return true;
        }

        protected GraphData GetNoDirectionGraphData()
        {
            DateTime dtFrom = new DateTime(2012, 1, 1);
            // The six points trace a closed rectangle 20 days wide and 8 high, starting and ending
            // at the midpoint of its bottom edge.
            float?[] yArr = new float?[] { 0, 0, 8, 8, 0, 0 };
            DateTime[] xArr = new DateTime[] { dtFrom.AddDays(10), dtFrom.AddDays(0), dtFrom.AddDays(0), dtFrom.AddDays(20), dtFrom.AddDays(20), dtFrom.AddDays(10) };
            var gd = new GraphData(yArr, xArr, -8f, 16f);
            return gd;
        }
    }
}
