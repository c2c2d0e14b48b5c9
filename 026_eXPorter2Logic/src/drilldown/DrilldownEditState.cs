/*
 * Holds the in-progress state of a drilldown that is being created from an EP or edited by a
 * permitted user, from column selection through to saving. CreateNew builds a state for a new
 * drilldown with every EP group and value column selected, while the public constructor loads an
 * existing drilldown and rejects users who may not edit it. SelectDrillColumns rebuilds the layer
 * list from the chosen columns. Save writes those layers, the name, the summary and the display
 * settings into the drilldown entity, can place it in a drilldown set, and commits through the
 * shared repository. Save and Cancel both remove the state from
 * DrilldownEditStateProvider.userInstance, which ends its use.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Logic.drilldown {

    public class DrilldownEditState : DrilldownEditOrCustState {

        /// <summary>
        /// Drilldown set that Save created or appended to.
        /// </summary>
        private DrilldownSet drilldownSet;
        private string _drilldownName;
        /// <summary>
        /// Summary text copied to the drilldown on Save; in edit mode it is loaded from the
        /// existing drilldown.
        /// </summary>
        public string summary;
        public Exception saveException;
        /// <summary>
        /// Save creates or joins a set only when this and allowCreatingDrilldownSet are both true.
        /// </summary>
        public bool createDrilldownSet;
        /// <summary>
        /// When this is null or empty, Save creates a new set named after the drilldown; otherwise
        /// it names an existing set to append to.
        /// </summary>
        public string newDrilldownSetName;
        /// <summary>
        /// Written to Drilldown.AllowModify on Save.
        /// </summary>
        public bool allowModify;

        public bool isEdition { get; private set; }

        public override string drilldownName => _drilldownName;

        /// <summary>
        /// True only for states made by CreateNew; the edit constructor sets it false, so Save
        /// ignores createDrilldownSet when editing.
        /// </summary>
        public bool allowCreatingDrilldownSet { get; private set; }

        /// <summary>
        /// Always true for a new drilldown; in edit mode it is true only when the stored Owner
        /// equals the current user name.
        /// </summary>
        public bool isUserTheOwner { get; private set; }

        /// <summary>
        /// When true, Save removes the current user's customizations of this drilldown before
        /// committing.
        /// </summary>
        public bool resetCust = true;

        //Use this constructor when you click "New" from the Drilldown List page
        private DrilldownEditState(RepoDrilldown repoDrilldown, Drilldown drilldown,
            List<DrilldownValueColumn> selectedDrillValueColumns, List<DrilldownGroupColumn> selectedDrillGroupColumns, List<DrilldownValueColumn> drillValueColumns, List<DrilldownGroupColumn> drillGroupColumns, List<DrilldownLayer> layers,
            int themeId, EP ep,
            //New or Edit mode
            bool allowCreatingDrilldownSet, bool isEdition)
            : base(repoDrilldown, drilldown,
            selectedDrillValueColumns, selectedDrillGroupColumns, drillValueColumns, drillGroupColumns, layers,
            themeId, ep) {
            // Only CreateNew reaches this constructor, and the creating user counts as owner of
            // the drilldown that does not exist yet.
            this.allowCreatingDrilldownSet = allowCreatingDrilldownSet;
            this.isEdition = isEdition;
            isUserTheOwner = true;
        }

        //This constructor is for editing an existing drilldown
        public DrilldownEditState(Int32 idDrilldown)
            : base(idDrilldown, Current.user.UserName, Current.UserIsDrilldown())
        {
            // The base constructor has already loaded drilldown for idDrilldown; if CanBeEditedBy
            // refuses the current user name, construction stops with an exception.
            if (!drilldown.CanBeEditedBy(Current.user.UserName, false))
                throw new Exception("You don't have permission to edit this drilldown.");
            // Name, summary and AllowModify are copied into the state, and only Save writes them
            // back to the entity.
            _drilldownName = drilldown.Name;
            summary = drilldown.Summary;
            allowCreatingDrilldownSet = false;
            isEdition = true;
            allowModify = drilldown.AllowModify;
            isUserTheOwner = drilldown.Owner == Current.user.UserName;
        }

        //This method is called from the base class constructor
        protected override List<DrilldownValueColumn> GetExistingDrillValueColumns(List<DrilldownLayer> existingLayers) {
            // Take existing drilldown value columns from first layer ordered by Sequence
            var ret = existingLayers[0].DrilldownValueColumns.OrderBy(c => c.Sequence).Select(c => new DrilldownValueColumn {
                DisplayName = c.DisplayName,
                Caption = c.Caption,
                IDReportColumn = c.IDReportColumn,
                Sequence = c.Sequence,
                IsVisible = c.IsVisible,
                Color = c.Color
            }).ToList();
            // The columns are fresh copies of the first layer's columns, so edits to them leave
            // the stored entities untouched; existingLayers must hold at least one layer, because
            // index 0 is read without a check.
            return ret;
        }

        /// <summary>
        /// Builds the create-mode state for the EP with id idReport and throws when no EP is found.
        /// </summary>
        public static DrilldownEditState CreateNew(Int32 idReport) {
            var repoDrilldown = new RepoDrilldown();
            var repoEP = new RepoEP();
            EP ep = repoEP.GetEP(idReport);
            if (ep == null)
                throw new Exception("No EP found.");
            // Every group and value column of the EP starts out selected, and each selected list
            // holds the same objects as its full list, so an edit to a selected column shows in
            // both lists.
            List<ReportColumn> epGroupColumns = ep.GetGroupColumns();
            List<ReportColumn> epValueColumns = ep.GetValueColumns();

            var drillGroupColumns = new List<DrilldownGroupColumn>();
            var selectedDrillGroupColumns = new List<DrilldownGroupColumn>();
            foreach (ReportColumn epGroupColumn in epGroupColumns) {
                var drillGroupColumn = new DrilldownGroupColumn {
                    DisplayName = epGroupColumn.Description,
                    IDReportColumn = epGroupColumn.IDReportColumn
                };
                drillGroupColumns.Add(drillGroupColumn);
                selectedDrillGroupColumns.Add( drillGroupColumn );
            }

            var drillValueColumns = new List<DrilldownValueColumn>();
            var selectedDrillValueColumns = new List<DrilldownValueColumn>();
            foreach (ReportColumn epValueColumn in epValueColumns) {
                // Display name and caption both start as the EP column description; value columns
                // keep the EP column's Sequence and start visible.
                var drillValueColumn = new DrilldownValueColumn {
                    DisplayName = epValueColumn.Description,
                    Caption = epValueColumn.Description,
                    IDReportColumn = epValueColumn.IDReportColumn,
                    Sequence = epValueColumn.Sequence,
                    IsVisible = true
                };
                drillValueColumns.Add(drillValueColumn);
                selectedDrillValueColumns.Add(drillValueColumn);
            }
            bool allowCreatingDrilldownSet = true;
            bool isEdition = false;
            // The state starts with no drilldown entity, no layers and theme 0; Save creates the
            // entity, and layers appear only after SelectDrillColumns runs.
            return new DrilldownEditState(repoDrilldown, null, selectedDrillValueColumns, selectedDrillGroupColumns, drillValueColumns, drillGroupColumns, new List<DrilldownLayer>(), 
              0/*themeId*/, ep,
              allowCreatingDrilldownSet, isEdition);
        }

        /// <summary>
        /// Pass-throughs to the EP this state was built on.
        /// </summary>
        public string EPName => ep.EPName;

        public string DictName => ep.Report.DictName;

        //Used by both create mode and edit mode
        public void SelectDrillColumns(List<DrilldownGroupColumn> selectedDrillGroupColumns, List<DrilldownValueColumn> selectedDrillValueColumns) {
            // The lists are kept by reference and their value columns are renumbered in place, so
            // the caller's objects change too; with three value columns the sequences become 0, 1
            // and 2 in list order.
            this.selectedDrillGroupColumns = selectedDrillGroupColumns;
            this.selectedDrillValueColumns = selectedDrillValueColumns;
            //Reset sequence for valueColumns
            int seq = 0;
            foreach (DrilldownValueColumn selectedDrillValueColumn in selectedDrillValueColumns)
                selectedDrillValueColumn.Sequence = seq++;
            List<DrilldownLayer> newLayers = new List<DrilldownLayer>();
            int newSeq = 0;
            // There is one layer per selected group column, in selection order, and a layer whose
            // group column is no longer selected is dropped. For example, with the selection
            // [Region, Year] and only a Year layer present, Region gets a new layer with Sequence
            // 0 and the Year layer is reused with Sequence 1.
            foreach (DrilldownGroupColumn drillGroupColumn in selectedDrillGroupColumns) {
                // Layers are matched by reference to the group column object, and SingleOrDefault
                // throws if two layers share one.
                var layer = layers.Where(i => i.DrilldownGroupColumn == drillGroupColumn).SingleOrDefault();
                // A new layer defaults to a bar chart with legend and data labels, titled after
                // its group column.
                if (layer == null)
                    layer = new DrilldownLayer {
                        DrilldownGroupColumn = drillGroupColumn,
                        ChartType = (int)EChartType.bar,
                        Legend = true,
                        Rotation = 0,
                        Title = drillGroupColumn.DisplayName,
                        xTitle = drillGroupColumn.DisplayName,
                        yTitle = "",
                        ShowDataLabels = true
                    };
                layer.Sequence = newSeq;
                // Following code refresh drilldownValueColumns in layer with edited valueColumns
                List<DrilldownValueColumn> newDrilldownValueColumns = new List<DrilldownValueColumn>();
                // Each layer gets its own copy of every selected value column, carrying that
                // column's caption, visibility, color and new sequence.
                foreach (DrilldownValueColumn selectedDrillValueColumn in selectedDrillValueColumns) {
                    var newDrilldownValueColumn = new DrilldownValueColumn {
                        DisplayName = selectedDrillValueColumn.DisplayName,
                        Caption = selectedDrillValueColumn.Caption,
                        IDReportColumn = selectedDrillValueColumn.IDReportColumn,
                        Sequence = selectedDrillValueColumn.Sequence,
                        IsVisible = selectedDrillValueColumn.IsVisible,
                        Color = selectedDrillValueColumn.Color
                    };
                    newDrilldownValueColumns.Add(newDrilldownValueColumn);
                    // The old column with the same report column id is looked up before the
                    // layer's list is cleared below; two columns under one id make SingleOrDefault
                    // throw.
                    DrilldownValueColumn existingDrilldownValueColumn = layer.DrilldownValueColumns.Where(c => c.IDReportColumn == newDrilldownValueColumn.IDReportColumn).SingleOrDefault();
                    if (existingDrilldownValueColumn != null) {
                        foreach (DrilldownValueColumnCust cust in existingDrilldownValueColumn.DrilldownValueColumnCusts) {
                            var newCust = new DrilldownValueColumnCust();
                            newCust.Caption = cust.Caption;
                            newCust.IsVisible = cust.IsVisible;
                            newCust.User = cust.User;
                            newCust.DrilldownValueColumn = newDrilldownValueColumn;
                            newCust.Color = cust.Color;
                        }
                    }
                }
                // Clear drilldownValueColumns in layer and fill them with the new ones
                layer.DrilldownValueColumns.Clear();
                foreach (DrilldownValueColumn curDrilldownValueColumn in newDrilldownValueColumns) {
                    layer.DrilldownValueColumns.Add(curDrilldownValueColumn);

                }

                newSeq++;
                newLayers.Add(layer);
            }
            // Replace all layers with new created ones
            layers = newLayers;
        }

        public void SetDrilldownName(string name) {
            _drilldownName = name;
        }

        public DrilldownEditState.ESaveResult Save() {
            // Only an existing drilldown is checked here, since a new one has no entity yet.
            if (drilldown != null)
                if (!drilldown.CanBeEditedBy(Current.user.UserName, true))
                    throw new Exception("You don't have permission to save changes to this drilldown.");
            Drilldown existingDrilldown = repoDrilldown.GetDrilldownByName( drilldownName);
            // If a different drilldown already uses the name, Save returns before anything is
            // changed; because the match must be a different entity, an edited drilldown can keep
            // its own name.
            if( existingDrilldown != null  && existingDrilldown != drilldown)
                return ESaveResult.NameTaken;
            // A new drilldown gets the current user as creator and owner and is added to the
            // repository; an existing one gets the modifier and modification time stamped.
            if (drilldown == null) {
                drilldown = new Drilldown {
                    CreatorName = Current.user.UserName,
                    DateCreated = DateTime.Now,
                    Owner = Current.user.UserName
                };
                repoDrilldown.AddDrilldown(drilldown);
            } else {
                drilldown.ModificatorName = Current.user.UserName;
                drilldown.DateModified = DateTime.Now;
            }
            //Remove all layers (including value columns)
            drilldown.DrilldownLayers.Clear();
            int c;
            foreach (DrilldownLayer layerNew in layers) {
                // Caption, visibility and color are copied by index from
                // selectedDrillValueColumns, so each layer's value columns must follow the
                // selection order, as SelectDrillColumns builds them; a layer with more columns
                // than the selection throws ArgumentOutOfRangeException.
                for (c = 0; c < layerNew.DrilldownValueColumns.Count; c++) {
                    layerNew.DrilldownValueColumns[c].Caption = selectedDrillValueColumns[c].Caption;
                    layerNew.DrilldownValueColumns[c].IsVisible = selectedDrillValueColumns[c].IsVisible;
                    layerNew.DrilldownValueColumns[c].Color = selectedDrillValueColumns[c].Color;
                }
                drilldown.DrilldownLayers.Add(layerNew);
            }
            // Display settings held by the base state are copied onto the entity.
            drilldown.Name = drilldownName;
            drilldown.Summary = summary;
            drilldown.ThemeId = themeId;
            drilldown.DecimalPlaces = decimalPlaces;
            drilldown.ThousandSep = (int)thousandSep;
            drilldown.DefineValueColumnColors = defineValueColumnColors;
            drilldown.AllowModify = allowModify;
            // A set left by an earlier Save call on this instance is passed to
            // TakeBackAddedDrilldownSet and cleared before the set choice is made again.
            if (drilldownSet != null) {
                repoDrilldown.TakeBackAddedDrilldownSet(drilldownSet);
                drilldownSet = null;
            }
            if (allowCreatingDrilldownSet && createDrilldownSet) {
                // With no set name given, a new set named after the drilldown is created holding
                // only this drilldown at sequence 0; if a set with that name already exists, an
                // exception is raised instead.
                if (string.IsNullOrEmpty(newDrilldownSetName)) {
                    string dsname = drilldownName;
                    DrilldownSet existingDrilldownSet = repoDrilldown.GetDrilldownSetByName(dsname);
                    if (existingDrilldownSet != null)
                        throw new Exception(string.Format("There already exists a Drilldown Set named '{0}'.", dsname));
                    drilldownSet = new DrilldownSet {
                        CreatorName = Current.user.UserName,
                        DateCreated = DateTime.Now,
                        Name = dsname,
                        ThemeId = themeId,
                        Owner = Current.user.UserName,
                        //The drilldownset created together with a new drilldown should not be editable.
                        AllowModify = false
                    };
                    drilldownSet.DrilldownSetItems.Add(new DrilldownSetItem {
                        Drilldown = drilldown,
                        Sequence = 0
                    });
                    repoDrilldown.AddDrilldownSet(drilldownSet);
                } else {
                    // Otherwise the drilldown is appended to the named set, which must already
                    // exist.
                    drilldownSet = repoDrilldown.GetDrilldownSetByName(newDrilldownSetName);
                    if (drilldownSet == null)
                        throw new Exception(string.Format("There is no Drilldown Set named '{0}'.", newDrilldownSetName));
                    EDisplayGrid displayGrid = (EDisplayGrid)drilldownSet.DisplayGridIdx;
                    // For a grid that shows 4 charts, maxVisibleSequence is 3. If the highest
                    // existing sequence is 2, the new item gets 3; if it is 3, the next value is 4
                    // and the item gets -1. When the set has no items, the new item gets 0.
                    int maxVisibleSequence = DrilldownSetEditOrCustState.GetMaxVisibleChartCount(displayGrid) - 1;
                    int maxSequence = drilldownSet.DrilldownSetItems.Select(i => i.Sequence).DefaultIfEmpty(-1).Max() + 1;
                    drilldownSet.DrilldownSetItems.Add(new DrilldownSetItem {
                        Drilldown = drilldown,
                        Sequence = maxSequence <= maxVisibleSequence ? maxSequence : -1
                    });
                }
            }
            if (resetCust)
                repoDrilldown.RemoveDrilldownCust(drilldown.IDDrilldown, Current.user.UserName, Current.UserIsDrilldown());
            repoDrilldown.Save();
            // After the commit the state is removed from the provider, so this instance should not
            // be used again.
            ClearAndRemove();
            return ESaveResult.OK;
        }

        //Get the names of the drilldown sets the user may modify
        public List<string> GetUpdatableDrilldownSetNames()
        {
            // Names of the sets the current user may modify, sorted alphabetically; the designer
            // flag from Current is passed to the repository query.
            var drilldowns = repoDrilldown.GetDrilldownSetsToModify(Current.user.UserName, Current.UserIsDrilldownDesigner());
            return drilldowns.OrderBy(d => d.Name).Select(d => d.Name).ToList();
        }

        private void ClearAndRemove() {
            // Detaches this state from the per-user instances kept by DrilldownEditStateProvider.
            DrilldownEditStateProvider.userInstance.Remove(this);
        }

        public enum ESaveResult {
            OK,
            /// <summary>
            /// NameTaken means another drilldown already uses the name and nothing was written.
            /// </summary>
            NameTaken
        }

        public override void Cancel() {
            // Cancelling makes no repository call; it only discards the state.
            ClearAndRemove();
        }

    }

}
