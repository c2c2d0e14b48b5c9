/*
 * Page for scorecard runtime variables, typed by RuntimeVariablesScParams. On load it takes its
 * title from the hosted RuntimeVariablesScCtrl, and it passes its Parameters to callers through
 * IRuntimeVariables. A static helper builds the URL that opens this page to initialize an EP-based
 * KPI.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.scorecards
{
	public partial class RuntimeVariablesSc : eXPorter2Page<RuntimeVariablesScParams>, IRuntimeVariables
	{
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected RuntimeVariablesScCtrl RuntimeVariablesSc1;

		protected void Page_Load(object sender, EventArgs e)
		{
			SetTitle(RuntimeVariablesSc1.GetPageTitle());
		}

		#region Public members

		public static string GetRedirectAddress_InitEPBasedKPI(int kpiId, EProperTimePeriod aggrFreq, int idReport, int epColumnId, int epDateColumnId)
		{
			InitEPBasedKpiParams Params = new InitEPBasedKpiParams(kpiId, aggrFreq, idReport, epColumnId, epDateColumnId);
			// The parameters stay in the server-side DataStore, and the URL carries only the
			// returned storeIdx that is used to find them again.
			int storeIdx = eXPorter2Utils.DataStore<InitEPBasedKpiParams>.SetToStore(Params);
			return string.Format("~/scorecards/RuntimeVariablesSc.aspx?storeIdx={0}", storeIdx);
		}

		#endregion

		#region IPageCtrl Members

		public override string GetMenuTitle()
		{
			return RuntimeVariablesSc1.GetMenuTitle();
		}

		#endregion

		/// <summary>
		/// Returns the same Parameters object, typed as the interface that IRuntimeVariables users
		/// expect.
		/// </summary>
		public IRuntimeVariablesParams iParameters
		{
			get
			{
				return Parameters;
			}
		}
	}
}
