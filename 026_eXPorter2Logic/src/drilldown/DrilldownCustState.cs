/*
 * Edits one user's customisation of a drilldown. The base class loads the drilldown, its layers
 * and its selected value columns. The constructor then overlays the current user's captions,
 * visibility and colours, per-layer chart settings and drilldown-wide formatting. Save writes
 * these into per-user customisation records and persists them, and RemoveCust deletes them. Save,
 * RemoveCust and Cancel each remove this instance from DrilldownCustStateProvider.userInstance.
 */
using eXPorter2DataRepo.models;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Logic.drilldown
{
    public class DrilldownCustState : DrilldownEditOrCustState
    {
        /// <summary>
        /// The name comes from the loaded drilldown entity.
        /// </summary>
        public override string drilldownName { get { return drilldown.Name; } }

        /// <summary>
        /// The base constructor runs first and fills drilldown, layers and
        /// selectedDrillValueColumns. The loops below then replace each value with the current
        /// user's customised one.
        /// </summary>
        public DrilldownCustState(int idDrilldown)
            : base(idDrilldown, Current.user.UserName, Current.UserIsDrilldown())
        {
            foreach (DrilldownValueColumn dvc in selectedDrillValueColumns)
            {
                dvc.Caption = dvc.GetCaption(Current.user.UserName);
                dvc.IsVisible = dvc.GetIsVisible(Current.user.UserName);
                dvc.Color = dvc.GetColor(Current.user.UserName);
            }
            foreach (DrilldownLayer layer in layers)
            {
                layer.ChartType = layer.GetChartType(Current.user.UserName);
                layer.Legend = layer.GetLegend(Current.user.UserName);
                layer.Rotation = layer.GetRotation(Current.user.UserName);
                layer.Title = layer.GetTitle(Current.user.UserName);
                layer.xTitle = layer.GetXTitle(Current.user.UserName);
                layer.yTitle = layer.GetYTitle(Current.user.UserName);
                layer.ShowDataLabels = layer.GetShowDataLabels(Current.user.UserName);
            }
            themeId = drilldown.GetThemeId(Current.user.UserName);
            decimalPlaces = drilldown.GetDecimalPlaces(Current.user.UserName);
            thousandSep = drilldown.GetThousandSep(Current.user.UserName);
            defineValueColumnColors = drilldown.GetDefineValueColumnColors(Current.user.UserName);
        }

        /// <summary>
        /// Builds new column objects from the first layer only, ordered by Sequence, with the
        /// current user's caption, visibility and colour. Edits to them do not touch the stored
        /// columns. An empty existingLayers list throws.
        /// </summary>
        protected override List<DrilldownValueColumn> GetExistingDrillValueColumns(List<DrilldownLayer> existingLayers)
        {
            List<DrilldownValueColumn> existingCustomisedValueColumns =
                existingLayers[0].DrilldownValueColumns.OrderBy(c => c.Sequence).Select(c => new DrilldownValueColumn()
                {
                    DisplayName = c.DisplayName,
                    Caption = c.GetCaption(Current.user.UserName),
                    IDReportColumn = c.IDReportColumn,
                    Sequence = c.Sequence,
                    IsVisible = c.GetIsVisible(Current.user.UserName),
                    Color = c.GetColor(Current.user.UserName)
                }).ToList();
            return existingCustomisedValueColumns;
        }

        public void Save()
        {
            var drilldownCust = drilldown.GetOrCreateCust(Current.user.UserName);
            drilldownCust.ThemeId = themeId;
            drilldownCust.DecimalPlaces = decimalPlaces;
            // thousandSep is cast to int for storage.
            drilldownCust.ThousandSep = (int)thousandSep;
            drilldownCust.DefineValueColumnColors = defineValueColumnColors;
            repoDrilldown.Refresh(drilldown);
            foreach (DrilldownLayer layer in layers)
            {
                var custLayer = layer.GetOrCreateCust(Current.user.UserName);
                custLayer.ChartType = layer.ChartType;
                custLayer.Legend = layer.Legend;
                custLayer.Rotation = layer.Rotation;
                custLayer.Title = layer.Title;
                custLayer.xTitle = layer.xTitle;
                custLayer.yTitle = layer.yTitle;
                custLayer.ShowDataLabels = layer.ShowDataLabels;
                // Columns are matched by position: the i-th column of every layer takes the i-th
                // selected column's caption, visibility and colour. A layer with more columns than
                // selectedDrillValueColumns throws here.
                for (int i = 0; i < layer.DrilldownValueColumns.Count; i++)
                {
                    var selectedColumn = selectedDrillValueColumns[i];
                    var column = layer.DrilldownValueColumns[i];
                    var custColumn = column.GetOrCreateCust(Current.user.UserName);
                    custColumn.Caption = selectedColumn.Caption;
                    custColumn.IsVisible = selectedColumn.IsVisible;
                    custColumn.Color = selectedColumn.Color;
                }
            }
            // Layer and column customisations are persisted together with the drilldown-level
            // ones.
            repoDrilldown.RefreshCollection(layers);
            repoDrilldown.Save();
            // The instance is removed only after a successful save. If saving throws, the instance
            // stays registered.
            ClearAndRemove();
        }

        public void RemoveCust()
        {
            // Uses a new RepoDrilldown, separate from the inherited repoDrilldown.
            var repoDrilldown = new RepoDrilldown();
            repoDrilldown.RemoveDrilldownCust(drilldown.IDDrilldown, Current.user.UserName, Current.UserIsDrilldown());
            repoDrilldown.Save();
            ClearAndRemove();
        }

        private void ClearAndRemove()
        {
            DrilldownCustStateProvider.userInstance.Remove(this);
        }

        /// <summary>
        /// Discards the edits without persisting anything.
        /// </summary>
        public override void Cancel()
        {
            ClearAndRemove();
        }
    }
}
