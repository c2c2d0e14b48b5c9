/*
 * Explains, as one item inside a data-bound container, why a dashboard or LP cannot be deallocated
 * from a user or user group. OnDataBinding reads the container's DataItem and passes it to Show.
 * Show uses the label's markup text as a format string and fills it with the object kind, object
 * name, user kind, user name and a closing phrase.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2DataSets;
using static eXPorter2DataSets.ds1;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Common;



using eXPorter2Controls;

namespace eXPorter2WebApplication.controls
{
    public partial class SecurityRemoveLPDashCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            // DataItem is read by name from the naming container, and the as-cast gives null when
            // the item is of another type.
            object dataItem_ = System.Web.UI.DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            CCannotDeallocate dataItem = dataItem_ as CCannotDeallocate;
            this.Show(dataItem);
        }

        public void Show(CCannotDeallocate itemData)
        {
            // Dashboard-use problems build the fifth argument from the DashboardDependencies
            // resource and the dashboard name; every other problem uses the OfOwnershipText
            // resource.
            if (itemData is CCannotDeallocateBecauseDashUses)
            {
                CCannotDeallocateBecauseDashUses problem = (CCannotDeallocateBecauseDashUses)itemData;

                string dashDependenciesText = string.Empty;
                object resObj = GetLocalResourceObject("DashboardDependencies");
                if (resObj != null)
                    dashDependenciesText = resObj.ToString();

                // The label's markup text is both the pattern and the target, so it is
                // overwritten; a later call would format text whose placeholders are already
                // filled. In this branch the user kind is the literal "user" or "usergroup", not
                // resource text.
                LabelDependency1.Text = string.Format(LabelDependency1.Text,
                    itemData.objectType == CCannotDeallocate.EObjectType.Dashboard ? "Dashboard" : "LP", itemData.name,
                    itemData.user ? "user" : "usergroup", itemData.userName,
                    string.Format(dashDependenciesText, problem.dashName, itemData.user ? "user" : "usergroup"));
            }
            else
            {
                string userText = string.Empty;
                object resObj = GetLocalResourceObject("UserText");
                if (resObj != null)
                    userText = resObj.ToString();
                string userGroupText = string.Empty;
                resObj = GetLocalResourceObject("UserGroupText");
                if (resObj != null)
                    userGroupText = resObj.ToString();

                string ofOwnershipText = string.Empty;
                resObj = GetLocalResourceObject("OfOwnershipText");
                if (resObj != null)
                    ofOwnershipText = resObj.ToString();

                // The user kind comes from the UserText or UserGroupText resources, and missing
                // resources give empty strings.
                LabelDependency1.Text = string.Format(LabelDependency1.Text,
                    itemData.objectType == CCannotDeallocate.EObjectType.Dashboard ? "Dashboard" : "LP", itemData.name,
                    itemData.user ? userText : userGroupText, itemData.userName, ofOwnershipText);
            }
        }
    }
}
