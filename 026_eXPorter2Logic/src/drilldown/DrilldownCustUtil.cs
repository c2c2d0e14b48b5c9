/*
 * Saves each user's own settings for drilldowns and drilldown sets: chart type, data labels,
 * theme, set layout, display grid, series visibility and colour, legend visibility, and a full
 * reset. Each public method creates its own RepoDrilldown and loads the drilldown or set for that
 * user. It then gets or creates the user's customisation record with GetOrCreateCust, changes it,
 * and calls repo.Save once at the end. Overloads that take a set id and chart index find that set
 * item's drilldown. They share a private helper with the overload that takes a drilldown id, and
 * the helpers only change entities, leaving the save to the caller.
 */
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Logic.drilldown
{

    /// <summary>
    /// Every method is static and holds no state between calls; each call works through its own
    /// repository instance.
    /// </summary>
    public class DrilldownCustUtil
    {

        /// <summary>
        /// layerSequence is a position in the layers sorted by Sequence, not a Sequence value. A
        /// position past the last layer throws from ElementAt.
        /// </summary>
        public static void SaveCustChartType(int idDrilldown, string userName, bool userIsDrilldown, int layerSequence, EChartType chartType)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldown = repo.GetDrilldown(idDrilldown, userName, userIsDrilldown);
            if (drilldown == null)
                throw new Exception("Drilldown not found.");

            // Sorting lets a position map to a layer. For example, with Sequences 2, 5 and 9,
            // layerSequence 1 picks the layer with Sequence 5.
            var layers = drilldown.DrilldownLayers.OrderBy(dl => dl.Sequence);
            var layer = layers.ElementAt(layerSequence);
            if (layer == null)
                throw new Exception("Drilldown layer not found.");

            var custDrilldownLayer = layer.GetOrCreateCust(userName);
            // The enum is stored as its integer value.
            custDrilldownLayer.ChartType = Convert.ToInt32(chartType);

            repo.Save();
        }

        /// <summary>
        /// Finds the layer by position, the same way SaveCustChartType does.
        /// </summary>
        public static void SaveCustShowDataLabels(int idDrilldown, string userName, bool userIsDrilldown, int layerSequence, bool showDataLabels)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldown = repo.GetDrilldown(idDrilldown, userName, userIsDrilldown);
            if (drilldown == null)
                throw new Exception("Drilldown not found.");

            var layers = drilldown.DrilldownLayers.OrderBy(dl => dl.Sequence);
            var layer = layers.ElementAt(layerSequence);
            if (layer == null)
                throw new Exception("Drilldown layer not found.");

            var custDrilldownLayer = layer.GetOrCreateCust(userName);
            custDrilldownLayer.ShowDataLabels = showDataLabels;

            repo.Save();
        }

        /// <summary>
        /// The theme is stored on the drilldown's customisation record for this user, not on any
        /// layer.
        /// </summary>
        public static void SaveCustDrilldownTheme(int idDrilldown, string userName, bool userIsDrilldown, int idTheme)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldown = repo.GetDrilldown(idDrilldown, userName, userIsDrilldown);
            if (drilldown == null)
                throw new Exception("Drilldown not found.");

            var drilldownCust = drilldown.GetOrCreateCust(userName);
            drilldownCust.ThemeId = idTheme;

            repo.Save();
        }

        /// <summary>
        /// Same as the drilldown theme, but on the set's customisation record.
        /// </summary>
        public static void SaveCustDrilldownSetTheme(int idDrilldownSet, string userName, bool userIsDrilldown, int idTheme)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldownSet = repo.GetDrilldownSet(idDrilldownSet, userName, userIsDrilldown);
            if (drilldownSet == null)
                throw new Exception("Drilldown not found.");

            var drilldownSetCust = drilldownSet.GetOrCreateCust(userName);
            drilldownSetCust.ThemeId = idTheme;

            repo.Save();
        }

        /// <summary>
        /// Each set item is identified by its position in DrilldownSetItems (chartIdx) and gets its
        /// display sequence from the matching itemPosList entry. Items with no entry get -1. For
        /// example, items A, B, C and entries (0,2) and (2,1) give A=2, B=-1, C=1. If the set is
        /// not found, nothing is changed or saved; this method does not throw for that.
        /// </summary>
        public static void SaveCustDrilldownSetItemsLayout(int idDrilldownSet, string userName, bool userIsDrilldown, List<HlpDrilldownSetItemPos> itemPosList)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldownSet = repo.GetDrilldownSet(idDrilldownSet, userName, userIsDrilldown);
            if (drilldownSet != null)
            {
                var itemList = drilldownSet.DrilldownSetItems.ToList();
                foreach (var setItem in itemList)
                {
                    int chartIdx = itemList.IndexOf(setItem);

                    // SingleOrDefault throws if two entries share the same chartIdx, so each chart
                    // index may appear at most once.
                    var itemInfo = itemPosList.Where(i => i.chartIdx == chartIdx).SingleOrDefault();

                    var custSetItem = setItem.GetOrCreateCust(userName);
                    custSetItem.Sequence = (itemInfo != null ? itemInfo.displaySeq : -1);
                }

                repo.Save();
            }
        }

        /// <summary>
        /// Stores which display grid this user sees for the set.
        /// </summary>
        public static void SaveCustDrilldownSetDisplayGrid(int idDrilldownSet, string userName, bool userIsDrilldown, int displayGridIdx)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldownSet = repo.GetDrilldownSet(idDrilldownSet, userName, userIsDrilldown);
            if (drilldownSet == null)
                throw new Exception("Drilldown set not found.");

            var drilldownSetCust = drilldownSet.GetOrCreateCust(userName);
            drilldownSetCust.DisplayGridIdx = displayGridIdx;

            repo.Save();
        }

        #region Serie Operations
        
        /// <summary>
        /// chartIdx indexes DrilldownSetItems in stored order, with no sorting, and an index out of
        /// range throws.
        /// </summary>
        public static void SaveCustDrilldownSerieVisibility(int idDrilldownSet, int chartIdx, string userName, bool userIsDrilldown, int serieIdx, bool visible)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldownSet = repo.GetDrilldownSet(idDrilldownSet, userName, userIsDrilldown);
            if (drilldownSet == null)
                throw new Exception("Drilldown set not found.");

            var drilldownSetItem = drilldownSet.DrilldownSetItems[chartIdx];

            SaveCustDrilldownSerieVisibility(drilldownSetItem.Drilldown, userName, serieIdx, visible);

            repo.Save();
        }

        public static void SaveCustDrilldownSerieVisibility(int idDrilldown, string userName, bool userIsDrilldown, int serieIdx, bool visible)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldown = repo.GetDrilldown(idDrilldown, userName, userIsDrilldown);
            if (drilldown == null)
                throw new Exception("Drilldown not found.");

            SaveCustDrilldownSerieVisibility(drilldown, userName, serieIdx, visible);

            repo.Save();
        }

        /// <summary>
        /// The same series index is applied on every layer, so each layer must have more than
        /// serieIdx value columns. No save happens here.
        /// </summary>
        private static void SaveCustDrilldownSerieVisibility(Drilldown drilldown, string userName, int serieIdx, bool visible)
        {
            foreach (var layer in drilldown.DrilldownLayers)
            {
                var valueColumn = layer.DrilldownValueColumns[serieIdx];
                var valueColumnCust = valueColumn.GetOrCreateCust(userName);
                valueColumnCust.IsVisible = visible;
            }
        }

        public static void SaveCustDrilldownSerieColor(int idDrilldownSet, int chartIdx, string userName, bool userIsDrilldown, List<String> colorList)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldownSet = repo.GetDrilldownSet(idDrilldownSet, userName, userIsDrilldown);
            if (drilldownSet == null)
                throw new Exception("Drilldown set not found.");

            var drilldownSetItem = drilldownSet.DrilldownSetItems[chartIdx];

            SaveCustDrilldownSerieColor(drilldownSetItem.Drilldown, userName, colorList);

            repo.Save();
        }

        public static void SaveCustDrilldownSerieColor(int idDrilldown, string userName, bool userIsDrilldown, List<String> colorList)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldown = repo.GetDrilldown(idDrilldown, userName, userIsDrilldown);
            if (drilldown == null)
                throw new Exception("Drilldown not found.");

            SaveCustDrilldownSerieColor(drilldown, userName, colorList);

            repo.Save();
        }

        /// <summary>
        /// A null colorList clears the custom colours: DefineValueColumnColors becomes false and
        /// every column's colour on every layer is set to null. Otherwise colour i goes to column i
        /// of each layer. For example, two colours on three columns set columns 0 and 1 and leave
        /// column 2 as it was. A list longer than a layer's columns throws.
        /// </summary>
        private static void SaveCustDrilldownSerieColor(Drilldown drilldown, string userName, List<String> colorList)
        {
            var drilldownCust = drilldown.GetOrCreateCust(userName);
            drilldownCust.DefineValueColumnColors = !(colorList == null);

            foreach (var layer in drilldown.DrilldownLayers)
            {
                if (colorList != null)
                {
                    for (int serieIdx = 0; serieIdx < colorList.Count; serieIdx++)
                    {
                        var valueColumn = layer.DrilldownValueColumns[serieIdx];
                        var valueColumnCust = valueColumn.GetOrCreateCust(userName);
                        valueColumnCust.Color = colorList[serieIdx];
                    }
                }
                else
                {
                    foreach (var valueColumn in layer.DrilldownValueColumns)
                    {
                        var valueColumnCust = valueColumn.GetOrCreateCust(userName);
                        valueColumnCust.Color = null;
                    }
                }
            }
        }

        #endregion Serie Operations

        #region HorizontalAxis Operations

        /// <summary>
        /// itemLevelIndex selects a layer by its Sequence value.
        /// </summary>
        public static void SaveCustDrilldownLegendVisibility(int idDrilldownSet, int chartIdx, string userName, bool userIsDrilldown, int itemLevelIndex, bool showLegend)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldownSet = repo.GetDrilldownSet(idDrilldownSet, userName, userIsDrilldown);
            if (drilldownSet == null)
                throw new Exception("Drilldown set not found.");

            var drilldownSetItem = drilldownSet.DrilldownSetItems[chartIdx];

            SaveCustDrilldownLegendVisibility(drilldownSetItem.Drilldown, userName, itemLevelIndex, showLegend);

            repo.Save();
        }

        public static void SaveCustDrilldownLegendVisibility(int idDrilldown, string userName, bool userIsDrilldown, int itemLevelIndex, bool showLegend)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldown = repo.GetDrilldown(idDrilldown, userName, userIsDrilldown);
            if (drilldown == null)
                throw new Exception("Drilldown not found.");

            SaveCustDrilldownLegendVisibility(drilldown, userName, itemLevelIndex, showLegend);

            repo.Save();
        }

        private static void SaveCustDrilldownLegendVisibility(Drilldown drilldown, string userName, int itemLevelIndex, bool showLegend)
        {
            // Unlike SaveCustChartType, this matches the Sequence value itself rather than a
            // sorted position. A missing layer is ignored without error, and duplicate Sequence
            // values throw from SingleOrDefault.
            var layer = drilldown.DrilldownLayers.Where(a => a.Sequence == itemLevelIndex).SingleOrDefault();
            if (layer != null)
            {
                var layerCust = layer.GetOrCreateCust(userName);
                layerCust.Legend = showLegend;
            }
        }

        #endregion HorizontalAxis Operations


        #region Reset

        /// <summary>
        /// Removes all of this user's customisation for the chosen set item's drilldown, so it
        /// falls back to its defined settings.
        /// </summary>
        public static void ResetDrilldownCust(int idDrilldownSet, int chartIdx, string userName, bool userIsDrilldown)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldownSet = repo.GetDrilldownSet(idDrilldownSet, userName, userIsDrilldown);
            if (drilldownSet == null)
                throw new Exception("Drilldown set not found.");

            var drilldownSetItem = drilldownSet.DrilldownSetItems[chartIdx];

            ResetDrilldownCust(drilldownSetItem.Drilldown, userName, userIsDrilldown, repo);

            repo.Save();
        }

        public static void ResetDrilldownCust(int idDrilldown, string userName, bool userIsDrilldown)
        {
            RepoDrilldown repo = new RepoDrilldown();

            var drilldown = repo.GetDrilldown(idDrilldown, userName, userIsDrilldown);
            if (drilldown == null)
                throw new Exception("Drilldown not found.");

            ResetDrilldownCust(drilldown, userName, userIsDrilldown, repo);

            repo.Save();
        }

        /// <summary>
        /// The removal goes through the caller's repository, so the caller's later Save commits it.
        /// </summary>
        private static void ResetDrilldownCust(Drilldown drilldown, string userName, bool userIsDrilldown, RepoDrilldown repoDrilldown)
        {            
            repoDrilldown.RemoveDrilldownCust(drilldown.IDDrilldown, userName, userIsDrilldown);
        }

        #endregion Reset
        

    }

    /// <summary>
    /// Pairs a chart position in a set with the display sequence for that chart. Both values are
    /// fixed at construction because the setters are private.
    /// </summary>
    public class HlpDrilldownSetItemPos
    {
        public int chartIdx { get; private set; }
        public int displaySeq { get; private set; }

        public HlpDrilldownSetItemPos(int chartIdx, int displaySeq)
        {
            this.chartIdx = chartIdx;
            this.displaySeq = displaySeq;
        }
    }

}
