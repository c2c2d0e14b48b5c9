using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace eXPorter2Logic.scorecards.imaging.arrows
{
    /// <summary>
    /// Arrow shape drawn as a filled polygon with an optional border.
    /// </summary>
    class ArrowStd : ArrowBase
    {
        public ArrowStd(ArrowParams arrowParams) : base(arrowParams)
        {
        }

        public override void Draw(Graphics graphics, List<PointF> pointList, Color fillColor, int outImgWidthPx, int outImgHeightPx)
        {
            // The base class draws first; the polygon and border are added only when the margin
            // leaves room.
            base.Draw(graphics, pointList, fillColor, outImgWidthPx, outImgHeightPx);

            if (!MarginAllowsDrawing(outImgWidthPx, outImgHeightPx))
                return;

            Brush bgBrush = new SolidBrush(fillColor);
            graphics.FillPolygon(bgBrush, pointList.ToArray());
            DrawLines(graphics, pointList);
        }

        protected virtual void DrawLines(Graphics graphics, List<PointF> pointList)
        {
            // draw border around polygon
            if ((pointList.Count > 1) && (arrowParams.linePx > 0))
            {
                Pen pen = new Pen(arrowParams.lineColor, arrowParams.linePx);
                graphics.DrawLines(pen, pointList.ToArray());
            }
        }

        /// <summary>Returns graph data (values and dates) with 9 points
        /// shaping an arrow that points upwards or downwards.</summary>
        /// <param name="arrowUp">Direction of the arrow (upwards or downwards).
        /// If no such value passed the graph without direction is used.</param>
        public override GraphData GetGraphData(bool? arrowUp)
        {
            if (arrowUp.HasValue)
            {
                // The base date only spaces the points along the x axis; its actual value does not
                // matter, only the day offsets do.
                DateTime dateBase = new DateTime(2012, 1, 1);

                // definition of sections
                float? yDirectionValue = 2.5f; // steepness of the incline/decline 
                float? yNoDirectionValue = 0f;
                float? yPeakValue = 5f;

                // The nine values are tail, shaft edge, peak, shaft edge, tail. With the day
                // offsets the outline runs 15, 10, 10, 0, 15, 30, 20, 20, 15, so the tip sits at
                // day 15 with value 5, the head spans days 0 to 30 and the shaft spans days 10 to
                // 20.
                float?[] yValueList = new float?[] {
                    yNoDirectionValue, yNoDirectionValue, yDirectionValue, yDirectionValue, yPeakValue,
                    yDirectionValue, yDirectionValue, yNoDirectionValue, yNoDirectionValue };
                DateTime[] dateList = new DateTime[] {
                    dateBase.AddDays(15), dateBase.AddDays(10), dateBase.AddDays(10), dateBase.AddDays(0), dateBase.AddDays(15),
                    dateBase.AddDays(30), dateBase.AddDays(20), dateBase.AddDays(20), dateBase.AddDays(15)
                };

                // negate values in case of decline
                if (!arrowUp.Value)
                {
                    // Negating every value mirrors the same shape across zero to give a downward
                    // arrow.
                    for(int i = 0; i < yValueList.Length; i++)
                    {
                        yValueList[i] *= -1;
                    }
                }

                return new GraphData(yValueList, dateList);
            }
            else // no direction or default
                return this.GetNoDirectionGraphData();
        }
    }
}
