/*
 * Draws a half-ring gauge with five coloured bands and an optional needle, after the base class
 * has drawn. The first and last bands are fixed 15-degree end caps. The 150 degrees between them
 * are split among bands two to four in proportion to the intervals between the ThresholdData
 * boundaries. A non-null value points the needle at the matching angle, or at the middle of an end
 * cap when it falls outside the outer boundaries.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace eXPorter2Logic.scorecards.imaging.speedometers
{
    class SpeedoStd : SpeedoBase
    {
        public SpeedoStd(SpeedoParams speedoParams)
            : base(speedoParams)
        {
        }

        public override void Draw(Graphics graphics, ThresholdData thresholdData, int outImgWidthPx, int outImgHeightPx)
        {
            base.Draw(graphics, thresholdData, outImgWidthPx, outImgHeightPx);

            // When the margins leave no room or there is no threshold data, only the base drawing
            // remains.
            if (!MarginAllowsDrawing(outImgWidthPx, outImgHeightPx)
                || thresholdData == null)
                return;

            int w = outImgWidthPx - speedoParams.marginPx * 2;
            int h = outImgHeightPx - speedoParams.marginPx * 2;

            Point pointSpdMin = new Point(speedoParams.marginPx, speedoParams.marginPx);
            // The outer ellipse is twice as tall as the inner area, so its upper half fills that
            // area and its centre sits on the bottom edge, at y = marginPx + h.
            Size sizeSpdMin = new Size(w, h * 2);
            Rectangle rectSpdMin = new Rectangle(pointSpdMin, sizeSpdMin);

            // The inner ellipse is inset by h/2.5 on the left, top and right, and its height keeps
            // the same centre; the band between the two upper halves is the ring. Example: h = 100
            // gives an inset of 40 and an inner height of 120, with the centre at marginPx + 40 +
            // 60 = marginPx + 100.
            float marginNeedle = h / 2.5f;
            PointF pointSpdMaj = new PointF(speedoParams.marginPx + marginNeedle, speedoParams.marginPx + marginNeedle);
            SizeF sizeSpdMaj = new SizeF(w - marginNeedle * 2, (h - marginNeedle) * 2);
            RectangleF rectSpdMaj = new RectangleF(pointSpdMaj, sizeSpdMaj);

            // The ratios place the 2|3 and 3|4 boundaries within value_1_2..value_4_5. Example:
            // boundaries 0, 30, 60 and 100 give 0.3 and 0.6.
            float totRange = (float)(thresholdData.value_4_5 - thresholdData.value_1_2);
            float range_2_3_ratio = (float)(thresholdData.value_2_3 - thresholdData.value_1_2) / totRange;
            float range_3_4_ratio = (float)(thresholdData.value_3_4 - thresholdData.value_1_2) / totRange;
            bool drawNeedle = thresholdData.value != null;
            float needleRatio = 0;
            if (drawNeedle)
                needleRatio = (float)(thresholdData.value - thresholdData.value_1_2) / totRange;

            GraphicsPath gp;
            Region region;

            //Draw background
            gp = new GraphicsPath();
            // GDI+ angles run clockwise from the positive x-axis, so 180 is the left end and 360
            // the right. The outer arc runs left to right and the inner arc runs back, which
            // closes the region.
            gp.AddArc(rectSpdMin, 180, 180);
            gp.AddArc(rectSpdMaj, 360, -180);
            region = new Region(gp);
            graphics.FillRegion(new SolidBrush(speedoParams.lineColor), region);

            //Draw 1st segment (at beginning)
            gp = new GraphicsPath();
            gp.AddArc(rectSpdMin, 180, 15);
            gp.AddArc(rectSpdMaj, 195, -15);
            region = new Region(gp);
            graphics.FillRegion(new SolidBrush(thresholdData.color1), region);

            //Draw 2nd segment
            float sweepAngle2 = 150f * range_2_3_ratio;
            gp = new GraphicsPath();
            // With boundaries 0, 30, 60, 100, band 2 sweeps 45 degrees (195 to 240) and band 3
            // sweeps 90 − 45 = 45 (240 to 285). Band 4 then sweeps 150 − 90 = 60 (285 to 345),
            // where band 5 starts.
            gp.AddArc(rectSpdMin, 195, sweepAngle2 - 0f);
            gp.AddArc(rectSpdMaj, 195 + sweepAngle2 - 0f, -sweepAngle2 + 0f);
            region = new Region(gp);
            graphics.FillRegion(new SolidBrush(thresholdData.color2), region);

            //Draw 3rd segment
            float sweepAngle3 = 150f * range_3_4_ratio - sweepAngle2;
            gp = new GraphicsPath();
            gp.AddArc(rectSpdMin, 195 + sweepAngle2, sweepAngle3 - 0f);
            gp.AddArc(rectSpdMaj, 195 + sweepAngle2 + sweepAngle3 - 0f, -sweepAngle3 + 0f);
            region = new Region(gp);
            graphics.FillRegion(new SolidBrush(thresholdData.color3), region);

            //Draw 4th segment
            float sweepAngle4 = 150 - sweepAngle3 - sweepAngle2;
            gp = new GraphicsPath();
            gp.AddArc(rectSpdMin, 195 + sweepAngle2 + sweepAngle3, sweepAngle4 - 0f);
            gp.AddArc(rectSpdMaj, 195 + sweepAngle2 + sweepAngle3 + sweepAngle4 - 0f, -sweepAngle4 + 0f);
            region = new Region(gp);
            graphics.FillRegion(new SolidBrush(thresholdData.color4), region);

            //Draw 5th segment (at end)
            gp = new GraphicsPath();
            // The last band spans −15 to 0, which is 345 to 360, mirroring the first band's 180 to
            // 195.
            gp.AddArc(rectSpdMin, -15, 15);
            gp.AddArc(rectSpdMaj, 0, -15);
            region = new Region(gp);
            graphics.FillRegion(new SolidBrush(thresholdData.color5), region);

            //Draw speedometer separating borders
            Pen pen = new Pen(speedoParams.lineColor);
            graphics.DrawArc(pen, rectSpdMin, 180, 180);
            graphics.DrawArc(pen, rectSpdMaj, 180, 180);
            // These two lines close the ring at its left and right ends, joining the outer and
            // inner ellipses at the height of their shared centre.
            graphics.DrawLine(pen, pointSpdMin.X, pointSpdMin.Y + sizeSpdMin.Height / 2, pointSpdMaj.X, pointSpdMaj.Y + sizeSpdMaj.Height / 2);
            graphics.DrawLine(pen, pointSpdMin.X + sizeSpdMin.Width, pointSpdMin.Y + sizeSpdMin.Height / 2, pointSpdMaj.X + sizeSpdMaj.Width, pointSpdMaj.Y + sizeSpdMaj.Height / 2);

            if (drawNeedle)
            {
                Color needleColor = Color.Black;
                SolidBrush sBrush = new SolidBrush(needleColor);

                // The needle hub is a circle h/8 across, centred on the ellipses' shared centre.
                float x = rectSpdMin.X + rectSpdMin.Width / 2f;
                float y = rectSpdMin.Y + rectSpdMin.Height / 2f;
                float needleBoundSide = h / 8f;
                RectangleF rectNeedleMin = new RectangleF(x - needleBoundSide / 2, y - needleBoundSide / 2, needleBoundSide, needleBoundSide);
                graphics.FillEllipse(sBrush, rectNeedleMin);

                // Needle angles follow GetPointOnArc, with 0 at the left and 180 at the right. So
                // 15 + 150·ratio lands at the start of band 2 for ratio 0 and at the end of band 4
                // for ratio 1. Out-of-range values go to 7.5 or 172.5, the middle of the end
                // bands. Example: value 45 on 0..100 gives 15 + 67.5 = 82.5.
                float needleAngle = 15 + 150 * needleRatio;
                if (thresholdData.value < thresholdData.value_1_2)
                    needleAngle = 7.5f;
                else if (thresholdData.value > thresholdData.value_4_5)
                    needleAngle = 172.5f;

                // The tip lies on an ellipse 2% of h larger than the outer one, so it reaches just
                // past the ring's outer edge.
                float margin = h * 0.02f;
                RectangleF rectSpdMaj2 = new RectangleF(rectSpdMin.X - margin, rectSpdMin.Y - margin, rectSpdMin.Width + margin * 2, rectSpdMin.Height + margin * 2);
                PointF a = GetPointOnArc(rectSpdMaj2, needleAngle);
                // The base points sit 20 degrees either side of the needle angle, on the hub
                // shrunk by 2%. The two outline lines and the filled closed curve through b, c and
                // a form the pointer.
                float margin2 = needleBoundSide * 0.02f;
                RectangleF rectNeedleMin2 = new RectangleF(rectNeedleMin.X + margin2, rectNeedleMin.Y + margin2, rectNeedleMin.Width - margin2 * 2, rectNeedleMin.Height - margin2 * 2);
                PointF b = GetPointOnArc(rectNeedleMin2, needleAngle - 20);
                PointF c = GetPointOnArc(rectNeedleMin2, needleAngle + 20);
                Pen pen2 = new Pen(Color.Black, 1f);
                graphics.DrawLine(pen2, b.X, b.Y, a.X, a.Y);
                graphics.DrawLine(pen2, c.X, c.Y, a.X, a.Y);
                graphics.FillClosedCurve(sBrush, new[]{ b, c, a });
            }
        }

        /// <summary>
        /// Point on the ellipse inscribed in rect. Subtracting the cos and sin terms makes 0 the
        /// left end, 90 the top and 180 the right end in screen coordinates, where y grows
        /// downward. Example: rect (0,0,100,50) at angle 90 gives (50, 0).
        /// </summary>
        private PointF GetPointOnArc(RectangleF rect, float angle)
        {
            float x = rect.X + rect.Width / 2;
            float y = rect.Y + rect.Height / 2;
            float theta = angle * (float)Math.PI / 180f; // Convert to radians
            float newX = x - (rect.Width / 2) * (float)Math.Cos(theta);
            float newY = y - (rect.Height / 2) * (float)Math.Sin(theta);
            return new PointF(newX, newY);
        }
    }
}
