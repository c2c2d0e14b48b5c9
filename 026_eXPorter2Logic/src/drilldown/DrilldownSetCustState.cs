/*
 * Holds one user's pending customization of a drilldown set: which charts show, in what order, the
 * display grid and the theme. The constructor loads the set through the base class, then replaces
 * the shared order, grid and theme with the current user's own values. Callers may change the
 * selection through SelectDrilldowns, then end the state with Save, RemoveCust or Cancel, each of
 * which finishes by removing this instance from DrilldownSetCustStateProvider.userInstance.
 */
using eXPorter2DataRepo.models;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Logic.drilldown
{
    public class DrilldownSetCustState: DrilldownSetEditOrCustState
    {
        /// <summary>
        /// Reads the name from the loaded set, so it relies on the base constructor that loads by
        /// id.
        /// </summary>
        public override string drilldownSetName { get { return drilldownSet.Name; } }

        public DrilldownSetCustState(int idDrilldownSet)
            : base(idDrilldownSet)
        {
            List<DrilldownSetItem> visible = new List<DrilldownSetItem>();
            List<DrilldownSetItem> hidden = new List<DrilldownSetItem>();

            foreach (DrilldownSetItem dsi in drilldownSet.DrilldownSetItems)
            {
                // Overwrites each item's Sequence with the user's own value, so later code on
                // these items sees the per-user order; a negative value marks the chart as hidden
                // for this user.
                dsi.Sequence = dsi.GetSequence(Current.user.UserName);
                if (dsi.Sequence >= 0)
                {
                    visible.Add(dsi);
                }
                else
                {
                    hidden.Add(dsi);
                }
            }

            // OrderBy is stable, and hidden charts follow in their stored item order; e.g.
            // sequences A=2, B=-1, C=0 give C, A, B.
            visible = visible.OrderBy(dsi => dsi.Sequence).ToList();
            visible.AddRange(hidden);

            addedDrilldowns = visible.Select(dsi => dsi.Drilldown).ToList();
            displayGrid = drilldownSet.GetDisplayGrid(Current.user.UserName);
            themeId = drilldownSet.GetThemeId(Current.user.UserName);
        }

        private void ClearAndRemove()
        {
            DrilldownSetCustStateProvider.userInstance.Remove(this);
        }

        public void Save()
        {
            DrilldownSetCust drilldownSetCust = drilldownSet.GetOrCreateCust(Current.user.UserName);
            drilldownSetCust.ThemeId = themeId;
            drilldownSetCust.DisplayGridIdx = (int)displayGrid;

            // Working copy of the chosen list; a matched slot is set to null so that, if two items
            // share one drilldown, each takes a different position.
            List<Drilldown> leftDrilldowns = new List<Drilldown>(addedDrilldowns);

            List<DrilldownSetItemCust> drilldownSetItemCusts = new List<DrilldownSetItemCust>();
            foreach (DrilldownSetItem drilldownSetItem in drilldownSet.DrilldownSetItems)
            {
                // chartIdx is the chart's position in the chosen list, or -1 if the user did not
                // choose it.
                int chartIdx = leftDrilldowns.IndexOf(drilldownSetItem.Drilldown);
                if (chartIdx >= 0)
                {
                    leftDrilldowns[chartIdx] = null;
                }
                DrilldownSetItemCust drilldownSetItemCust = drilldownSetItem.GetOrCreateCust(Current.user.UserName);
                drilldownSetItemCust.Sequence = chartIdx;
                drilldownSetItemCusts.Add(drilldownSetItemCust);
            }

            // Items not in the chosen list have -1 and sort last; the renumbering below then
            // places them after the chosen charts.
            drilldownSetItemCusts = drilldownSetItemCusts.OrderBy(c => c.Sequence < 0 ? int.MaxValue : c.Sequence).ToList();

            // Renumbering gives 0, 1, 2… in sorted order and hides any position past the grid's
            // capacity. Example: Grid2x1 (2 slots), chosen [B, A, C], items A, B, C, D get A=1,
            // B=0, C=2, D=-1, sort to B, A, C, D and end as B=0, A=1, C=-1, D=-1.
            int visibleDrilldownsCount = GetMaxVisibleChartCount(displayGrid);

            int currSeq = 0;
            foreach (DrilldownSetItemCust drilldownSetItemCust in drilldownSetItemCusts)
            {
                drilldownSetItemCust.Sequence = currSeq <= visibleDrilldownsCount - 1 ? currSeq : -1;
                currSeq++;
            }

            // Persists through the repoDrilldown field, the repository the base constructor loaded
            // the set with.
            repoDrilldown.Save();

            ClearAndRemove();
        }

        public void RemoveCust()
        {
            // Deletes the user's customization of this set by its id, then saves.
            RepoDrilldown repoDrilldown = new RepoDrilldown();
            repoDrilldown.RemoveDrilldownSetCust(drilldownSet.IDDrilldownSet, Current.user.UserName, Current.UserIsDrilldown());
            repoDrilldown.Save();

            ClearAndRemove();
        }

        /// <summary>
        /// Drops the state without writing anything.
        /// </summary>
        public override void Cancel()
        {
            ClearAndRemove();
        }
    }
}
