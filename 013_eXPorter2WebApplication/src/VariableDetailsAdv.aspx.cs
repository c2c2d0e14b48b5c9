/*
 * Hosts the advanced variable details control in the designer, exposes its parsed parameters as
 * EPDesignerParameters and takes its titles from the control. GetRedirectAddress appends the
 * temporary variable name, description, value, column type and store index to the printed designer
 * parameters. It adds varName and varPre only when a variable name is given.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Xml.XPath;

using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2Logic.fileManager;
using Microsoft.Win32.TaskScheduler;

using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class VariableDetailsAdv : global::eXPorter2WebApplication.eXPorter2Page<global::eXPorter2WebApplication.VariableDetailsAdvParams>, IEPDesignerParamsOwner
    {
        protected MenuComputedFieldsCtrl MenuComputedFieldsCtrl1;
        protected VariableDetailsAdvCtrl VariableDetailsAdv1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(VariableDetailsAdv1.GetPageTitle());
        }

        /// <summary>
        /// name, desc and value are URL-encoded, while the column type is sent as its integer
        /// value; a type whose underlying value is 3 gives tmpVarColType=3.
        /// </summary>
        public static string GetRedirectAddress(EPDesignerParams pars, string varName, string varPre, string name, string desc, string value, EColumnType columnType, int storeIdx)
        {
            //ok for base url encoding
            string ret = String.Format("~/designer/VariableDetailsAdv.aspx{0}&tmpVarName={1}&tmpVarDesc={2}&tmpVarValue={3}&tmpVarColType={4}&storeIdx={5}",
                pars.Print(),
                eXPorter2Utils.Utils.UrlEncode(name),
                eXPorter2Utils.Utils.UrlEncode(desc),
                eXPorter2Utils.Utils.UrlEncode(value),
                ((int)columnType).ToString(),
                storeIdx
            );
            // Without varName, neither varName nor varPre appears in the URL.
            if(varName != null)
            {
                ret += String.Format("&varName={0}&varPre={1}", eXPorter2Utils.Utils.UrlEncode(varName), varPre);
            }
            return ret;
        }

        #region IEPDesignerParamsOwner Members

        public EPDesignerParams EPDesignerParameters
        {
            get { return this.Parameters; }
        }

        #endregion

        public override string  GetMenuTitle()
        {
 	        return VariableDetailsAdv1.GetMenuTitle();
        }
    }
}
