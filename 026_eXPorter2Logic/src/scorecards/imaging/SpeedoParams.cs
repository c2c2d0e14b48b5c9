/*
 * Holds the drawing settings for a speedometer-style image: background, border and line colors,
 * margin, border and line widths in pixels, and the speedo type. The full constructor substitutes
 * the public static defaults for any null argument. The parameterless one uses every default plus
 * the enum's default type. Private setters keep the values fixed after construction.
 */
using System.Drawing;

namespace eXPorter2Logic.scorecards.imaging
{
    public class SpeedoParams
    {
        public Color backgroundColor { get; private set; }
        public Color borderColor { get; private set; }
        public Color lineColor { get; private set; }

        public int marginPx { get; private set; }
        public int borderPx { get; private set; }
        public int linePx { get; private set; }
        public eXPorter2Common.ESpeedoType speedoType { get; private set; }

        public static readonly Color defBackgroundColor = Color.Transparent;
        public static readonly Color defBorderColor = Color.Transparent;
        public static readonly Color defLineColor = Color.Gray;

        public static readonly int defMarginPx = 1;
        public static readonly int defBorderPx = 0;
        public static readonly int defLinePx = 1;

        /// <summary>
        /// default(ESpeedoType) is the enum member with value zero.
        /// </summary>
        public SpeedoParams() : this(null, null, null, null, null, null, default(eXPorter2Common.ESpeedoType)) { }

        public SpeedoParams(Color? backgroundColor, int? marginPx, Color? borderColor, int? borderPx, Color? lineColor, int? linePx, eXPorter2Common.ESpeedoType speedoType)
        {
            // For example, a null background with marginPx 4 gives a transparent background and a
            // 4-pixel margin.
            this.backgroundColor = backgroundColor ?? defBackgroundColor;
            this.marginPx = marginPx ?? defMarginPx;

            this.borderColor = borderColor ?? defBorderColor;
            this.borderPx = borderPx ?? defBorderPx;

            this.lineColor = lineColor ?? defLineColor;
            this.linePx = linePx ?? defLinePx;

            this.speedoType = speedoType;
        }
    }
}
