/*
 * Confirmation page for deleting the KPI given by the kpiId query value. On first load it checks
 * that the KPI exists and that the current user may delete it, then shows its name. The delete
 * button repeats both checks before calling ScorecardManager.DelKpi. A missing id, a refused
 * permission, cancel and a successful delete all redirect to the KPI list.
 */
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.scorecards;
using eXPorter2Utils;
using System;

namespace eXPorter2WebApplication.scorecards
{
    public partial class DelKPI : KpiDesignerFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Parsed again from the request through Utils.ParseInt on every access.
        /// </summary>
        int? kpiId
        {
            get
            {
                return Utils.ParseInt(Request["kpiId"]);
            }
        }

        private void ShowError(string msg)
        {
            lblError.Text = msg;
            pnlError.Visible = true;
        }

        void MyDataBind()
        {
            if(!kpiId.HasValue)
            {
                GoBack();
                return;
            }

            ScorecardManager scMgr = new ScorecardManager();
            Kpi k = scMgr.GetKpi(kpiId.Value);

            // An id that matches no KPI throws instead of redirecting, unlike a missing id.
            if (k == null)
                throw new Exception("KPI not found.");

            if (!k.CanBeDeletedBy(Current.user.UserName))
            {
                Response.Redirect(ScMain.GetRedirectAddressKpis());
                return;
            }
            lblName.Text = k.Name;
        }

        #region Events


        protected void btnCancel_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                ScorecardManager scMgr = new ScorecardManager();
                Kpi k = scMgr.GetKpi(kpiId.Value);
                // The checks are repeated because the postback can arrive after the KPI is gone or
                // its permissions have changed. kpiId.Value throws if the id is absent, and the
                // catch then reports it.
                if (k == null || !k.CanBeDeletedBy(Current.user.UserName))
                {
                    GoBack();
                    return;
                }
                // The code treats a null or empty message as success and anything else as an error
                // to display.
                string errorMsg=scMgr.DelKpi(kpiId.Value);
                if (!String.IsNullOrEmpty(errorMsg))
                {
                    ShowError(errorMsg);
                }
                else
                {
                    GoBack();
                }

            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        #endregion

        void GoBack()
        {
            Response.Redirect(ScMain.GetRedirectAddressKpis());
        }
     
    }
}
