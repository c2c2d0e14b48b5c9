/*
 * Base for states that edit or customize a drilldown set, holding the chosen charts in drawing
 * order, the display grid and the theme. One constructor takes these values directly; the other
 * loads the set by id for the current user, derives the values from it and keeps the repository
 * for the subclass to save with. SelectDrilldowns replaces the selection, and
 * GetMaxVisibleChartCount gives how many charts a grid shows.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Logic.drilldown
{
    public abstract class DrilldownSetEditOrCustState
    {
        public enum ESaveResult
        {
            OK,
            NameTaken,
        }

        public abstract string drilldownSetName { get; }
        protected DrilldownSet drilldownSet;

        public RepoDrilldown repoDrilldown;

        /// <summary>
        /// Charts in drawing order: items with a non-negative Sequence first, then the rest.
        /// </summary>
        public List<Drilldown> addedDrilldowns { get; protected set; }
        public int themeId;
        public EDisplayGrid displayGrid;

        /// <summary>
        /// This constructor leaves drilldownSet null and themeId 0, so members that read
        /// drilldownSet, such as a name taken from it, need the id-based constructor.
        /// </summary>
        protected DrilldownSetEditOrCustState(
            List<Drilldown> addedDrilldowns,
            EDisplayGrid displayGrid,
            RepoDrilldown repoDrilldown
        )
        {
            this.addedDrilldowns = addedDrilldowns;
            this.displayGrid = displayGrid;
            this.repoDrilldown = repoDrilldown;
        }

        protected DrilldownSetEditOrCustState(int idDrilldownSet)
        {
            RepoDrilldown repoDrilldown = new RepoDrilldown();
            // Throws when no set comes back for this id and user, so a state built here always has
            // a set.
            DrilldownSet drilldownSet = repoDrilldown.GetDrilldownSet(idDrilldownSet, Current.user.UserName, Current.UserIsDrilldown());
            if (drilldownSet == null)
            {
                throw new System.Exception("Drilldown Set not found.");
            }

            //Drilldown in current drawing order
            List<Drilldown> addedDrilldowns = drilldownSet.DrilldownSetItems
                .Where(i => i.Sequence >= 0)
                .OrderBy(i => i.Sequence)
                .Select(i => i.Drilldown)
                .ToList();

            // Items with a negative Sequence keep their item order and are appended after the
            // ordered ones; e.g. sequences A=1, B=-1, C=0 give C, A, B.
            List<Drilldown> addedDrilldownsNotInOrder = drilldownSet.DrilldownSetItems
                .Where(i => i.Sequence < 0)
                .Select(i => i.Drilldown)
                .ToList();

            addedDrilldowns.AddRange(addedDrilldownsNotInOrder);

            // The stored index is cast unchecked; an index with no matching EDisplayGrid member
            // makes GetMaxVisibleChartCount throw later.
            EDisplayGrid displayGrid = (EDisplayGrid)drilldownSet.DisplayGridIdx;

            this.drilldownSet = drilldownSet;
            this.addedDrilldowns = addedDrilldowns;
            this.displayGrid = displayGrid;
            this.themeId = drilldownSet.ThemeId;
            this.repoDrilldown = repoDrilldown;
        }

        public void SelectDrilldowns(List<Drilldown> drilldowns, EDisplayGrid displayGrid)
        {
            // Takes the caller's list itself, not a copy, so later changes to that list show up
            // here.
            addedDrilldowns = drilldowns;
            this.displayGrid = displayGrid;
        }

        public abstract void Cancel();

        /// <summary>
        /// A vertical layout shows N charts and a grid layout AxB shows A times B, e.g. Grid3x4
        /// gives 12. Any other value throws, so a new EDisplayGrid member must be added here.
        /// </summary>
        public static int GetMaxVisibleChartCount(EDisplayGrid displayGrid)
        {
            if (displayGrid == EDisplayGrid.Vertical1) return 1;
            if (displayGrid == EDisplayGrid.Vertical2) return 2;
            if (displayGrid == EDisplayGrid.Vertical3) return 3;
            if (displayGrid == EDisplayGrid.Vertical4) return 4;

            if (displayGrid == EDisplayGrid.Grid2x1) return 2;
            if (displayGrid == EDisplayGrid.Grid2x2) return 4;
            if (displayGrid == EDisplayGrid.Grid2x3) return 6;
            if (displayGrid == EDisplayGrid.Grid2x4) return 8;

            if (displayGrid == EDisplayGrid.Grid3x1) return 3;
            if (displayGrid == EDisplayGrid.Grid3x2) return 6;
            if (displayGrid == EDisplayGrid.Grid3x3) return 9;
            if (displayGrid == EDisplayGrid.Grid3x4) return 12;

            if (displayGrid == EDisplayGrid.Grid4x1) return 4;
            if (displayGrid == EDisplayGrid.Grid4x2) return 8;
            if (displayGrid == EDisplayGrid.Grid4x3) return 12;
            if (displayGrid == EDisplayGrid.Grid4x4) return 16;

            throw new System.Exception("Unknown EDisplayGrid value.");
        }
    }
}
