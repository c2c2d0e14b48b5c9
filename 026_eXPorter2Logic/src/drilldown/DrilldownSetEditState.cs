/*
 * Holds the editing state of one drilldown set: either a new, unsaved set from CreateNew, or an
 * existing set loaded by id after an edit-permission check. Save checks permission again and
 * rejects a name already used by another set. It then creates the set or stamps it as modified,
 * and rebuilds its items from addedDrilldowns in list order. Finally it copies the edited
 * settings, can remove the user's customizations of the set, saves the repository and removes this
 * state from DrilldownSetEditStateProvider. Cancel only does that last removal.
 */
using System;
using System.Collections.Generic;

using eXPorter2Common;
using eXPorter2DataRepo.models;

namespace eXPorter2Logic.drilldown {
    public class DrilldownSetEditState : DrilldownSetEditOrCustState {
        private string _drilldownSetName;
        public override string drilldownSetName {get {return _drilldownSetName;}}

        public string summary;
        public Exception saveException;
        
        public bool isEdition {get; private set;}
        public bool isUserTheOwner {get; private set;}
        public bool allowModify;

        /// <summary>
        /// When true, Save deletes the current user's stored customizations of this set before
        /// saving.
        /// </summary>
        public bool resetCust = true;

        /// <summary>
        /// Used only by CreateNew; no drilldownSet is loaded, so the user counts as owner and Save
        /// will create a new set.
        /// </summary>
        private DrilldownSetEditState(List<Drilldown> addedDrilldowns, EDisplayGrid displayGrid, 
            RepoDrilldown repoDrilldown, bool isEdition): base(addedDrilldowns, displayGrid, repoDrilldown) {
            this.isEdition = isEdition;
            isUserTheOwner = true;
        }

        /// <summary>
        /// Throws before any field is set if the current user may not edit the set; Save repeats
        /// the check with true as the second argument.
        /// </summary>
        public DrilldownSetEditState(int idDrilldownSet):base(idDrilldownSet) {
            if(!drilldownSet.CanBeEditedBy(Current.user.UserName, false))
                throw new Exception("You don't have permission to edit this drilldown set.");
            
            _drilldownSetName = drilldownSet.Name;
            summary = drilldownSet.Summary;
            isEdition = true;
            
            allowModify = drilldownSet.AllowModify;
            isUserTheOwner = drilldownSet.Owner == Current.user.UserName;
        }

        public static DrilldownSetEditState CreateNew() {
            var repoDrilldown = new RepoDrilldown();
            var addedDrilldowns = new List<Drilldown>();
            return new DrilldownSetEditState(addedDrilldowns, EDisplayGrid.Twelve, repoDrilldown, false);
        }
        
        public void SetDrilldownSetName(string name){
            this._drilldownSetName = name;
        }

        public ESaveResult Save() {
            // For a new set drilldownSet is still null, so this check is skipped.
            if(drilldownSet != null && !drilldownSet.CanBeEditedBy(Current.user.UserName, true))
                throw new Exception("You don't have permission to save changes to this drilldown set.");

            var drilldownSetExists = repoDrilldown.GetDrilldownSetByName(drilldownSetName);
            // The name belongs to another set when the set found is a different object from the
            // one being edited; for a new set any match counts, and nothing has been changed yet
            // when NameTaken is returned.
            if(drilldownSetExists != null && drilldownSetExists != drilldownSet) {
                return ESaveResult.NameTaken;
            }
            
            if(drilldownSet == null) {
                // A new set gets the current user as creator and owner and is added to the
                // repository before its items are filled.
                drilldownSet = new DrilldownSet {
                    CreatorName = Current.user.UserName,
                    DateCreated = DateTime.Now,
                    Owner = Current.user.UserName
                };
                repoDrilldown.AddDrilldownSet(drilldownSet);
            }
            else {
                drilldownSet.ModificatorName = Current.user.UserName;
                drilldownSet.DateModified = DateTime.Now;
            }

            int seq = 0;
            int maxVisibleChartCount = GetMaxVisibleChartCount(displayGrid) - 1;//-1 is important, because this count starts counting from 0
            // Existing items are cleared and rebuilt, so the order of addedDrilldowns becomes the
            // stored order.
            drilldownSet.DrilldownSetItems.Clear();
            foreach (var drilldown in addedDrilldowns) {
                drilldownSet.DrilldownSetItems.Add(new DrilldownSetItem {
                    Drilldown = drilldown,
                    Sequence = seq<=maxVisibleChartCount? seq: -1
                });
                seq++;
            }

            drilldownSet.Name = drilldownSetName;

            drilldownSet.Summary = summary;
            drilldownSet.ThemeId = themeId;
            drilldownSet.DisplayGridIdx = (int)displayGrid;
            drilldownSet.AllowModify = allowModify;

            if(resetCust)repoDrilldown.RemoveDrilldownSetCust(drilldownSet.IDDrilldownSet, Current.user.UserName, Current.UserIsDrilldown());

            // If repoDrilldown.Save throws, ClearAndRemove is not reached and this state stays
            // registered with the provider.
            repoDrilldown.Save();
            ClearAndRemove();
            return ESaveResult.OK;
        }
        
        private void ClearAndRemove() {
            DrilldownSetEditStateProvider.userInstance.Remove(this);
        }

        /// <summary>
        /// Drops this state from the provider without writing anything to the repository.
        /// </summary>
        public override void Cancel() {
            ClearAndRemove();
        }
    }
}
