/*
 * Shows a process list titled from ProcessListCtrl; its address is ProcessList.aspx followed by
 * the printed designer parameters, and ProcessListParams adds nothing to LPDesignerParams.
 */
using System;

namespace eXPorter2WebApplication
{
    public class ProcessList : eXPorter2Page<ProcessListParams>
    {
        protected ProcessListCtrl ProcessList1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ProcessList1.GetPageTitle());
        }
        public static string GetRedirectAddress(LPDesignerParams pars)
        {
            return "~/lpDesigner/ProcessList.aspx" + pars.Print();
        }
        public override string GetMenuTitle()
        {
            return ProcessList1.GetMenuTitle();
        }
    }
    public class ProcessListParams : LPDesignerParams
    {
    }
}
