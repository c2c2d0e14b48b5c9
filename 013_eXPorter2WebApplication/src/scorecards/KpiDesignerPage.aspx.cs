/*
 * Base page for the KPI designer pages. OnLoad redirects any user for whom
 * Current.UserIsKpiDesigner is false to ScMain before base.OnLoad runs, so the Load handlers of
 * derived pages run only for KPI designers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Controls;

namespace eXPorter2WebApplication.scorecards
{
    public class KpiDesignerFrm : ePage
    {
        #region Page Events

        protected override void OnLoad(EventArgs e)
        {
            bool isKpiDesigner = Current.UserIsKpiDesigner();
            if( !isKpiDesigner)
            {
                Response.Redirect(ScMain.GetRedirectAddress());
                return;
            }
            base.OnLoad(e);
        }

        #endregion
    }
}
