/*
 * Designer page for the variable list. Its titles come from the VariableList1 control, and it
 * exposes its gathered parameters to other code through IEPDesignerParamsOwner.
 */
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using System;

namespace eXPorter2WebApplication
{
    public class VariableListParams : EPDesignerParams
    {
    }

    public partial class VariableList : eXPorter2Page<VariableListParams>, IEPDesignerParamsOwner
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(VariableList1.GetPageTitle());
        }

        public static String GetRedirectAddress(EPDesignerParams pars)
        {
            return String.Format("~/designer/VariableList.aspx{0}", pars.Print());
        }

        public override String GetMenuTitle()
        {
            return VariableList1.GetMenuTitle();
        }
        /// <summary>
        /// Returns the page's own Parameters instance typed as EPDesignerParams, so callers see the
        /// same object the page gathered.
        /// </summary>
        public EPDesignerParams EPDesignerParameters
        {
            get
            {
                return this.Parameters;
            }
        }
    }
}
