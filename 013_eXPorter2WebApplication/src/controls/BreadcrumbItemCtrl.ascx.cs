/*
 * Renders one breadcrumb as a hyperlink. When the control is data-bound, it takes its data item
 * from the naming container, which is usually the templated item it sits in, and copies the item's
 * name and URL onto the link.
 */
using System;
using System.Web.UI;
using eXPorter2Logic.scorecards;
using eXPorter2Utils;

namespace eXPorter2WebApplication.controls
{
    public class BreadcrumbItemCtrl : eXPorter2Controls.eControl
    {
        #region CONTROLS

        protected System.Web.UI.WebControls.HyperLink lnkItem;

        #endregion
        #region EVENTS

        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion
        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // The value is read by reflection from the container's DataItem property, so the
            // control must sit inside a container that exposes one.
            object dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");

            // The as cast gives null for any other type, and MyDataBind then throws when it reads
            // name.
            BreadcrumbItem bItem = dataItem as BreadcrumbItem;
            MyDataBind(bItem);
        }
        #endregion

        #region METHODS

        private void MyDataBind(BreadcrumbItem breadcrumbItem)
        {
            lnkItem.Text = breadcrumbItem.name;
            lnkItem.NavigateUrl = breadcrumbItem.url;
        }
        #endregion
    }
}
