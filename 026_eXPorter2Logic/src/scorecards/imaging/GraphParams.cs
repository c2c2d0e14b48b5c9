/*
 * An immutable set of drawing settings for the graph classes: colours, pixel widths, point size
 * and a scaling flag. The constructor takes a nullable value for each setting and falls back to
 * the matching static default whenever that argument is null. The graph classes read these values
 * when they build their pens, brushes and point markers. Because the setters are private, a
 * GraphParams instance cannot change after it is built.
 */
using System.Drawing;

namespace eXPorter2Logic.scorecards.imaging {
    public class GraphParams {

        #region CONSTS
        /// <summary>
        /// These defaults are static readonly fields, so they are read at run time. The constructor
        /// uses one only when the caller passes null for that setting.
        /// </summary>
        public static readonly Color defBackgroundColor = Color.Transparent;
        public static readonly Color defBorderColor = Color.Transparent;
        public static readonly Color defLineColor = Color.Gray;
        public static readonly Color defTargetLineColor = Color.Red;
        public static readonly Color defFillColor = Color.LightGray;
        public static readonly Color defPointColor = Color.Gray;
        public static readonly int defMarginPx = 4;
        /// <summary>
        /// A zero border width means DrawBG skips the border rectangle unless the caller supplies a
        /// positive width.
        /// </summary>
        public static readonly int defBorderPx = 0;
        public static readonly int defLinePx = 2;
        public static readonly int defTargetLinePx = 1;
        /// <summary>
        /// This value is in tenths of a pixel. GraphLineWithPoints divides it by 10, so the default
        /// of 20 gives point markers a radius of 2px.
        /// </summary>
        public static readonly int defPointRadius = 20;
        public static readonly bool defScaleForTarget = false;
        #endregion // CONSTS

        #region PROPERTIES
        public Color backgroundColor { get; private set; }
        public Color borderColor { get; private set; }
        public Color lineColor { get; private set; }
        public Color targetLineColor { get; private set; }
        public Color fillColor { get; private set; }
        public Color pointColor { get; private set; }
        public int marginPx { get; private set; }
        public int borderPx { get; private set; }
        public int linePx { get; private set; }
        public int targetLinePx { get; private set; }
        public int pointRadius { get; private set; }
        public bool scaleForTarget { get; private set; }
        #endregion // PROPERTIES
        #region CONSTRUCTOR
        /// <summary>
        /// Every argument is nullable. Null picks the default, and any other value is stored as
        /// given. There is no range check, so a zero or negative width or radius is kept and left
        /// to the drawing code to handle.
        /// </summary>
        public GraphParams(Color? backgroundColor, int? marginPx,
            Color? borderColor, int? borderPx, Color? lineColor, int? linePx,
            Color? targetLineColor, int? targetLinePx, Color? fillColor,
            Color? pointColor, int? pointRadius,
            bool? scaleForTarget) {
            
            this.backgroundColor = backgroundColor ?? defBackgroundColor;
            this.marginPx = marginPx ?? defMarginPx;
            this.borderColor = borderColor ?? defBorderColor;
            this.borderPx = borderPx ?? defBorderPx;
            this.lineColor = lineColor ?? defLineColor;
            this.targetLineColor = targetLineColor ?? defTargetLineColor;
            this.linePx = linePx ?? defLinePx;
            this.targetLinePx = targetLinePx ?? defTargetLinePx;
            this.fillColor = fillColor ?? defFillColor;
            this.pointColor = pointColor ?? defPointColor;
            this.pointRadius = pointRadius ?? defPointRadius;
            this.scaleForTarget = scaleForTarget ?? defScaleForTarget;
        }
        #endregion // CONSTRUCTOR
    }
}
