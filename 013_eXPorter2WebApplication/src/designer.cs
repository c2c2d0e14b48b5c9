/*
 * Holds the code-behind for three designer pages and a few helpers. OpenViewCtrl lists the views
 * of the current dictionary in a grid and opens one, through a row command or the Open button, by
 * closing the current report and redirecting so that the designer loads the chosen view.
 * ModifySqlCtrl builds the SQL of the current view, shows it beside any user-modified query stored
 * for that view, and lets permitted users edit, restore or save that query before they return to
 * the designer. DrilldownsUsingEP shows an Excel report's name and dictionary, deletes the
 * drilldowns a search returns for the grid's choices, stores a summary of their names and
 * redirects to a summary page. DrilldownsUsingEPParams adds a required index to the page
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlTypes;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2Logic.report;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.sql;
using System.Text;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class OpenViewCtrl : eControl
    {
        protected Panel PanelOpenView;
        protected Label lblListOfViews;
        protected UpdatePanel UpdatePanel1;
        protected RadioGridView GridViewViews;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected Button ButtonCancel;
        protected Button ButtonOpen;

        protected void Page_Load(Object sender, EventArgs e)
        {
            // Set on every load, postbacks included, so the grid can fetch its rows whenever it
            // rebinds.
            GridViewViews.GetDataTableDelegate = GetDataTable;

            if (!IsPostBack)
            {
                GridViewViews.MyDataBind();
                this.Page.SetFocus(GridViewViews);
            }
        }
        
        private OpenViewParams Parameters
        {
            get
            {
                return ((OpenView)Page).Parameters;
            }
        }

        /// <summary>
        /// Each fetch disables the Open button when the dictionary has no views, so there is no
        /// empty selection to open.
        /// </summary>
        private DataTable GetDataTable()
        {
            dsViewReport.ViewViewListDataTable dt =
                    CManagerReport.GetViewListByDictName(DesignerParamsManager.dictName);

            if (dt.Count == 0)
            {
                ButtonOpen.Enabled = false;
            }

            return dt;
        }

        protected void GridViewViews_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The row command's argument is used as the view name unchanged, while the Open button
            // URL-decodes the selected row id first.
            if (e.CommandName == "OpenView")
            {
                String viewName = e.CommandArgument.ToString();
                ActualOpenView(viewName);
            }
        }
        
        protected void ButtonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure, including an empty selection, is shown as a client alert instead of
                // ending the request.
                string viewName = Utils.UrlDecode(GridViewViews.GetSelectedRowIDValue);
                ActualOpenView(viewName);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // History management: continue.
                HistoryManager.OnCancelButtonClick();

                // Cancel returns to the designer with the page's own parameters after telling the
                // history manager.
                Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        //---------------------------------------------------------------------

        public static void ActualOpenView(string viewName)
        {
            // Close current report if there's any.
            EPDesignerCtrl.OnCloseReport();

            // Opens new report…
            DesignerManager.ActualOpenView(DesignerParamsManager.dictName, viewName);

            // …then redirect response to the page with the same report template in order to update the parameters in the query string.
            HttpResponse response = HttpContext.Current.Response;

            // History management:
            // View switched, so no need to record the changed parameters
            // and, if back button brings to a page with Designer controller page,
            // redirect to the page with the right management of the EPDesigner dropdown buttons.
            HistoryManager.Redirect(EPDesigner.GetRedirectAddressForOpeningView(viewName));
        }

        /// <summary>
        /// Returns the "MenuTitle" local resource as text, or an empty string when it is missing;
        /// GetPageTitle instead returns the raw resource object, which may be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object title = GetLocalResourceObject("MenuTitle");
            if (title != null)
            {
                menuTitle = title.ToString();
            }
            return menuTitle;
        }

        public Object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }

    public class ModifySqlCtrl : eControl
    {
        protected HtmlGenericControl Div_ajax;
        protected Label lblTitle;
        protected Label LabelModified;
        protected TextBox TextBoxSqlModified;
        protected Label LabelOriginal;
        protected TextBox TextBoxSqlOriginal;
        protected Label LabelNotAllowed;
        protected Button ButtonCancel;
        protected Button ButtonRestore;
        protected Button ButtonModify;
        protected Button ButtonOK;

        protected void Page_Load(Object sender, EventArgs e)
        {
            // Without page parameters the user is sent to the designer for their default
            // dictionary.
            if (Parameters == null)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            if (!IsPostBack)
            {
	            // Build SQL of current view for viewing and modifying.
	            SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForModifySql();
                // The export options come from the user's settings, and the substitution config is
                // the one made for modifying SQL.
                ReportExportOptions options = CExportReportManager.GetReportExportOptions(Current.user.GetSettings());
	            ReportXmlResult reportXmlResult = DesignerManager.BuildReportXml(sqlSubstConf, options, false);

                // The original box is filled only when report XML is built and ReportSql.Create
                // returns an object; otherwise it stays empty.
                if (reportXmlResult.reportXml != null)
	            {
					// The SQL is built from reportXmlForUseInUserQuery, not from the reportXml
					// that was checked above.
					ReportSql reportSql = ReportSql.Create( reportXmlResult.reportXmlForUseInUserQuery.xmlDoc, DesignerManager.Distinct, DesignerParamsManager.dictName );
                    if (reportSql != null)
                    {
	                    // Set SQL in text box.
	                    SqlShrinker shrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
	                    string sql = reportSql.GetSqlQuery(sqlSubstConf, null, shrinker);
                        TextBoxSqlOriginal.Text = sql;
                    }
	            }

                // Check whether any user-modified SQL query is stored for this view.
                string userQuery = UserQuery.GetEPUserQuery();

                // A null stored query means no modification, so only the original box is shown.
                SwitchView(userQuery);

                this.Page.SetFocus(ButtonCancel);
            }            
        }

        private ModifySqlParams Parameters
        {
            get
            {
                return ((ModifySql)Page).Parameters;
            }
        }

        //---------------------------------------------------------------------

        private void SwitchView(string userQuery)
        {
            // Checks whether some User-Modified SQL query is stored in session for current view and set the page accordingly.
            bool switchToModified = (userQuery != null);

            // Here is where we check if modifying SQL is allowed.
            bool allowed = Current.user.AllowModifySql;

            // Flags of visibility of the labels and of the 'modified' text box.
            LabelModified.Visible = switchToModified;
            // The original label is shown only together with the modified box, so that the two
            // boxes carry captions only when both are visible.
            LabelOriginal.Visible = switchToModified;
            TextBoxSqlModified.Visible = switchToModified;

            // Enable the modify button only when there's no user-modified sql.
            ButtonModify.Enabled = (switchToModified ? false : allowed);

            // Enable the restore button only when there's a user-modified sql.
            ButtonRestore.Enabled = (!switchToModified ? false : allowed);

            // Set sql text into 'modified' box.
            TextBoxSqlModified.Text = userQuery;                        
            
            // Enable the OK button when modify is allowed.
            ButtonOK.Enabled = allowed;

            // Show/Hide label for advising that modifying SQL is not allowed.
            LabelNotAllowed.Visible = !allowed;
        }

        /// <summary>
        /// Restore passes null, which hides and clears the modified box; nothing is stored until OK
        /// is pressed.
        /// </summary>
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            try
            {
                SwitchView(null);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender );
            }
        }

        protected void ButtonModify_Click(object sender, EventArgs e)
        {
            try
            {
                // Modify copies the HTML-decoded original SQL into the modified box as the
                // starting text.
                SwitchView(Server.HtmlDecode(TextBoxSqlOriginal.Text));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only permitted users store the query; for others OK just returns. Text that is
                // blank after trimming is stored as null, so the next load shows the original SQL
                // only.
                if (Current.user.AllowModifySql)
                {
                    String sqlText = Server.HtmlDecode(TextBoxSqlModified.Text);
                    if (sqlText.Trim().Length == 0)
                        sqlText = null;

                    UserQuery.SetEPUserQuery(sqlText);
                }

                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender );
            }
        }

        private void GoBack()
        {
            // History management: continue.
            HistoryManager.OnCancelButtonClick();

            Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
        }

        /// <summary>
        /// On every render, including partial ones, passes the client ids of both text boxes to the
        /// exp_modifySql script and then calls its OnLoad; the key "EXP_startValues" keeps it to
        /// one registration per render.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("exp_modifySql.TextBoxSqlModified_Id = '{0}';", TextBoxSqlModified.ClientID));
            sb.AppendLine(string.Format("exp_modifySql.TextBoxSqlOriginal_Id = '{0}';", TextBoxSqlOriginal.ClientID));

            sb.AppendLine("exp_modifySql.OnLoad();");

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sb.ToString(), true);

            base.OnPreRender(e);
        }

        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object title = GetLocalResourceObject("MenuTitle");
            if (title != null)
            {
                menuTitle = title.ToString();
            }
            return menuTitle;
        }

        public Object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }

    public class DrilldownsUsingEP : eXPorter2Page<DrilldownsUsingEPParams>
    {
        protected Label lblEdit;
        protected DrilldownsUsingEPGrid DrilldownsUsingEPGrid1;
        protected Label lblError;
        protected Button btnBack;
        protected Button btnDelete;
        protected Label lblEPName;
        protected Label lblDictName;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The page serves only Excel reports; missing parameters or another report type
            // redirect to the designer.
            if (Parameters == null || DesignerParamsManager.reportType != eXPorter2Common.EReport.Excel)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary));
            }

            if (!IsPostBack)
            {
                SetTitle("Drilldowns using EP");

                MyDataBind();
            }
        }

        /// <summary>
        /// For index 3 this gives "~/designer/DrilldownsUsingEP.aspx", then the text from
        /// pars.Print(), then "&amp;index=3"; the Print text is placed directly after the page
        /// name.
        /// </summary>
        public static string GetRedirectAddress(EPDesignerParams pars, int index)
        {
            return string.Format("~/designer/{0}{1}&index={2}", "DrilldownsUsingEP.aspx",
                pars.Print(), index);
        }

        public override string GetMenuTitle()
        {
            return "Drilldowns using EP";
        }

        void MyDataBind()
        {
            lblEPName.Text = DesignerParamsManager.reportName;
            lblDictName.Text = DesignerParamsManager.dictName;
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool? portalMe;
                Dictionary<int, bool> configurations;

                // The grid supplies the portal flag and the per-configuration choices that narrow
                // the search for drilldowns to delete.
                DrilldownsUsingEPGrid1.FetchData(out portalMe, out configurations);

                string epName = DesignerParamsManager.reportName;
                string dictName = DesignerParamsManager.dictName;

                RepoDrilldown repoDrilldown = new RepoDrilldown();

                var deletables = repoDrilldown.SearchDrilldownsUsingEP(epName, dictName, null, null, true, portalMe, configurations);

                // The names are sorted and captured before deletion, because the summary page
                // needs them after the rows are gone.
                List<string> deletableDrilldownsNames = deletables.OrderBy(d => d.Name).Select(d => d.Name).ToList();
                
                // Summary.
                DrilldownDeleteSummary summary = new DrilldownDeleteSummary(deletableDrilldownsNames);
                // The summary is stored first, and its id travels in the redirect so the summary
                // page can read it.
                int storeId = DataStore<DrilldownDeleteSummary>.SetToStore(summary);

                // Delete.
                repoDrilldown.DeleteDrilldowns(deletables);
                // Save commits the deletions; any exception shows its message in lblError, and no
                // redirect happens.
                repoDrilldown.Save();

                Response.Redirect(DrilldownsUsingEPDelSummary.GetRedirectAddress(Parameters, Parameters.index, storeId));
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;                
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            HistoryManager.OnCancelButtonClick();

            // Back returns to the save page, passing the same index back.
            Response.Redirect(SaveEP.GetRedirectAddressBackFromChooseFileFolder(Parameters, Parameters.index));
        }
    }

    /// <summary>
    /// Carries the sorted names of deleted drilldowns from the delete handler to the summary page
    /// through the data store.
    /// </summary>
    internal class DrilldownDeleteSummary
    {
        public List<string> drilldownNames { get; private set; }

        public DrilldownDeleteSummary(List<string> drilldownNames)
        {
            this.drilldownNames = drilldownNames;
        }
    }

    public class DrilldownsUsingEPParams : SaveEPParams
    {
        public int index;

        /// <summary>
        /// The index is required: a missing, blank or non-numeric value fails, as in "index=x",
        /// while "index=2" sets index to 2 and the base class then decides the result.
        /// </summary>
        public override bool Gather()
        {
            string _index = WebUtils.Request("index");

            if (_index != null && _index.Trim() != string.Empty)
            {
                int res;
                if (Int32.TryParse(_index, out res))
                    index = res;
                else
                    return false;
            }
            else
            {
                return false;
            }

            return base.Gather();
        }
    }
}
