/*
 * Same flow as CreateKPIDone, but for an edited KPI. It binds EditKPIDoneCtrl1 with createdNew
 * false so the edited message shows, and Done either opens InitKPI for the KPI or returns to the
 * KPI list.
 */
using System;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Logic.scorecards;

namespace eXPorter2WebApplication.scorecards
{
    public partial class EditKPIDone : KpiDesignerFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        static public string GetRedirectAddressJs( int kpiId)
        {
            return string.Format("EditKPIDone.aspx?kpiId={0}", kpiId);
        }

        /// <summary>
        /// Without a usable kpiId in the query there is no KPI to show, so the user is sent back to
        /// the KPI list.
        /// </summary>
        private  void MyDataBind()
        {
            if (kpiId == null)
            {
                GoBack();
                return;
            }
            EditKPIDoneCtrl1.MyDataBind(kpiId.Value, false);
        }

        private int? kpiId { get { return Utils.ParseInt(Request["kpiId"]); } }

        private void GoBack()
        {
            Response.Redirect(ScMain.GetRedirectAddressKpis());
        }

        protected void btnDone_Click(object sender, EventArgs e)
        {
            // Reads the checkbox state that the postback restored into the control.
            bool init = EditKPIDoneCtrl1.IsInitChecked();
            if( init)
            {
                Response.Redirect(InitKPI.GetRedirectAddress( kpiId.Value));
            }
            else
            {
                GoBack();
            }
        }
    }
}
