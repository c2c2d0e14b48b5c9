/*
 * Holds the working state for editing or customising a drilldown: the drilldown record, its layers
 * ordered by sequence, the candidate group and value columns, the subset of them already in use,
 * and display settings. One constructor adopts every piece ready-made. The other loads the
 * drilldown from the repository and builds the candidate lists from the report columns it reaches
 * through the first layer. Subclasses supply the display name, the way existing value columns are
 * read from layers, and cancellation.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataRepo.models;
using eXPorter2Logic.lp;

namespace eXPorter2Logic.drilldown
{
    public abstract class DrilldownEditOrCustState
    {
        protected RepoDrilldown repoDrilldown;
        protected Drilldown drilldown;
        /// <summary>
        /// Subset of the candidate value columns already defined on the drilldown. The loading
        /// constructor copies this list before it appends new candidates, so there it holds none of
        /// the generated entries.
        /// </summary>
        public List<DrilldownValueColumn> selectedDrillValueColumns { get; protected set; }
        public List<DrilldownGroupColumn> selectedDrillGroupColumns { get; protected set; }

        public List<DrilldownLayer> layers { get; protected set; }
        /// <summary>
        /// Candidate lists: existing drilldown columns come first, followed by one new unsaved
        /// entry for each report column not yet used.
        /// </summary>
        public List<DrilldownValueColumn>   drillValueColumns { get; protected set; }
        public List<DrilldownGroupColumn>   drillGroupColumns { get; protected set; }

        private int _themeId;

        public int                   themeId
        {
            get { return _themeId; }
            set { _themeId = value; }
        }
        /// <summary>
        /// Stays at -1 when the state is built through the first constructor, which does not set
        /// it.
        /// </summary>
        private int _decimalPlaces = -1;

        public int                   decimalPlaces
        {
            get { return _decimalPlaces; }
            set { _decimalPlaces = value; }
        }

        private EThousandSep _thousandSep;

        public EThousandSep          thousandSep
        {
            get { return _thousandSep; }
            set { _thousandSep = value; }
        }

        private bool _defineValueColumnColors;

        public bool                  defineValueColumnColors
        {
            get { return _defineValueColumnColors; }
            set { _defineValueColumnColors = value; }
        }

          public EP                    ep { get;  protected set; }

        /// <summary>
        /// Adopts the given lists as they are, without copying, so the caller and this object share
        /// them. Decimal places, thousand separator and the colour flag keep their field defaults.
        /// </summary>
        protected DrilldownEditOrCustState(RepoDrilldown             repoDrilldown,
                           Drilldown                 drilldown,
                           List<DrilldownValueColumn>   selectedDrillValueColumns,
                           List<DrilldownGroupColumn>   selectedDrillGroupColumns,
                           List<DrilldownValueColumn>   drillValueColumns,
                           List<DrilldownGroupColumn>   drillGroupColumns,
                           List<DrilldownLayer>                      layers,
                           int                       themeId,
                           EP                        ep)
        {
            this.repoDrilldown = repoDrilldown;
            this.drilldown = drilldown;
            this.selectedDrillValueColumns = selectedDrillValueColumns;
            this.selectedDrillGroupColumns = selectedDrillGroupColumns;
            this.drillValueColumns = drillValueColumns;
            this.drillGroupColumns = drillGroupColumns;
            this.layers = layers;
            this.themeId = themeId;
            this.ep = ep;
        }

        /// <summary>
        /// Throws when the repository returns no drilldown for the id and user. The drilldown must
        /// have at least one layer, because ep is read through the first entry of DrilldownLayers
        /// in its stored order, not in the sorted list.
        /// </summary>
        protected DrilldownEditOrCustState(int idDrilldown, string userName, bool userIsDrilldown)
        {
            RepoDrilldown repoDrilldown = new RepoDrilldown();
            Drilldown drilldown = repoDrilldown.GetDrilldown(idDrilldown, userName, userIsDrilldown);

            if (drilldown == null)
            {
                throw new Exception("No Drilldown found.");
            }

            List<DrilldownLayer> layers = drilldown.DrilldownLayers.OrderBy(i => i.Sequence).ToList();

            EP ep = drilldown.DrilldownLayers[0].DrilldownGroupColumn.ReportColumn.ReportTable.Report.EP;

            List<ReportColumn> groupColumns = ep.GetGroupColumns();

            List<ReportColumn> valueColumns = ep.GetValueColumns();

            List<DrilldownGroupColumn>  drillGroupColumns   = layers.OrderBy(i => i.Sequence).Select(i => i.DrilldownGroupColumn).ToList();
            // Copied before the loop below appends candidates, so the selected list holds only
            // columns already used by layers. Example: layers on report columns 5 and 7, with
            // group columns 5, 7 and 9, give drillGroupColumns [5, 7, new 9] and selected [5, 7].
            List<DrilldownGroupColumn>  selectedDrillGroupColumns = new List<DrilldownGroupColumn>(drillGroupColumns);

            foreach (ReportColumn groupColumn in groupColumns)
            {
                // SingleOrDefault throws if two existing drilldown columns point at the same
                // report column.
                DrilldownGroupColumn drilldownGroupColumn = drillGroupColumns.Where(c => c.IDReportColumn == groupColumn.IDReportColumn).SingleOrDefault();
                if (drilldownGroupColumn == null)
                {
                    drilldownGroupColumn = new DrilldownGroupColumn()
                    {
                        DisplayName = groupColumn.Description,
                        IDReportColumn = groupColumn.IDReportColumn
                    };

                    drillGroupColumns.Add(drilldownGroupColumn);
                }
            }

            // The abstract override runs here inside the base constructor, before any subclass
            // constructor body, so it must not rely on fields that the subclass sets itself.
            List<DrilldownValueColumn> drillValueColumns = GetExistingDrillValueColumns(layers);

            List<DrilldownValueColumn> selectedDrillValueColumns = new List<DrilldownValueColumn>(drillValueColumns);

            foreach (ReportColumn valueColumn in valueColumns)
            {
                DrilldownValueColumn drilldownValueColumn = drillValueColumns.Where(c => c.IDReportColumn == valueColumn.IDReportColumn).SingleOrDefault();
                if (drilldownValueColumn == null)
                {
                    // New candidates start visible, take both caption and display name from the
                    // report column description, and keep its sequence.
                    drilldownValueColumn = new DrilldownValueColumn()
                    {
                        DisplayName = valueColumn.Description,
                        Caption = valueColumn.Description,
                        IDReportColumn = valueColumn.IDReportColumn,
                        Sequence = valueColumn.Sequence,
                        IsVisible = true
                    };

                    drillValueColumns.Add(drilldownValueColumn);
                }
            }

            this.repoDrilldown = repoDrilldown;
            this.drilldown = drilldown;
            this.selectedDrillValueColumns = selectedDrillValueColumns;
            this.selectedDrillGroupColumns = selectedDrillGroupColumns;
            this.drillValueColumns = drillValueColumns;
            this.drillGroupColumns = drillGroupColumns;
            this.layers = layers;
            this.themeId = drilldown.ThemeId;
            this.decimalPlaces = drilldown.DecimalPlaces;
            // The stored number is cast straight to the enum; a value with no matching member is
            // kept as that raw number.
            this.thousandSep = (EThousandSep)drilldown.ThousandSep;
            this.defineValueColumnColors = drilldown.DefineValueColumnColors;
            this.ep = ep;
        }

        public abstract string drilldownName { get; }
        protected abstract List<DrilldownValueColumn> GetExistingDrillValueColumns(List<DrilldownLayer> existingLayers);

        public abstract void Cancel();

    }
}
