/*
 * Creates a KPI. On the first request the page binds EditKpiCtrl1 in create mode. A postback
 * carrying btnSaveClick=1 gets a JSON reply instead of HTML. The save reads the form through
 * FetchData, creates the KPI with ScorecardManager, and writes either ok=true with a redirect
 * expression for the new id, or ok=false with the exception message. Cancel redirects to the KPI
 * list.
 */
using System;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.scorecards;
using eXPorter2Utils;
using eXPorter2WebApplication.scorecards;
using System.Web.Script.Serialization;

namespace eXPorter2WebApplication.scorecards
{
    public partial class CreateKPI : KpiDesignerFrm
    {
        #region CONTROL LIFECYCLE

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
            else
            {
                // A save is detected from this request value, not from a server-side button event.
                if (Request["btnSaveClick"] == "1")
                {
                    OnBtnSaveClick();
                }
            }
        }

        public static string GetRedirectAddress()
        {
            // The address has an empty query part; string.Format has no arguments, so the text
            // comes back as written.
            return string.Format("~/scorecards/CreateKPI.aspx?");
        }

        private void MyDataBind()
        {
            EditKpiCtrl1.MyDataBind_Create();
        }

        private void OnBtnSaveClick()
        {
            try
            {
                // Clears buffered headers and output so the reply body holds only the JSON object.
                Response.ClearHeaders();
                Response.Clear();
                Response.ContentType = "text/json";

                // FetchData throws exceptions with user-facing messages when the form is invalid.
                // The catch below returns those messages to the caller.
                var kpiEditFVM = EditKpiCtrl1.FetchData();

                ScorecardManager scorecardManager = new ScorecardManager();
                int thisKpiId = scorecardManager.CreateKPI(kpiEditFVM);

                var resultObj = new { ok = true, expr = CreateKPIDone.GetRedirectAddressJs(thisKpiId) };

                JavaScriptSerializer jsSerializer2 = new JavaScriptSerializer();
                string JsonStringObject2 = jsSerializer2.Serialize(resultObj);

                Response.Write(JsonStringObject2);
            }
            catch (Exception ex)
            {
                // Every exception, validation or otherwise, reaches the client as ok=false with
                // its message text.
                var resultObj = new { ok = false, expr = ex.Message };

                JavaScriptSerializer jsSerializer2 = new JavaScriptSerializer();
                string JsonStringObject2 = jsSerializer2.Serialize(resultObj);

                Response.Write(JsonStringObject2);
            }

            // Ends the response here so no page markup follows the JSON.
            Response.End();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        private void GoBack()
        {
            Response.Redirect(ScMain.GetRedirectAddressKpis());
        }

        #endregion
    }
}
