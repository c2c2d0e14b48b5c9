/*
 * A base page for drilldown user pages; OnLoad only calls the ePage base.
 */
using System;
using eXPorter2Controls;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication.drilldown
{
    public class DrilldownUserFrm : ePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
