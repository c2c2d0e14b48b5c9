/*
 * Wraps the data context inherited from the base repository to read, search and queue changes to
 * drilldowns, drilldown sets, their per-user customisations and the drilldown settings row.
 * Lookups by id and the search methods start from the per-user queries built by RepoStaticHelper,
 * then narrow them by the demo-inclusion mode and by name and owner terms. The add, delete and
 * removal methods only queue inserts or deletes on the context, so nothing is written until the
 * caller submits changes. The two demo counts are limits for the OnlyDemos mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using eXPorter2Common;

namespace eXPorter2DataRepo.models
{
    public partial class RepoDrilldown : RepoBase<biDataContext>
    {
        /// <summary>
        /// Most demo sets the OnlyDemos mode will return; above this count the set query is
        /// narrowed to id -1.
        /// </summary>
        private static readonly int demoDrilldownSetCount = 1;
        /// <summary>
        /// Same limit for single drilldowns: with 3 demo drilldowns visible, 3 &gt; 2, so the query
        /// is narrowed to id -1.
        /// </summary>
        private static readonly int demoDrilldownCount = 2;

        public RepoDrilldown() : base()
        { 
        }
        public RepoDrilldown(RepoBase<biDataContext> baseRepo) : base(baseRepo)
        { 
        }

        public Drilldown GetDrilldown(int idDrilldown, string username, bool userIsDrilldown)
        { 
            // Demos are included so a demo drilldown can still be fetched by id, as long as the
            // user-filtered query contains it.
            IQueryable<Drilldown> query = GetDrilldowns(username, userIsDrilldown, EDemoInclude.Include);

            // Yields null when the id is outside the user's visible drilldowns, and throws if more
            // than one row matches.
            return query.SingleOrDefault(d => d.IDDrilldown == idDrilldown);
        }
        public Drilldown GetDrilldownByName(string name)
        {
            // Both sides are lowercased, so "Sales" and "SALES" match the same row; two names
            // equal apart from case make SingleOrDefault throw.
            return dc.Drilldowns.SingleOrDefault(d => d.Name.ToLower() == name.ToLower());
        }
        private IQueryable<Drilldown> GetDrilldowns(string username, bool userIsDrilldown, EDemoInclude demoInclude)
        { 
            var query = RepoStaticHelper.GetDrilldownsByUser(dc, username, userIsDrilldown);

            // Exclude drops demos, OnlyDemos keeps only demos, and Include leaves the user query
            // unchanged.
            if (demoInclude == EDemoInclude.Exclude)
                query = query.Where(d => d.IsDemo == false);
            else if (demoInclude == EDemoInclude.OnlyDemos)
            {
                query = query.Where(d => d.IsDemo);

                // Count runs the query at once, so the limit is checked against the demo rows the
                // user can see at this moment.
                int drilldownCount = query.Count();
                if (drilldownCount > demoDrilldownCount)
                    query = query.Where(d => d.IDDrilldown == -1);
            }

            return query;
        }
        public IQueryable<Drilldown> SearchDrilldowns(string username, bool userIsDrilldown, string[] arrName, string[] arrOwner, EDemoInclude demoInclude)
        { 
            var query = GetDrilldowns(username, userIsDrilldown, demoInclude).AsQueryable();

            // Each term adds its own Where, so the terms are combined with AND: {"Sales", "EU"}
            // keeps only names containing both. A null or empty array applies no name filter.
            if (arrName != null && arrName.Length > 0)
                foreach (var name in arrName)
                    query = query.Where(d => d.Name.Contains(name));

            // Owner terms are also ANDed with each other and with the name terms.
            if (arrOwner != null && arrOwner.Length > 0)
                foreach (var owner in arrOwner)
                    query = query.Where(d => d.Owner.Contains(owner));

            return query;
        }

        public void AddDrilldown(Drilldown drilldown)
        { 
            // Queues the insert on the context; the row is written only when changes are
            // submitted.
            dc.Drilldowns.InsertOnSubmit(drilldown);
        }
        public void DeleteDrilldown(Drilldown drilldown)
        {
            if (drilldown.IsDemo)
                throw new Exception("You cannot delete demo drilldowns.");

            dc.Drilldowns.DeleteOnSubmit(drilldown);
        }
        public void DeleteDrilldowns(IEnumerable<Drilldown> drilldowns)
        {
            // The whole batch is checked before anything is queued, so one demo in the list
            // prevents every delete in it.
            bool containsDemo = drilldowns.Where(d => d.IsDemo).Count() > 0;

            if (containsDemo)
                throw new Exception("You cannot delete demo drilldowns.");

            dc.Drilldowns.DeleteAllOnSubmit(drilldowns);
        }

        public DrilldownSet GetDrilldownSet(int idDrilldownSet, string username, bool userIsDrilldown)
        { 
            // Same pattern as GetDrilldown: demo sets included, result limited to what the user
            // can see.
            IQueryable<DrilldownSet> query = GetDrilldownSets(username, userIsDrilldown, EDemoInclude.Include);

            return query.SingleOrDefault(d => d.IDDrilldownSet == idDrilldownSet);
        }
        private IQueryable<DrilldownSet> GetDrilldownSets(string username, bool userIsDrilldown, EDemoInclude demoInclude)
        { 
            var query = RepoStaticHelper.GetDrilldownSetsByUser(dc, username, userIsDrilldown);

            if (demoInclude == EDemoInclude.Exclude)
                query = query.Where(d => d.IsDemo == false);
            else if (demoInclude == EDemoInclude.OnlyDemos)
            {
                query = query.Where(d => d.IsDemo);

                // Set counterpart of the OnlyDemos limit, using the limit of 1: two visible demo
                // sets already exceed it.
                int drilldownSetCount = query.Count();
                if (drilldownSetCount > demoDrilldownSetCount)
                    query = query.Where(d => d.IDDrilldownSet == -1);
            }

            return query;
        }
        public IQueryable<DrilldownSet> GetDrilldownSetsToModify(string username, bool userIsDrilldownDesigner)
        {
            // Uses the designer flag to pick the sets the user may edit, with no demo filtering.
            return RepoStaticHelper.GetDrilldownSetsToModifyByUser(dc, username, userIsDrilldownDesigner);
        }
        public IQueryable<DrilldownSet> SearchDrilldownSets(string username, bool userIsDrilldown, string[] arrName, string[] arrOwner, EDemoInclude demoInclude)
        { 
            // Same AND-combined name and owner filtering as SearchDrilldowns, applied to sets.
            var query = GetDrilldownSets(username, userIsDrilldown, demoInclude).AsQueryable();

            if (arrName != null && arrName.Length > 0)
                foreach (var name in arrName)
                    query = query.Where(d => d.Name.Contains(name));

            if (arrOwner != null && arrOwner.Length > 0)
                foreach (var owner in arrOwner)
                    query = query.Where(d => d.Owner.Contains(owner));

            return query;
        }
        public DrilldownSet GetDrilldownSetByName(string name)
        {
            return dc.DrilldownSets.SingleOrDefault(d => d.Name.ToLower() == name.ToLower());
        }

        public void AddDrilldownSet(DrilldownSet drilldownSet)
        { 
            dc.DrilldownSets.InsertOnSubmit(drilldownSet);
        }
        public void DeleteDrilldownSet(DrilldownSet drilldownSet)
        {
            if (drilldownSet.IsDemo)
                throw new Exception("You cannot delete demo drilldown sets.");

            dc.DrilldownSets.DeleteOnSubmit(drilldownSet);
        }
        public void TakeBackAddedDrilldownSet(DrilldownSet drilldownSet)
        {
            // Goes through the context's pending inserts and undoes those belonging to this set:
            // the set itself, plus any new DrilldownSetItem already in its item collection.
            // Calling DeleteOnSubmit on an entity queued for insert cancels that insert.
            foreach (object inserted in dc.GetChangeSet().Inserts)
            {
                bool needsRemoval = false;

                if (inserted == drilldownSet)
                {
                    needsRemoval = true;
                }
                else
                {
                    DrilldownSetItem dsi = inserted as DrilldownSetItem;
                    if (dsi != null)
                        if (drilldownSet.DrilldownSetItems.Contains(dsi))
                            needsRemoval = true;
                }

                if (needsRemoval)
                    dc.GetTable(inserted.GetType()).DeleteOnSubmit(inserted);
            }
        }

        public SettingsDrilldown GetSettingsDrilldown()
        {
            // Expects at most one settings row; SingleOrDefault throws if there are two or more.
            return dc.SettingsDrilldowns.SingleOrDefault();
        }
        public void AddSettingsDrilldown(SettingsDrilldown settingsDrilldown)
        {
            dc.SettingsDrilldowns.InsertOnSubmit(settingsDrilldown);
        }
        public void ClearSettingsDrilldown()
        {
            // Queues deletion of every settings row so that a fresh one can be added.
            dc.SettingsDrilldowns.DeleteAllOnSubmit(dc.SettingsDrilldowns);
        }

        public void RemoveDrilldownCust(int idDrilldown, string username, bool userIsDrilldown)
        { 
            // The drilldown is looked up through the user-filtered query, so only customisations
            // on drilldowns visible to this user are removed.
            Drilldown dd = GetDrilldown(idDrilldown, username, userIsDrilldown);

            // DD cust
            DrilldownCust ddCust = dd.GetCust(username);

            if (ddCust != null)
                dc.DrilldownCusts.DeleteOnSubmit(ddCust);

            // for each DD layer
            foreach (DrilldownLayer ddl in dd.DrilldownLayers)
            {
                DrilldownLayerCust ddlCust = ddl.GetCust(username);

                if (ddlCust != null)
                    dc.DrilldownLayerCusts.DeleteOnSubmit(ddlCust);

                // for each DD layer value column
                foreach(DrilldownValueColumn ddlvc in ddl.DrilldownValueColumns)
                {
                    // Each value column customisation belonging to this user is handled in one of
                    // two ways, depending on its id.
                    DrilldownValueColumnCust ddlvcCust = ddlvc.GetCust(username);

                    if (ddlvcCust != null)
                    {
                        // An id above zero is treated as stored, so the deletion is queued; any
                        // other id is treated as never stored, and the object is unlinked instead.
                        if(ddlvcCust.IDDrilldownValueColumnCust > 0)
                            dc.DrilldownValueColumnCusts.DeleteOnSubmit(ddlvcCust);
                        else
                        { 
                            // Removing the object from both parent collections and clearing both
                            // references detaches it, so submitting changes does not insert it.
                            ddlvc.DrilldownValueColumnCusts.Remove(ddlvcCust);
                            ddlvcCust.User.DrilldownValueColumnCusts.Remove(ddlvcCust);
                            ddlvcCust.DrilldownValueColumn = null;
                            ddlvcCust.User = null;
                        }
                    }
                }
            }
        }
        public void RemoveDrilldownSetCust(int idDrilldownSet, string username, bool userIsDrilldown)
        { 
            // As with drilldowns, the set must be visible to the user before its customisations
            // are removed.
            DrilldownSet dset = GetDrilldownSet(idDrilldownSet, username, userIsDrilldown);

            // DD set cust
            DrilldownSetCust dsetCust = dset.GetCust(username);

            if (dsetCust != null)
                dc.DrilldownSetCusts.DeleteOnSubmit(dsetCust);

            // each DD set item cust of DD set
            IEnumerable<DrilldownSetItemCust> crwdCusts = dset.DrilldownSetItems.SelectMany(
                                                            i => i.DrilldownSetItemCusts,
                                                            (i, ic) => new { i, ic }
                                                           ).Where(c => c.ic.UserName == username).Select(c => c.ic);

            dc.DrilldownSetItemCusts.DeleteAllOnSubmit(crwdCusts);
        }

        public IEnumerable<Drilldown> SearchDrilldownsUsingEP(string epName, string dictName, string[] arrName, string[] arrOwner,
            bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        { 
            // Begins from drilldowns tied to the given EP and dictionary names, then applies the
            // same ANDed name and owner filters as SearchDrilldowns.
            var query = GetDrilldownsUsingEP(epName, dictName).AsQueryable();

            if (arrName != null && arrName.Length > 0)
                foreach (var name in arrName)
                    query = query.Where(d => d.Name.Contains(name));

            if (arrOwner != null && arrOwner.Length > 0)
                foreach (var owner in arrOwner)
                    query = query.Where(d => d.Owner.Contains(owner));

            // A null searchChecked means no selection filter, and the filtered list is returned as
            // it is.
            if (searchChecked != null)
            {
                return FilterSelectionDrilldown(query, (bool)searchChecked, allSelected, rowSelectionInfo);
            }
            else
                return query.ToList();
        }
        private List<Drilldown> FilterSelectionDrilldown(IQueryable<Drilldown> context, bool searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        {
            // Loads the results into memory, because the selection state comes from a client-side
            // dictionary rather than the database.
            List<Drilldown> queriedResult = context.ToList();
            List<Drilldown> returnValue = new List<Drilldown>();

            foreach (Drilldown rec in queriedResult)
            {
                bool isSelected;
                // An explicit entry for the row wins, then allSelected, then false. For example,
                // with {5: true}, allSelected false and searchChecked true, only id 5 is returned,
                // and with searchChecked false every other row is returned.
                if (rowSelectionInfo.ContainsKey(rec.IDDrilldown))
                    isSelected = rowSelectionInfo[rec.IDDrilldown];
                else if (allSelected != null)
                    isSelected = (bool)allSelected;
                else
                    isSelected = false;
                if (isSelected == searchChecked)
                    returnValue.Add(rec);
            }

            return returnValue;
        }
    }
}
