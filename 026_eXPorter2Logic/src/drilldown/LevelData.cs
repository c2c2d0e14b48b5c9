/*
 * Immutable holder for one drilldown level: it bundles the fetched SqlResult with the layer it
 * belongs to, whether it is the last level, how many rows were dropped past the display limit, and
 * the number formatting settings. Every value is set once in the constructor and cannot be changed
 * afterwards.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;

namespace eXPorter2Logic.drilldown
{
    public class LevelData
    {
        public LevelData(SqlResult sqlResult, DrilldownLayer drilldownLayer, bool isLastLevel, int rowsSkipped, int decimalPlaces, EThousandSep thousandSep, bool defineValueColumnColors)
        {
            this.sqlResult = sqlResult;
            this.drilldownLayer = drilldownLayer;
            this.isLastLevel = isLastLevel;
            this.rowsSkipped = rowsSkipped;
            this.decimalPlaces = decimalPlaces;
            this.thousandSep = thousandSep;
            this.defineValueColumnColors = defineValueColumnColors;
        }

        public SqlResult sqlResult { get; private set; }

        public DrilldownLayer drilldownLayer { get; private set; }

        public bool isLastLevel { get; private set; }

        public int rowsSkipped { get; private set; }

        public int decimalPlaces { get; private set; }

        public EThousandSep thousandSep { get; private set; }

        public bool defineValueColumnColors { get; private set; }
    }
}
