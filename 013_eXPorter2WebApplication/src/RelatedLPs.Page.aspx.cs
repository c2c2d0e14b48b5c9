/*
 * Hosts the related-LPs control for a dashboard and builds links to it that carry the given
 * dashBoardIndex. RelatedLPsParams adds nothing, so the query is read under DashboardDetailsParams
 * rules: mode and dashBoardIndex must both be valid.
 */
using System;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class RelatedLPs
        : eXPorter2Page<RelatedLPsParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(RelatedLPs1.GetPageTitle());
        }

        static public string GetRedirectAddress(DashboardDetailsParams pars, int dashBoardIndex)
        {
            return "~/dashboards/RelatedLPs.aspx" + pars.Print(string.Format("dashBoardIndex={0}", dashBoardIndex));
        }

        public override string GetMenuTitle()
        {
            return RelatedLPs1.GetMenuTitle();
        }
    }

    public class RelatedLPsParams : DashboardDetailsParams
    {

    }
}
