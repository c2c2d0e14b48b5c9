/*
 * A straight-line graph whose point markers are reduced to radius zero, so only the line shows.
 */
using System.Drawing.Drawing2D;

namespace eXPorter2Logic.scorecards.imaging.graphs {
    internal class GraphLine : GraphLineWithPoints {

        #region PUBLIC_METHODS
        public GraphLine(GraphParams graphParams)
            : base(graphParams) {
            pointRadius = 0;
        }
        #endregion // PUBLIC_METHODS
    }
}
