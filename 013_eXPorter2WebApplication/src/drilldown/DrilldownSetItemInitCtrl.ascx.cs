/*
 * Item control for templated lists. When bound, it reads its naming container's DataItem and, if
 * that is a Drilldown, shows its name and ID in two labels.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication.drilldown
{
    public class DrilldownSetItemInitCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.WebControls.Label lblName;
        protected System.Web.UI.WebControls.Label lblIdDrilldown;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
        
            // DataBinder reads DataItem by reflection, so any container exposing that property
            // works. An item that is not a Drilldown leaves the labels untouched.
            var dataItem = DataBinder.GetPropertyValue(NamingContainer, "DataItem");
            var drilldown = dataItem as Drilldown;

            MyDataBind(drilldown);
        }

        void MyDataBind(Drilldown drilldown)
        {
            if (drilldown != null)
            {
                lblName.Text = drilldown.Name;
                lblIdDrilldown.Text = drilldown.IDDrilldown.ToString();
            }
        }
    }
}
