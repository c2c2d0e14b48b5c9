/*
 * Code-behind for the page that assigns values to variables in the designer. It builds addresses
 * that carry forward and backward URLs, or a request to save with an item index.
 * VariableValueAssignParams reads those values back from the query before the base designer
 * parameters are gathered.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Logic.sql;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataAccess;
using eXPorter2DataSources;
using eXPorter2DataSets;
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Principal;
using System.Security.AccessControl;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.variables;
using eXPorter2Worker;
using eXPorter2DataRepo;

namespace eXPorter2WebApplication
{
    public partial class VariableValueAssign : eXPorter2Page<VariableValueAssignParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(VariableValueAssign1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars, string forwardUrl, string backwardUrl)
        {
            // The extra pairs are joined with "&" directly after Print's output, and both URLs are
            // encoded so their own query characters stay inside single values.
            return String.Format("~/designer/VariableValueAssign.aspx{0}&forwardUrl={1}&backwardUrl={2}", pars.Print(), Utils.UrlEncode(forwardUrl), Utils.UrlEncode(backwardUrl));
        }

        public static string GetRedirectAddress_SaveEP(EPDesignerParams pars, int? index)
        {
            // A null index formats as an empty string, giving "index=" with no number; Gather then
            // leaves index null because the value is blank.
            return String.Format("~/designer/VariableValueAssign.aspx{0}&saveEP=1&index={1}", pars.Print(), index);
        }

        public override string GetMenuTitle()
        {
            return this.VariableValueAssign1.GetMenuTitle();
        }
    }

    public class VariableValueAssignParams : EPDesignerParams
    {
        public string forwardUrl;
        public string backwardUrl;

        /// <summary>
        /// saveEP defaults to false; index stays null unless a valid integer was sent.
        /// </summary>
        public bool saveEP;
        public int? index;

        public override bool Gather()
        {
            string forwardUrlStr = WebUtils.Request("forwardUrl");
            if (forwardUrlStr != null && forwardUrlStr.Trim() != string.Empty)
            {
                this.forwardUrl = forwardUrlStr;
            }

            string backwardUrlStr = WebUtils.Request("backwardUrl");
            if (backwardUrlStr != null && backwardUrlStr.Trim() != string.Empty)
            {
                this.backwardUrl = backwardUrlStr;
            }

            string saveEPStr = WebUtils.Request("saveEP");
            // Only "1", after trimming, switches saving on; "true", "0" or a missing value leave
            // it false.
            if (saveEPStr != null && saveEPStr.Trim() == "1")
            {
                this.saveEP = true;
            }

            string indexStr = WebUtils.Request("index");
            int index;
            // A non-numeric index is ignored rather than failing the request.
            if (indexStr != null && indexStr.Trim() != string.Empty)
            {
                if (int.TryParse(indexStr, out index))
                {
                    this.index = index;
                }
            }

            return base.Gather();
        }
    }
}
