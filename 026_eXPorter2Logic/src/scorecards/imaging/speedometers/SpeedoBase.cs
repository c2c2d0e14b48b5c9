/*
 * Base class for speedometer images. The default Draw paints only the background fill and an
 * optional border. Subclasses can call MarginAllowsDrawing to skip drawing when the margins leave
 * no room.
 */
using System.Drawing;


namespace eXPorter2Logic.scorecards.imaging.speedometers
{
    abstract class SpeedoBase
    {
        public SpeedoParams speedoParams { get; private set; }

        public SpeedoBase(SpeedoParams speedoParams)
        {
            this.speedoParams = speedoParams;
        }

        public virtual void Draw(Graphics graphics, ThresholdData thresholdData, int outImgWidthPx, int outImgHeightPx)
        {
            DrawBG(graphics, outImgWidthPx, outImgHeightPx);
        }

        protected void DrawBG(Graphics graphics, int outImgWidthPx, int outImgHeightPx)
        {
            var bgBrush = new SolidBrush(speedoParams.backgroundColor);
            graphics.FillRectangle(bgBrush, 0, 0, outImgWidthPx, outImgHeightPx);
            // The border is drawn only for a positive width.
            if (speedoParams.borderPx > 0)
            {
                var pen = new Pen(speedoParams.borderColor, speedoParams.borderPx);
                graphics.DrawRectangle(pen, 0, 0, outImgWidthPx, outImgHeightPx);
            }
        }

        /// <summary>
        /// The margin is counted twice, once on each side, and checked against both width and
        /// height. A margin of 10 on a 20-pixel side returns false.
        /// </summary>
        protected bool MarginAllowsDrawing(int outImgWidthPx, int outImgHeightPx)
        {
            int totalHorizontalMargin = speedoParams.marginPx * 2;
            if ((totalHorizontalMargin >= outImgWidthPx) || (totalHorizontalMargin >= outImgHeightPx))
                return false;
            return true;
        }
    }
}
