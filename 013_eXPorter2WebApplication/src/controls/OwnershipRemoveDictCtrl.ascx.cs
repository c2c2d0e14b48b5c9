/*
 * During data binding, takes a COwnershipDictionaryDataItem from the naming container, lists its
 * EP names in a one-column grid and fills the dependency label.
 */
using eXPorter2Common;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.controls
{
    public partial class OwnershipRemoveDictCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }


        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            object dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            COwnershipDictionaryDataItem dictDepsData = dataItem as COwnershipDictionaryDataItem;

            // create data
            DataTable dt = new DataTable();
            dt.Columns.Add("EPName");
            // A null or differently typed data item makes this loop throw.
            foreach (var item in dictDepsData.epNames)
            {
                var r = dt.NewRow();
                r["EPName"] = item;
                dt.Rows.Add(r);
            }

            // message
            LabelDependency1.Text = string.Format(LabelDependency1.Text, dictDepsData.dictName, dictDepsData.userName);

            // populate
            this.GridViewDep.DataSource = dt;
            this.GridViewDep.DataBind();
        }
    }
}
