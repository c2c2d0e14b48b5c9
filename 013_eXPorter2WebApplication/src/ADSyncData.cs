/*
 * Holds lists of directory users and groups and filters them for a selection grid. Each search
 * chains one case-insensitive substring filter per search term, so every term must match. When a
 * checked-state filter is given, each remaining row is resolved as selected or not. The per-row
 * dictionary decides first, then the allSelected flag, then the default. Only rows whose state
 * equals the wanted one are kept. The import methods reuse the same searches with no text filters
 * and the checked state set to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
	internal class ADSyncData
	{
		/// <summary>
		/// Selection state given to a row that has no entry in the dictionary when allSelected is
		/// null.
		/// </summary>
		public static readonly bool selectByDefault = false;
		public List<ADUser> adUsers { get; private set; }
		public List<ADGroup> adGroups { get; private set; }

		public ADSyncData(List<ADUser> adUsers, List<ADGroup> adGroups)
		{
			this.adUsers = adUsers;
			this.adGroups = adGroups;
		}

		public List<ADUser> SearchUsers(string[] arrName, string[] arrLogin, string[] arrEmail, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
		{
			var context = adUsers.AsQueryable();
			if (arrName != null && arrName.Length > 0)
			{
				foreach (string tmp in arrName)
				{
					// Each Where lambda captures this local, and the filters only run when the
					// query is enumerated by ToList.
					string filter = tmp;
					// Terms are combined with AND: a user named "Ann Lee" passes the terms "ann"
					// and "LEE" but fails "ann" and "bob".
					context = context.Where(e => e.name.ToLower().Contains(filter.ToLower()));
				}
			}
			if (arrLogin != null && arrLogin.Length > 0)
			{
				foreach (string tmp in arrLogin)
				{
					string filter = tmp;
					// Whenever a login term is given, users with a null login are dropped.
					context = context.Where(e => (e.login != null && e.login.ToLower().Contains(filter.ToLower())));
				}
			}
			if (arrEmail != null && arrEmail.Length > 0)
			{
				foreach (string tmp in arrEmail)
				{
					string filter = tmp;
					// Same rule for email: a null email never matches an email term.
					context = context.Where(e => (e.email != null && e.email.ToLower().Contains(filter.ToLower())));
				}
			}

			// A null searchChecked returns the text-filtered users without looking at selection
			// state.
			if (searchChecked != null)
			{
				return this.FilterSelectionUsers(context, searchChecked.Value, allSelected, rowSelectionInfo);
			}
			return context.ToList();
		}

		private List<ADUser> FilterSelectionUsers(IQueryable<ADUser> context, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
		{
			//nb: problems with ADUser.GetHashCode in terms of performance, so we use a List<ADUser> instead of HashSet<ADUser>
			var ln = context.ToList();
			List<ADUser> lr = new List<ADUser>();
			bool isSelected;
			foreach (ADUser au in ln)
			{
				// Example: allSelected true and a dictionary of {"bob": false} resolve every user
				// as selected except bob, so searchChecked true keeps all but bob.
				if (rowSelectionInfo.ContainsKey(au.name)) { isSelected = rowSelectionInfo[au.name]; }
				else if (allSelected != null) { isSelected = allSelected.Value; }
				else { isSelected = selectByDefault; }

				if (isSelected == searchChecked) { lr.Add(au); }
			}
			return lr;
		}

		public List<ADGroup> SearchGroups(string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
		{
			var context = adGroups.AsQueryable();
			if (arrName != null && arrName.Length > 0)
			{
				foreach (string tmp in arrName)
				{
					string filter = tmp;
					context = context.Where(e => e.groupName.ToLower().Contains(filter.ToLower()));
				}
			}

			if (searchChecked != null)
			{
				return this.FilterSelectionGroups(context, searchChecked.Value, allSelected, rowSelectionInfo);
			}
			return context.ToList();
		}

		private List<ADGroup> FilterSelectionGroups(IQueryable<ADGroup> context, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
		{
			//nb: problems with ADGroup.GetHashCode in terms of performance, so we use a List<ADGroup> instead of HashSet<ADGroup>
			var ln = context.ToList();
			List<ADGroup> lr = new List<ADGroup>();
			bool isSelected;
			foreach (ADGroup au in ln)
			{
				// Same precedence as for users, with the dictionary keyed by groupName instead of
				// a user name.
				if (rowSelectionInfo.ContainsKey(au.groupName)) { isSelected = rowSelectionInfo[au.groupName]; }
				else if (allSelected != null) { isSelected = allSelected.Value; }
				else { isSelected = selectByDefault; }

				if (isSelected == searchChecked) { lr.Add(au); }
			}
			return lr;
		}

		public List<ADUser> GetUsersToImport(bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
		{
			// Null arrays skip every text filter, and true keeps only users that resolve as
			// selected.
			return this.SearchUsers(null, null, null, true, allSelected, rowSelectionInfo);
		}

		public List<ADGroup> GetGroupsToImport(bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
		{
			// Returns every group that resolves as selected under the same precedence.
			return this.SearchGroups(null, true, allSelected, rowSelectionInfo);
		}
	}
}
