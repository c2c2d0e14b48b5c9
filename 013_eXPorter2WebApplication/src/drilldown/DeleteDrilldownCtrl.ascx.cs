/*
 * Shows the name and creator of one drilldown set inside a data-bound container. OnDataBinding
 * reads the container's DataItem and passes it as a DrilldownSet to MyDataBind.
 */
using System;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication.drilldown
{
    public partial class DeleteDrilldownCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            object dataObject = System.Web.UI.DataBinder.GetPropertyValue(NamingContainer, "DataItem");
            DrilldownSet drilldownSet = dataObject as DrilldownSet;
            MyDataBind(drilldownSet);
        }

        private void MyDataBind(DrilldownSet drilldownSet)
        {
            lblName.Text = drilldownSet.Name;
            lblCreator.Text = drilldownSet.CreatorName;
        }
    }
}
