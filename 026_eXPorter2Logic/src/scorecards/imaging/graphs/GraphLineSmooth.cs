/*
 * A smooth-curve graph with the marker radius forced to zero, overriding the value taken from
 * GraphParams.
 */
using System.Drawing.Drawing2D;

namespace eXPorter2Logic.scorecards.imaging.graphs {
    internal class GraphLineSmooth : GraphLineWithPointsSmooth {

        #region PUBLIC_METHODS
        public GraphLineSmooth(GraphParams graphParams)
            : base(graphParams) {
            pointRadius = 0;
        }
        #endregion // PUBLIC_METHODS
    }
}
