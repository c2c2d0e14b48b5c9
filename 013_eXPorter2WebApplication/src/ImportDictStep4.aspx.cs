/*
 * Runs step four of an import wizard shared by dictionaries, export processes, load processes and
 * dashboards. The title comes from a local resource chosen by import type and the forRunVarsDict
 * flag, and it is filled with step details by the parameters. On the first load, the page writes
 * the import index, the numeric import type and the flag (as 1 or 0) into labels on the page.
 * Remove Mapping calls ImportDictStep5.RemoveMapping, then runs script that reloads the schema
 * grid and confirms the removal. Back and Next call the base page's GoBack and GoNext, and any
 * error from these three actions is shown as an alert.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2DataSets;
using eXPorter2DataSets.dsViewDictTableAdapters;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class ImportDictStep4 : ImportPage<ImportParams>
    {
        #region Controls

        protected HtmlGenericControl div_Ajax;
        protected Label LabelTitle;
        protected ImportDictStep4Grid ImportDictStep4Grid1;
        protected Label lblNote;
        protected UpdatePanel UpdatePanel1;
        protected Button ButtonBack;
        protected Button ButtonRemoveMapping;
        protected Button ButtonNext;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected Label lblIndex;
        protected Label lblImportType;
        protected Label lblForRunVarsDict;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle();
            if (!this.IsPostBack)
            {
                this.MyDataBind();
            }
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// The import type is written as its integer value. This overload leaves out forRunVarsDict
        /// from the query.
        /// </summary>
        public static String GetRedirectAddress(int index, EImportType importType)
        {
            return String.Format("~/admin/ImportDictStep4.aspx?index={0}&importType={1}", index, (int) importType);
        }

        public static String GetRedirectAddress(int index, EImportType importType, bool forRunVarsDict)
        {
            // The flag is written as 1 or 0, matching how MyDataBind shows it.
            return String.Format("~/admin/ImportDictStep4.aspx?index={0}&importType={1}&forRunVarsDict={2}", index,
                (int) importType, forRunVarsDict ? 1 : 0);
        }

        #endregion

        #region Variables and Properties

        /// <summary>
        /// Export processes, load processes and dashboards each have two titles chosen by
        /// forRunVarsDict; dictionaries have one. The title is changed only when the resource
        /// lookup returns something.
        /// </summary>
        private void SetTitle()
        {
            String key = String.Empty;
            Object staticText = null;
            if (this.Parameters.importType == EImportType.Dictionaries)
            {
                key = "ImportDictionariesTitle";
            }
            else if (this.Parameters.importType == EImportType.ExportProcess)
            {
                if (this.Parameters.forRunVarsDict)
                {
                    key = "ImportEPs2Title";
                }
                else
                {
                    key = "ImportEPs1Title";
                }
            }
            else if (this.Parameters.importType == EImportType.LoadProcess)
            {
                if (this.Parameters.forRunVarsDict)
                {
                    key = "ImportLPs2Title";
                }
                else
                {
                    key = "ImportLPs1Title";
                }
            }
            else if (this.Parameters.importType == EImportType.Dashboards)
            {
                if (this.Parameters.forRunVarsDict)
                {
                    key = "ImportDashboards2Title";
                }
                else
                {
                    key = "ImportDashboards1Title";
                }
            }

            staticText = this.GetLocalResourceObject(key);
            if (staticText != null)
            {
                String s = staticText.ToString();
                // For an .aspx page, ASP.NET generates a class derived from the code-behind, so
                // BaseType here is the code-behind class rather than the generated one.
                s = this.Parameters.FillStepInfo(s, this.Page.GetType().BaseType);

                this.LabelTitle.Text = s;
            }
        }

        private void MyDataBind()
        {
            // The values are written as plain text in the same form the query uses: an integer for
            // the import type and 1 or 0 for the flag.
            this.lblIndex.Text = Parameters.index.ToString();
            this.lblImportType.Text = ((int) Parameters.importType).ToString();
            this.lblForRunVarsDict.Text = Parameters.forRunVarsDict ? "1" : "0";
        }

        #endregion

        #region Events Handling

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control) sender);
            }
        }

        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoNext();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control) sender);
            }
        }

        protected void ButtonRemoveMapping_Click(object sender, EventArgs e)
        {
            try
            {
                // The mapping is removed through step five with the same index, import type and
                // flag that this step received.
                ImportDictStep5.RemoveMapping(Parameters.index, Parameters.importType, Parameters.forRunVarsDict);

                String msg = "The schema/table mapping has been removed.";
                // The grid is reloaded before the alert is shown; the message is escaped for use
                // inside the JavaScript string.
                String script = String.Format("EXPReloadGridSchemas();\r\nalert('{0}');\r\n",
                    Common.EscapeValueForJavascript(msg));
                WebUtils.Script(script, "mappingRemoved", (Control) sender);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control) sender);
            }
        }

        #endregion
    }
}
