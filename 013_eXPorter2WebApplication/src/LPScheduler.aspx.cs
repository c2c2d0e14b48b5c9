/*
 * Scheduler page for an LP that takes its titles from LPSchedulerCtrl and accepts the same
 * parameters as LPDesignerParams, so its URL is the page path followed by a parameter set's Print
 * output.
 */
using System;

namespace eXPorter2WebApplication
{
    public class LPScheduler : eXPorter2Page<LPSchedulerParams>
    {
        protected eXPorter2WebApplication.controls.MenuLPSchedulerCtrl MenuLPSchedulerCtrl1;
        protected LPSchedulerCtrl LPScheduler1;

        protected void Page_Load(object sender, EventArgs e)
        {
           
            this.SetTitle(this.LPScheduler1.GetPageTitle());
        }

        public static string GetRedirectAddress(LPDesignerParams pars)
        {
            return "~/lpDesigner/LPScheduler.aspx" + pars.Print();
        }


        public override string GetMenuTitle()
        {
            return LPScheduler1.GetMenuTitle();
        }
    }

    public class LPSchedulerParams : LPDesignerParams
    { }
}
