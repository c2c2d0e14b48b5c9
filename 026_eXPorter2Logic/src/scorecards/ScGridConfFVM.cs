/*
 * Holds a scorecard grid's view settings: column infos, sort column and direction, column fitting
 * and an optional last grid view. An instance is built either empty or from a Scorecard.
 * SetFilters copies the two name filters from gridLastView onto the matching columns. Both
 * constructors leave gridLastView null, so it must be assigned before SetFilters does anything.
 */
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataRepo.models;

namespace eXPorter2Logic.scorecards
{
    public class ScGridConfFVM
    {
        public List<ScColumnInfoFVM> scColumnInfoFvmList;
        public string sortColumn;
        public bool sortOrderAsc;
        public bool columnFittingOn;
        public ScGridLastView gridLastView;

        /// <summary>
        /// Defaults are no columns, an empty sort column, descending order and fitting off.
        /// </summary>
        public ScGridConfFVM()
        {
            this.scColumnInfoFvmList = new List<ScColumnInfoFVM>();
            this.sortColumn = "";
            this.sortOrderAsc = false;
            this.columnFittingOn = false;
            this.gridLastView = null;
        }

        public ScGridConfFVM(Scorecard scorecard)
        {
            this.scColumnInfoFvmList = CreateColumnInfoFvmList(scorecard);
            this.sortColumn = scorecard.SortColumn;
            this.sortOrderAsc = scorecard.SortOrderAsc;
            this.columnFittingOn = scorecard.ColumnFittingOn;
            this.gridLastView = null;
        }

        public static List<ScColumnInfoFVM> CreateColumnInfoFvmList(Scorecard scorecard)
        {
            // Columns are ordered by Sequence, so list position follows Sequence rather than the
            // stored order of ScorecardColumns.
            return scorecard.ScorecardColumns.OrderBy(c => c.Sequence).Select(c => 
                new ScColumnInfoFVM((EScColumnType)c.ColumnType, c.Width, c.IsHidden)).ToList();
        }

        public void SetFilters()
        {
            // Without a last view nothing changes, and an empty filter also leaves the column's
            // filter as it was.
            if (gridLastView != null)
            {
                string artKpiName1Filter = gridLastView.GetFilter("artKpiName1");
                string artKpiName2Filter = gridLastView.GetFilter("artKpiName2");

                if (!string.IsNullOrEmpty(artKpiName1Filter))
                {
                    // SingleOrDefault throws InvalidOperationException if two columns have this
                    // type; if no column has it, the filter is dropped.
                    ScColumnInfoFVM artKpi1InfoFvm = scColumnInfoFvmList.Where(c => c.scColumnType == 
                        EScColumnType.artKpiName1).SingleOrDefault();
                    if (artKpi1InfoFvm != null)
                        artKpi1InfoFvm.filter = artKpiName1Filter;
                }

                if (!string.IsNullOrEmpty(artKpiName2Filter))
                {
                    ScColumnInfoFVM artKpi2InfoFvm = scColumnInfoFvmList.Where(c => c.scColumnType == 
                        EScColumnType.artKpiName2).SingleOrDefault();
                    if (artKpi2InfoFvm != null)
                        artKpi2InfoFvm.filter = artKpiName2Filter;
                }
            }
        }
    }
}
