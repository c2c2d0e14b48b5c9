/*
 * Lists EPs for selection in one of two grids chosen by UseFor: a radio grid for opening one EP,
 * or a checkbox grid for line-process steps that pick several. GetFullDataTable fetches a fresh
 * list on each call, by dictionary and user or by user alone. GetDataTable, given to the grid as
 * its data delegate, narrows the list with a row filter built from the search box and the type
 * dropdown. The selection getters map the grid's string ids back to rows of a newly fetched table.
 * UseFor has to be set before Page_Load, because it decides which grid is used.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication.controls
{
	public partial class SelectEP : eControl
	{
		public enum EUseFor {
			openEP = 0,
			lpStep = 1,
		};

#region Page management

		/// <summary>
		/// The delegate returns an error message, or null on success.
		/// </summary>
		public delegate string OnRowCommandDelegate(string epName, string dictName, int idReport);
		public OnRowCommandDelegate onRowCommandDelegate;

		protected void Page_Load(object sender, EventArgs e)
		{
			// The delegate is set on every request, postbacks included, so the grid can rebuild
			// its rows.
			GridViewEPs.GetDataTableDelegate = new SortGridView.DGetDataTable( GetDataTable );


			// Translation, the type list, binding and focus run only on the first request.
			if(!IsPostBack) {
				Transate();
				GridViewEPs.Visible = true;
				MyDataBind();
				Page.SetFocus( TextBoxSearch );
			}
		}

		private void Transate()
		{
			ddlSelectEPType.EmptyItemText = GetLocalResourceObject("lblSelectEPTypeResource1.Text") as string;
			LblSearch.Text = GetLocalResourceObject("LblSearch") as string;
			GridViewOpenEP.Columns[1].HeaderText = GetLocalResourceObject("GridViewOpenEPColumn1") as string;
			GridViewOpenEP.Columns[2].HeaderText = GetLocalResourceObject("GridViewOpenEPColumn2") as string;
			GridViewOpenEP.Columns[3].HeaderText = GetLocalResourceObject("GridViewOpenEPColumn3") as string;
			GridViewOpenEP.Columns[4].HeaderText = GetLocalResourceObject("GridViewOpenEPColumn4") as string;
			// Column 5 is left untouched, and column 6 takes the Column5 resource.
			GridViewOpenEP.Columns[6].HeaderText = GetLocalResourceObject("GridViewOpenEPColumn5") as string;
		}

		public void MyDataBind()
		{
			var tbl = eXPorter2Logic.CManagerEPTypes.GetEPTypes();
			ddlSelectEPType.DataSource = tbl;
			ddlSelectEPType.DataTextField = tbl.EPTypeNameColumn.ColumnName;
			ddlSelectEPType.DataValueField = tbl.EPTypeNameColumn.ColumnName;
			ddlSelectEPType.DataBind();
			GridViewEPs.MyDataBind();
		}
#endregion

		/// <summary>
		/// This checks the unfiltered list, so search text and type do not affect it.
		/// </summary>
		public bool IsEmpty { get { return GetFullDataTable().Count == 0; } }

		#region View managing

		EUseFor useFor = EUseFor.openEP;

		public EUseFor UseFor
		{
			set { useFor = value; }
		}

		private SortGridView GridViewEPs
		{
			get
			{
				// Any value other than lpStep selects the open grid.
				switch ( useFor )
				{
					case EUseFor.lpStep:
						return GridViewLPStep;
					default:
						return GridViewOpenEP;
				}
			}
		}

		#endregion

		#region Data retrieval

		private eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetFullDataTable()
		{
			if ( useFor == EUseFor.lpStep ) return CManagerReport.GetEPList_byUser( Current.user.UserName );
			return CManagerReport.GetEPList(DesignerParamsManager.dictName, Current.user.UserName);
		}

		private System.Data.DataTable GetDataTable()
		{
			var tbl = GetFullDataTable();

			bool isEmpty = tbl.Count == 0;

			// With no EPs at all, the grid is hidden in favour of the label and the row filter is
			// left unchanged.
			if (isEmpty)
			{
				LabelNoEPs.Visible = true;
				GridViewEPs.Visible = false;
			}
			
			else
			{
			
				string epNameValue = TextBoxSearch.Text.Trim();
				string epTypeValue = ddlSelectEPType.SelectedIndex >= 0 ? ddlSelectEPType.SelectedValue : null;
			
				
				string filter = null;
				if (epNameValue.Length > 0)
				{
					// For example, search "abc" with type T1 selected gives "<name column> LIKE
					// '%abc%' AND <type column>='T1'". With neither set, the filter is null.
					filter = string.Format("{0} LIKE '%{1}%'", tbl.EPNameColumn.ColumnName, Common.EscapeValueForSqlLike(epNameValue));
				}
				if (epTypeValue != null)
				{
					if (filter == null) filter = string.Empty;
					else filter += " AND ";
					filter += string.Format("{0}='{1}'", tbl.EPTypeNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(epTypeValue));
				}

				GridViewEPs.RowFilter = filter;
			}

			return tbl;
		}
		#endregion

		#region Events

		protected void GridViewEPs_RowCommand(object sender, GridViewCommandEventArgs e)
		{
			if(e.CommandName == "OpenEP") {
				// The argument is matched against the IDReport column, and the first matching row
				// is used.
				int rowIndex = int.Parse(e.CommandArgument.ToString());

				// Open EP
				var tbl = GetFullDataTable();
				var row = (tbl.Select( string.Format("{0}={1}", tbl.IDReportColumn.ColumnName, rowIndex) ) as eXPorter2DataSets.dsViewReport.ViewEPListRow[])[0];

				// Without a delegate the command does nothing, and a non-null result is shown as
				// an alert.
				if ( onRowCommandDelegate != null )
				{
					string error = onRowCommandDelegate( row.EPName, row.DictName, row.IDReport);
					if ( error != null )
					{
						WebUtils.Alert( error, "errorOpening", GridViewEPs );
					}
				}
			}
		}

		protected void SearchTrigger_Click(object sender, EventArgs args)
		{
			try
			{
				// Rebinding runs GetDataTable again, so the current search text and type are
				// applied.
				GridViewEPs.MyDataBind();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		#endregion

		public CSimpleEP GetSelectedEP()
		{
			// This works only in openEP mode. It returns null when nothing is selected or the id
			// is not an integer.
			if (useFor != EUseFor.openEP) return null;
			
			string idReport = ((RadioGridView)GridViewEPs).GetSelectedRowIDValue;
			int idValue;
			if (idReport != null && int.TryParse(idReport, out idValue ))
			{
				var tbl = GetFullDataTable();
				var row = (tbl.Select(string.Format("{0}={1}", tbl.IDReportColumn.ColumnName, idValue)) as eXPorter2DataSets.dsViewReport.ViewEPListRow[])[0];
				
				return new CSimpleEP(row.EPName, row.DictName, idValue);
			}
			return null;
		}

		public List<CSimpleEP> GetSelectedEPs() {
			// Ids that are not integers are skipped, and a null or empty selection returns null
			// rather than an empty list.
			if ( useFor != EUseFor.lpStep ) return null;

			List<string> idReports = ((CheckBoxGridView)GridViewEPs).SelectedValues;
			if ( idReports != null && idReports.Count > 0 )
			{
				List<CSimpleEP> epList = new List<CSimpleEP>( idReports.Count );

				int idReportValue;
				foreach ( string idReport in idReports ) {
					if ( int.TryParse( idReport, out idReportValue ) ) {
						// The table is fetched again for each selected id.
						var tbl = GetFullDataTable();
						var row = ( tbl.Select( string.Format( "{0}={1}", tbl.IDReportColumn.ColumnName, idReportValue ) ) as eXPorter2DataSets.dsViewReport.ViewEPListRow[] )[0];

						epList.Add( new CSimpleEP( row.EPName, row.DictName, idReportValue ) );
					}
				}

				return epList;
			}

			return null;
		}

		public List<int> GetSelectedIDReports()
		{
			// Same rules as GetSelectedEPs, but only the ids are parsed and no rows are looked up.
			if (useFor != EUseFor.lpStep) return null;

			List<string> idReports = ((CheckBoxGridView)GridViewEPs).SelectedValues;
			if ( idReports != null && idReports.Count > 0 ) {
				List<int> idReportList = new List<int>( idReports.Count );

				int idReportValue;
				foreach ( string idReport in idReports ) {
					if ( int.TryParse( idReport, out idReportValue ) ) {
						idReportList.Add(idReportValue);
					}
				}

				return idReportList;
			}

			return null;
		}

		public void SetSelectedIDReports(List<int> idReports)
		{
			// The ints become strings to match the grid's keys, and a null list is passed to the
			// grid as null.
			List<string> idKeys = null;
			if (idReports != null)
			{
				idKeys = new List<string>(idReports.Count);
				foreach (int idRep in idReports)
				{
					idKeys.Add(idRep.ToString());
				}
			}
			((CheckBoxGridView)GridViewEPs).SelectedValues = idKeys;
		}
	}
}
