/*
 * Master page for scorecard pages that uses HeaderDrilldown1 as its header and, on first load,
 * selects the scorecards role and clears DesignerParamsManager.canChangeDefaultDict.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Utils;
using System;

namespace eXPorter2WebApplication
{
    public partial class eXPorter2Scorecard : CommonMaster
    {
        protected override void OnInit(EventArgs e)
        {
            if (Current.user == null)
            {
                // Runs before base.OnInit, so a request with no Current.user has ChangeRole(null)
                // applied before the base initialisation.
                ChangeRole(null);
            }
            base.OnInit(e);
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                HeaderDrilldown1.SelectedRole = EUserRole.ChangeRoleScorecards;
                DesignerParamsManager.canChangeDefaultDict = false;
            }
        }
        
        protected override IHeader GetHeader()
        {
            return HeaderDrilldown1;
        }
    }
}
