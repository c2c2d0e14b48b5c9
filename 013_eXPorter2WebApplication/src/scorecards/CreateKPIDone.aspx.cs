/*
 * Confirmation page for a newly created KPI. The first request binds EditKPIDoneCtrl1 to the KPI
 * named by the kpiId query parameter, and the Done button then sends the user either to InitKPI or
 * back to the KPI list. KpiDesignerFrm checks access before any of this runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Logic.scorecards;

namespace eXPorter2WebApplication.scorecards
{
    public partial class CreateKPIDone : KpiDesignerFrm
    {
        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the control's state, including the checkbox
            // the user set, intact for the Done postback.
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        #endregion

        #region Redirect 

        /// <summary>
        /// Returns a path relative to the current folder, with no ~/ prefix.
        /// </summary>
        static public string GetRedirectAddressJs( int kpiId)
        {
            return string.Format("CreateKPIDone.aspx?kpiId={0}", kpiId);
        }


        #endregion

        #region MyDataBind

        private void MyDataBind()
        {
            // A missing or unparsable kpiId sends the user to the KPI list. Response.Redirect
            // normally ends the response, and the return stops the binding if it does not.
            if (kpiId == null)
            {
                GoBack();
                return;
            }
            // Passing true makes the control fill and show its created message and hide the edited
            // one.
            EditKPIDoneCtrl1.MyDataBind(kpiId.Value, true);
        }

        #endregion

        #region Current URL parameters

        /// <summary>
        /// Re-read from the query string on every access; it is null whenever Utils.ParseInt
        /// produces no value.
        /// </summary>
        private int? kpiId { get { return Utils.ParseInt(Request["kpiId"]); } }
        #endregion

        #region Go Back

        private void GoBack()
        {
            Response.Redirect(ScMain.GetRedirectAddressKpis());
        }

        #endregion

        #region UI events

        protected void btnDone_Click(object sender, EventArgs e)
        {
            bool init = EditKPIDoneCtrl1.IsInitChecked();
            if( init)
            {
                Response.Redirect(InitKPI.GetRedirectAddress(kpiId.Value));
            }
            else
            {
                GoBack();
            }
        }

        #endregion
    }
}
