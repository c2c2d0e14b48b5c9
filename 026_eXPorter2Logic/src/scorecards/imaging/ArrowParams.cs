/*
 * Holds the drawing settings for an arrow image: colors and pixel widths for the background,
 * border, margin and line. Any value the caller leaves null is replaced by a default.
 */
using System.Drawing;

namespace eXPorter2Logic.scorecards.imaging
{
    public class ArrowParams
    {
        /// <summary>
        /// By default the background and border are transparent, the line is gray and 1px wide, the
        /// margin is 1px and there is no border.
        /// </summary>
        public static readonly Color defBackgroundColor = Color.Transparent;
        public static readonly Color defBorderColor = Color.Transparent;
        public static readonly Color defLineColor = Color.Gray;
        public static readonly int defMarginPx = 1;
        public static readonly int defBorderPx = 0;
        public static readonly int defLinePx = 1;

        public Color backgroundColor { get; private set; }

        public Color borderColor { get; private set; }

        public Color lineColor { get; private set; }

        public int marginPx { get; private set; }

        public int borderPx { get; private set; }

        public int linePx { get; private set; }

        /// <summary>
        /// Each null argument falls back to its default on its own. For example, (null, 3, null,
        /// null, Color.Red, null) gives a 3px margin and a red 1px line, with a transparent
        /// background and no border.
        /// </summary>
        public ArrowParams(Color? backgroundColor, int? marginPx, Color? borderColor, int? borderPx, Color? lineColor, int? linePx)
        {
            this.backgroundColor = backgroundColor ?? defBackgroundColor;
            this.marginPx = marginPx ?? defMarginPx;
            this.borderColor = borderColor ?? defBorderColor;
            this.borderPx = borderPx ?? defBorderPx;
            this.lineColor = lineColor ?? defLineColor;
            this.linePx = linePx ?? defLinePx;
        }

        public ArrowParams() : this(null, null, null, null, null, null)
        {
        }
    }
}
