/*
 * User control that lists processes in a radio grid so that one can be picked for a step. The grid
 * pulls its data through a delegate set on every load, and a SelectSysProc row command hands the
 * process id and its system procedure id, if any, to a callback the host page may set. Both
 * lookups reload the full process table.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using static eXPorter2DataSets.ds1;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;

namespace eXPorter2WebApplication.controls
{
	public partial class AddLPStep_SysProc : eControl
	{
		public delegate void OnRowCommandDelegate(int idProcess, int? systemProcId);
		/// <summary>
		/// Optional callback set by the host page; when it is null, row commands are ignored.
		/// </summary>
		public OnRowCommandDelegate onRowCommandDelegate = null;

		protected void Page_Load(object sender, EventArgs e)
		{
			// The delegate is set on every load, postbacks included, while the grid is bound only
			// on the first request.
			GridViewSysProc.GetDataTableDelegate = GetDataTable;
			if(!IsPostBack)
				GridViewSysProc.MyDataBind();
		}

		private ProcessDataTable GetDataTable()
		{
			return CManagerProcesses.GetProcesses ();
		}

		protected void GridViewSysProc_RowCommand(object sender, GridViewCommandEventArgs e)
		{
			if (e.CommandName == "SelectSysProc") {
				// The command argument must be an integer process id, since int.Parse throws on
				// any other text.
				int idSelectedRow = int.Parse (e.CommandArgument.ToString ());

				if (onRowCommandDelegate != null) {
					/* pass the process id together with its system procedure id (if any) */
					onRowCommandDelegate(idSelectedRow, GetSystemProcID(idSelectedRow));
				}
			}
		}

		/// <summary>
		/// Returns the selected process id
		/// </summary>
		/// <returns></returns>
		public int? GetSelectedProcessID()
		{
			// Returns null when no row is selected or the selected id is not an integer.
			string idSelectedRow = GridViewSysProc.GetSelectedRowIDValue;
			int value;
			if (idSelectedRow != null && int.TryParse(idSelectedRow, out value))
				return value;
			else
				return null;
		}

		/// <summary>
		/// Returns the system process ID (SystemProcId) for the process identified by idProcess
		/// </summary>
		/// <param name="idProcess"></param>
		/// <returns></returns>
		public int? GetSystemProcID(int idProcess)
		{
			ProcessDataTable tab = CManagerProcesses.GetProcesses ();
			// Filters on the id column by its column name, so for idProcess 7 the expression is
			// that column name followed by =7.
			ProcessRow[] rows = (ProcessRow[])tab.Select (
				string.Format ("{0}={1}", tab.IDProcessColumn.ColumnName, idProcess)
			);

			// Only the first matching row is used; null is returned when there is no match or its
			// SystemProcId is null.
			if (rows.Length > 0 && !rows [0].IsSystemProcIdNull())
				return rows [0].SystemProcId;
			else
				return null;
		}
	}
}
