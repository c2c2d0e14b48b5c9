/*
 * Item control that explains a dictionary dependency for a user or user group. When the bound item
 * marks the user as owner, it shows the owner message and hides two table rows. Otherwise it lists
 * the dependent EP names in a grid under the EP message. Both messages are formatted with the
 * dictionary name, the user name, and "usergroup" or "user".
 */
using System;
using System.Data;
using System.Web.UI;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
    public partial class SecurityRemoveDictCtrl : eXPorter2Controls.eControl
    {
        #region events delegation

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            object currentItem = DataBinder.GetPropertyValue(NamingContainer, "DataItem");
            // Requires a CSecurityDictDataItem; any other item yields null here, and reading
            // isOwner then throws.
            CSecurityDictDataItem dataItem = currentItem as CSecurityDictDataItem;
            if (dataItem.isOwner)
            {
                LabelDependencyOwner.Visible = true;
                // Placeholders are {0} dictionary, {1} user name, {2} "usergroup" or "user".
                LabelDependencyOwner.Text = string.Format(LabelDependencyOwner.Text, dataItem.dictName, dataItem.userName, IsUsedInGroup ? "usergroup" : "user");
                Tr1.Visible = false;
                Tr2.Visible = false;
            }
            else
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("EPName");
                foreach (string epName in dataItem.epNames)
                {
                    DataRow row = dt.NewRow();
                    row["EPName"] = epName;
                    dt.Rows.Add(row);
                }

                LabelDependencyEPs.Visible = true;
                LabelDependencyEPs.Text = string.Format(LabelDependencyEPs.Text, dataItem.dictName, dataItem.userName, IsUsedInGroup ? "usergroup" : "user");

                GridViewDep.DataSource = dt;
                GridViewDep.DataBind();
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// Kept in ViewState so it survives postbacks; it reads false until set. It must be set
        /// before data binding for the messages to use it.
        /// </summary>
        public bool IsUsedInGroup
        {
            get
            {
                object isUsedInGrp = ViewState["IsUsedInGroup"];
                if (isUsedInGrp != null)
                    return (bool)isUsedInGrp;
                else
                    return false;
            }
            set
            {
                ViewState["IsUsedInGroup"] = value;
            }
        }

        #endregion
    }
}
