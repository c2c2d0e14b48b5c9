/*
 * Searches the access lists of dashboards, drilldowns, drilldown sets, KPIs and scorecards, and
 * searches the drilldowns, drilldown sets, KPIs and scorecards themselves. Each SearchAll method
 * narrows one table by name and owner substrings and returns a query that has not yet run. Each
 * Users or Usergroups search narrows active users or all usergroups by name. When searchChecked
 * has a value, it passes that query to a private FilterSelection overload, which loads the rows
 * and keeps those whose effective access equals searchChecked. Effective access comes from
 * rowSelectionInfo first, then from allSelected, then from the stored right.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace eXPorter2DataRepo.models
  {
public partial class RepoSecurity : RepoBase<biDataContext>
  {

    /// <summary>
    /// Returns usergroups whose names contain every term in arrName. With searchChecked null the
    /// access state is ignored; otherwise only groups whose effective access to dashName equals
    /// searchChecked are returned.
    /// </summary>
    public List<Usergroup> SearchDashUsergroups(string dashName, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      // The query stays deferred while filters are stacked on it, and nothing is read until ToList
      // runs, either here or in FilterSelectionDash.
      IQueryable<Usergroup> context = dataContext.Usergroups.AsQueryable();

      // Each term adds another Where, so the terms combine with AND: ["Sal", "EU"] keeps "Sales
      // EU" but drops "Sales US". A null or empty array skips name filtering.
      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where( ug => ug.UsergroupName.Contains(name) );
        }

      // rowSelectionInfo is only read past this point, so it must be non-null whenever
      // searchChecked has a value.
      if (searchChecked != null)
        {
        return FilterSelectionDash(context, dashName, (bool)searchChecked, allSelected, rowSelectionInfo);
        }

      return context.ToList();
      }

    /// <summary>
    /// Decides each group's access in a fixed order: an entry in rowSelectionInfo keyed by
    /// usergroup name wins, then allSelected if it has a value, and only then HasRightToDash.
    /// Example: searchChecked true, allSelected false and rowSelectionInfo {"Sales": true} return
    /// only "Sales", because every other group counts as unchecked without its stored right being
    /// consulted.
    /// </summary>
    private List<Usergroup> FilterSelectionDash(IQueryable<Usergroup> context, string dashName, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      // The access check runs per group on this loaded list, so its cost grows with the number of
      // rows the name filters let through.
      List<Usergroup> ugList = context.ToList();
      List<Usergroup> result = new List<Usergroup>();

      bool dashAccessed;

      foreach (Usergroup ug in ugList)
        {
        //need to check if a client-side id exists for the usergroup - if so, USE IT instead, because it means
        //the user has changed the checkbox client side
        if (rowSelectionInfo.ContainsKey(ug.UsergroupName))
          dashAccessed = rowSelectionInfo[ug.UsergroupName];
        else if (allSelected != null)
          dashAccessed = (bool)allSelected;
        else
          dashAccessed = ug.HasRightToDash(dashName);

        // A row is kept when its effective state equals the requested one, so searchChecked false
        // returns the unchecked rows.
        if (dashAccessed == searchChecked)
          result.Add(ug);
        }

      return result;
      }
    

    /// <summary>
    /// Returns drilldowns whose Name contains every arrName term and whose Owner contains every
    /// arrOwner term, as a query the caller can still extend before it runs.
    /// </summary>
    public IQueryable<Drilldown> SearchAllDrilldowns(string[] arrName, string[] arrOwner)
      {
      IQueryable<Drilldown> context = dataContext.Drilldowns.AsQueryable();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(f => f.Name.Contains(name));
        }

      if (arrOwner != null && arrOwner.Length > 0)
        {
        // The null check drops drilldowns without an owner as soon as any owner term is given;
        // with no owner terms they stay in.
        foreach (string owner in arrOwner)
          context = context.Where(f => f.Owner != null && f.Owner.Contains(owner));
        }

      return context;
      }

    /// <summary>
    /// Follows the same flow as the usergroup searches, but starts from GetActiveUsers and adds a
    /// usergroup-name filter; access is judged against the drilldown idDrilldown.
    /// </summary>
    public List<User> SearchDrilldownUsers(int idDrilldown, string[] arrName, string[] arrUserGroup, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      IQueryable<User> context = GetActiveUsers();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(u => u.UserName.Contains(name));
        }

      if (arrUserGroup != null && arrUserGroup.Length > 0)
        {
        // Matches each term against the user's UsergroupName as a substring, and every term is
        // required, so ["Fin"] also keeps a user in "Finance EU".
        foreach (string userGroup in arrUserGroup)
          context = context.Where(u => u.UsergroupName.Contains(userGroup));
        }

      if (searchChecked != null)
        {
        // The static type of context, IQueryable of User, selects the User overload of
        // FilterSelectionDrilldown; the usergroup search reaches the Usergroup overload the same
        // way.
        return FilterSelectionDrilldown(context, idDrilldown, (bool)searchChecked, allSelected, rowSelectionInfo);
        }

      return context.ToList();
      }

    /// <summary>
    /// Keys in rowSelectionInfo are looked up by UserName here. A user with no entry gets
    /// allSelected when it has a value, and HasRightToDrilldown otherwise.
    /// </summary>
    private List<User> FilterSelectionDrilldown(IQueryable<User> context, int idDrilldown, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      List<User> uList = context.ToList();
      List<User> result = new List<User>();

      bool drilldownAccessed;

      foreach (User u in uList)
        {
        //need to check if a client-side id exists for the user - if so, USE IT instead, because it means
        //the user has changed the checkbox client side
        if (rowSelectionInfo.ContainsKey(u.UserName))
          drilldownAccessed = rowSelectionInfo[u.UserName];
        else if (allSelected != null)
          drilldownAccessed = (bool)allSelected;
        else
          drilldownAccessed = u.HasRightToDrilldown(idDrilldown);

        // With searchChecked true this keeps users judged to have access; with false it keeps
        // those judged not to.
        if (drilldownAccessed == searchChecked)
          result.Add(u);
        }

      return result;
      }


    /// <summary>
    /// The usergroup counterpart of SearchDrilldownUsers: only arrName narrows the groups before
    /// the optional access filter.
    /// </summary>
    public List<Usergroup> SearchDrilldownUsergroups(int idDrilldown, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      IQueryable<Usergroup> context = dataContext.Usergroups.AsQueryable();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(ug => ug.UsergroupName.Contains(name));
        }

      if (searchChecked != null)
        {
        return FilterSelectionDrilldown(context, idDrilldown, (bool)searchChecked, allSelected, rowSelectionInfo);
        }

      return context.ToList();
      }

    /// <summary>
    /// Uses the same precedence as the User overload, but is keyed on UsergroupName and falls back
    /// to the group's own HasRightToDrilldown.
    /// </summary>
    private List<Usergroup> FilterSelectionDrilldown(IQueryable<Usergroup> context, int idDrilldown, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      List<Usergroup> ugList = context.ToList();
      List<Usergroup> result = new List<Usergroup>();

      bool drilldownAccessed;

      foreach (Usergroup ug in ugList)
        {
        //need to check if a client-side id exists for the usergroup - if so, USE IT instead, because it means
        //the user has changed the checkbox client side
        if (rowSelectionInfo.ContainsKey(ug.UsergroupName))
          drilldownAccessed = rowSelectionInfo[ug.UsergroupName];
        else if (allSelected != null)
          drilldownAccessed = (bool)allSelected;
        else
          drilldownAccessed = ug.HasRightToDrilldown(idDrilldown);

        // Groups whose state differs from searchChecked are dropped, including groups the client
        // switched away from the requested state.
        if (drilldownAccessed == searchChecked)
          result.Add(ug);
        }

      return result;
      }


    /// <summary>
    /// The drilldown-set version of SearchAllDrilldowns: name and owner terms both narrow by
    /// substring, owner terms exclude rows with a null Owner, and the query is returned unexecuted.
    /// </summary>
    public IQueryable<DrilldownSet> SearchAllDrilldownSets(string[] arrName, string[] arrOwner)
      {
      IQueryable<DrilldownSet> context = dataContext.DrilldownSets.AsQueryable();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(f => f.Name.Contains(name));
        }

      if (arrOwner != null && arrOwner.Length > 0)
        {
        foreach (string owner in arrOwner)
          context = context.Where(f => f.Owner != null && f.Owner.Contains(owner));
        }

      return context;
      }

    /// <summary>
    /// Access here is measured against the drilldown set idDrilldownSet; the name and usergroup
    /// filters work as in SearchDrilldownUsers.
    /// </summary>
    public List<User> SearchDrilldownSetUsers(int idDrilldownSet, string[] arrName, string[] arrUserGroup, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      IQueryable<User> context = GetActiveUsers();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(u => u.UserName.Contains(name));
        }

      if (arrUserGroup != null && arrUserGroup.Length > 0)
        {
        foreach (string userGroup in arrUserGroup)
          context = context.Where(u => u.UsergroupName.Contains(userGroup));
        }

      if (searchChecked != null)
        {
        return FilterSelectionDrilldownSet(context, idDrilldownSet, (bool)searchChecked, allSelected, rowSelectionInfo);
        }

      return context.ToList();
      }

    /// <summary>
    /// Keeps the same override order as the other filters and calls HasRightToDrilldownSet only for
    /// users that have no rowSelectionInfo entry while allSelected is null.
    /// </summary>
    private List<User> FilterSelectionDrilldownSet(IQueryable<User> context, int idDrilldownSet, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      List<User> uList = context.ToList();
      List<User> result = new List<User>();

      bool drilldownSetAccessed;

      foreach (User u in uList)
        {
        //need to check if a client-side id exists for the user - if so, USE IT instead, because it means
        //the user has changed the checkbox client side
        if (rowSelectionInfo.ContainsKey(u.UserName))
          drilldownSetAccessed = rowSelectionInfo[u.UserName];
        else if (allSelected != null)
          drilldownSetAccessed = (bool)allSelected;
        else
          drilldownSetAccessed = u.HasRightToDrilldownSet(idDrilldownSet);

        if (drilldownSetAccessed == searchChecked)
          result.Add(u);
        }

      return result;
      }


    /// <summary>
    /// Searches usergroups for the drilldown set idDrilldownSet; a null searchChecked returns every
    /// group that matches the name terms.
    /// </summary>
    public List<Usergroup> SearchDrilldownSetUsergroups(int idDrilldownSet, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      IQueryable<Usergroup> context = dataContext.Usergroups.AsQueryable();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(ug => ug.UsergroupName.Contains(name));
        }

      if (searchChecked != null)
        {
        return FilterSelectionDrilldownSet(context, idDrilldownSet, (bool)searchChecked, allSelected, rowSelectionInfo);
        }

      return context.ToList();
      }

    /// <summary>
    /// The loop consults HasRightToDrilldownSet per group only when neither a client entry nor
    /// allSelected decides the state.
    /// </summary>
    private List<Usergroup> FilterSelectionDrilldownSet(IQueryable<Usergroup> context, int idDrilldownSet, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      List<Usergroup> ugList = context.ToList();
      List<Usergroup> result = new List<Usergroup>();

      bool drilldownSetAccessed;

      foreach (Usergroup ug in ugList)
        {
        //need to check if a client-side id exists for the usergroup - if so, USE IT instead, because it means
        //the user has changed the checkbox client side
        if (rowSelectionInfo.ContainsKey(ug.UsergroupName))
          drilldownSetAccessed = rowSelectionInfo[ug.UsergroupName];
        else if (allSelected != null)
          drilldownSetAccessed = (bool)allSelected;
        else
          drilldownSetAccessed = ug.HasRightToDrilldownSet(idDrilldownSet);

        if (drilldownSetAccessed == searchChecked)
          result.Add(ug);
        }

      return result;
      }


    /// <summary>
    /// Returns KPIs whose Name and Owner contain every given term; an empty or null term array
    /// leaves that column unfiltered.
    /// </summary>
    public IQueryable<Kpi> SearchAllKpis(string[] arrName, string[] arrOwner)
      {
      IQueryable<Kpi> context = dataContext.Kpis.AsQueryable();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(f => f.Name.Contains(name));
        }

      if (arrOwner != null && arrOwner.Length > 0)
        {
        foreach (string owner in arrOwner)
          context = context.Where(f => f.Owner != null && f.Owner.Contains(owner));
        }

      return context;
      }

    /// <summary>
    /// Searches active users for KPI idKpi; arrName narrows by UserName, arrUserGroup by
    /// UsergroupName, and every term must match.
    /// </summary>
    public List<User> SearchKpiUsers(int idKpi, string[] arrName, string[] arrUserGroup, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      IQueryable<User> context = GetActiveUsers();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(u => u.UserName.Contains(name));
        }

      if (arrUserGroup != null && arrUserGroup.Length > 0)
        {
        foreach (string userGroup in arrUserGroup)
          context = context.Where(u => u.UsergroupName.Contains(userGroup));
        }

      if (searchChecked != null)
        {
        return FilterSelectionKpi(context, idKpi, (bool)searchChecked, allSelected, rowSelectionInfo);
        }

      return context.ToList();
      }

    /// <summary>
    /// Judges each loaded user's access to idKpi. A rowSelectionInfo entry under the user's name
    /// overrides both allSelected and HasRightToKpi.
    /// </summary>
    private List<User> FilterSelectionKpi(IQueryable<User> context, int idKpi, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      List<User> uList = context.ToList();
      List<User> result = new List<User>();

      bool kpiAccessed;

      foreach (User u in uList)
        {
        //need to check if a client-side id exists for the user - if so, USE IT instead, because it means
        //the user has changed the checkbox client side
        if (rowSelectionInfo.ContainsKey(u.UserName))
          kpiAccessed = rowSelectionInfo[u.UserName];
        else if (allSelected != null)
          kpiAccessed = (bool)allSelected;
        else
          kpiAccessed = u.HasRightToKpi(idKpi);

        // Example: allSelected true, no entry for "ann", searchChecked false; "ann" counts as
        // checked and is left out.
        if (kpiAccessed == searchChecked)
          result.Add(u);
        }

      return result;
      }

    /// <summary>
    /// The usergroup search for KPI idKpi, ending in the Usergroup overload of FilterSelectionKpi
    /// when searchChecked has a value.
    /// </summary>
    public List<Usergroup> SearchKpiUsergroups(int idKpi, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      IQueryable<Usergroup> context = dataContext.Usergroups.AsQueryable();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(ug => ug.UsergroupName.Contains(name));
        }

      if (searchChecked != null)
        {
        return FilterSelectionKpi(context, idKpi, (bool)searchChecked, allSelected, rowSelectionInfo);
        }

      return context.ToList();
      }

    /// <summary>
    /// Same precedence as the User overload: client entry by UsergroupName, then allSelected, then
    /// HasRightToKpi.
    /// </summary>
    private List<Usergroup> FilterSelectionKpi(IQueryable<Usergroup> context, int idKpi, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      List<Usergroup> ugList = context.ToList();
      List<Usergroup> result = new List<Usergroup>();

      bool kpiAccessed;

      foreach (Usergroup ug in ugList)
        {
        //need to check if a client-side id exists for the usergroup - if so, USE IT instead, because it means
        //the user has changed the checkbox client side
        if (rowSelectionInfo.ContainsKey(ug.UsergroupName))
          kpiAccessed = rowSelectionInfo[ug.UsergroupName];
        else if (allSelected != null)
          kpiAccessed = (bool)allSelected;
        else
          kpiAccessed = ug.HasRightToKpi(idKpi);

        if (kpiAccessed == searchChecked)
          result.Add(ug);
        }

      return result;
      }


    /// <summary>
    /// Returns scorecards matching all name and owner terms; rows with a null Owner are excluded
    /// only when owner terms are present.
    /// </summary>
    public IQueryable<Scorecard> SearchAllScorecards(string[] arrName, string[] arrOwner)
      {
      IQueryable<Scorecard> context = dataContext.Scorecards.AsQueryable();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(f => f.Name.Contains(name));
        }

      if (arrOwner != null && arrOwner.Length > 0)
        {
        foreach (string owner in arrOwner)
          context = context.Where(f => f.Owner != null && f.Owner.Contains(owner));
        }

      return context;
      }

    /// <summary>
    /// Searches active users for scorecard idScorecard and applies the access filter only when
    /// searchChecked is set.
    /// </summary>
    public List<User> SearchScorecardUsers(int idScorecard, string[] arrName, string[] arrUserGroup, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      IQueryable<User> context = GetActiveUsers();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(u => u.UserName.Contains(name));
        }

      if (arrUserGroup != null && arrUserGroup.Length > 0)
        {
        foreach (string userGroup in arrUserGroup)
          context = context.Where(u => u.UsergroupName.Contains(userGroup));
        }

      if (searchChecked != null)
        {
        return FilterSelectionScorecard(context, idScorecard, (bool)searchChecked, allSelected, rowSelectionInfo);
        }

      return context.ToList();
      }

    /// <summary>
    /// Resolves each user's scorecard access from rowSelectionInfo, then allSelected, then
    /// HasRightToScorecard, and keeps users whose result equals searchChecked.
    /// </summary>
    private List<User> FilterSelectionScorecard(IQueryable<User> context, int idScorecard, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      List<User> uList = context.ToList();
      List<User> result = new List<User>();

      bool scorecardAccessed;

      foreach (User u in uList)
        {
        //need to check if a client-side id exists for the user - if so, USE IT instead, because it means
        //the user has changed the checkbox client side
        if (rowSelectionInfo.ContainsKey(u.UserName))
          scorecardAccessed = rowSelectionInfo[u.UserName];
        else if (allSelected != null)
          scorecardAccessed = (bool)allSelected;
        else
          scorecardAccessed = u.HasRightToScorecard(idScorecard);

        // Because allSelected outranks the stored rights, a non-null allSelected makes every user
        // without a client entry land on the same side of this test.
        if (scorecardAccessed == searchChecked)
          result.Add(u);
        }

      return result;
      }


    /// <summary>
    /// The scorecard usergroup search; a null or empty arrName with null searchChecked returns
    /// every usergroup.
    /// </summary>
    public List<Usergroup> SearchScorecardUsergroups(int idScorecard, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      IQueryable<Usergroup> context = dataContext.Usergroups.AsQueryable();

      if (arrName != null && arrName.Length > 0)
        {
        foreach (string name in arrName)
          context = context.Where(ug => ug.UsergroupName.Contains(name));
        }

      if (searchChecked != null)
        {
        return FilterSelectionScorecard(context, idScorecard, (bool)searchChecked, allSelected, rowSelectionInfo);
        }

      return context.ToList();
      }

    /// <summary>
    /// Loads the matching groups and applies the same three-step access decision, using
    /// HasRightToScorecard as the last resort.
    /// </summary>
    private List<Usergroup> FilterSelectionScorecard(IQueryable<Usergroup> context, int idScorecard, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
      {
      List<Usergroup> ugList = context.ToList();
      List<Usergroup> result = new List<Usergroup>();

      bool scorecardAccessed;

      foreach (Usergroup ug in ugList)
        {
        //need to check if a client-side id exists for the usergroup - if so, USE IT instead, because it means
        //the user has changed the checkbox client side
        if (rowSelectionInfo.ContainsKey(ug.UsergroupName))
          scorecardAccessed = rowSelectionInfo[ug.UsergroupName];
        else if (allSelected != null)
          scorecardAccessed = (bool)allSelected;
        else
          scorecardAccessed = ug.HasRightToScorecard(idScorecard);

        // Only groups whose resolved scorecard access equals searchChecked reach the returned
        // list.
        if (scorecardAccessed == searchChecked)
          result.Add(ug);
        }

      return result;
      }

    }
  }
