/*
 * Collects the runtime variables of every line process related to a dashboard and shows them in
 * one list. On the first request, Page_Load loads the dashboard's options and opens each related
 * LP. It loads that LP's variable sets, tags each set with its LP name and binds the combined
 * list, while postbacks rebind nothing. GoBackward is handed to the list control so its back
 * action returns to the dashboard.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Security.Principal;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;

using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Configuration;

using eXPorter2Controls;

using eXPorter2Logic.lp;
using System.Xml.XPath;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class RuntimeVariablesDashboardsCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected eXPorter2WebApplication.controls.RuntimeVariableList RuntimeVariableList1;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null )
            {
				HistoryManager.Redirect(Dashboard.GetRedirectAddress(), true);
            }            
            // Wired on every request, not just the first, so the list control has the delegate
            // when a postback raises its back action.
            this.RuntimeVariableList1.goBackward = new controls.RuntimeVariableList.GoDelegate(this.GoBackward);
            if (!IsPostBack)
            {
                List<LPVariableSet> lstAllRuntimeVariables = new List<LPVariableSet>();

                DashboardOptions dashboardOptions = DashboardDetailsCtrl.LoadDashboardOptions(this.Parameters.dash);
                // If there are no related LPs, or the list is null, the combined list stays empty,
                // and the control is still bound with it.
                if (dashboardOptions.relatedLPs != null &&
                    dashboardOptions.relatedLPs.Count > 0)
                {
                    foreach (String lpName in dashboardOptions.relatedLPs)
                    {
                        LPLineSet lpLineSet = eXPorter2Logic.lp.LPManager.OpenLP(lpName, true);
                        List<LPVariableSet> lstVariables = eXPorter2Logic.lp.LPManager.LoadLPVariableSetList(lpName, lpLineSet, (int?)null);
                        if (lstVariables != null && lstVariables.Count > 0)
                        {
                            foreach (LPVariableSet variableSetItem in lstVariables)
                            {
                                // Each set is stamped with the LP it came from, so sets from
                                // different LPs stay distinguishable after merging. With two LPs
                                // of three sets each, the list holds six sets, and the first three
                                // carry the first LP's name.
                                variableSetItem.lpName = lpName;
                            }
                            lstAllRuntimeVariables.AddRange(lstVariables);
                        }
                    }
                }

                this.RuntimeVariableList1.MyDataBind(lstAllRuntimeVariables, true);
            }
        }

        private RuntimeVariablesDashboardsParams Parameters
        {
            get { return (Page as RuntimeVariablesDashboards).Parameters; }
        }

        private void GoForward()
        {
            HistoryManager.Redirect(Dashboard.GetRedirectAddress((DashboardParams)this.Parameters));
        }

        private void GoBackward()
        {
            // Notifies the history manager of the cancel, then redirects to the dashboard address
            // built from the same parameters.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(Dashboard.GetRedirectAddress((DashboardParams)this.Parameters));
        }

        public String GetMenuTitle()
        {
            String menuTitle = String.Empty;
            Object menuTitleObj = GetLocalResourceObject("MenuTitle");
            if (menuTitleObj != null)
                menuTitle = menuTitleObj.ToString();
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
