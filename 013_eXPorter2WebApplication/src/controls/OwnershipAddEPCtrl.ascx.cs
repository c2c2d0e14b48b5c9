/*
 * Item control for a data-bound list. Its DataItem is a pair of an EP name and the dictionary
 * names it depends on. Binding puts the EP name into the warning label and lists the names in a
 * one-column grid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;

namespace eXPorter2WebApplication.controls
{
    public partial class OwnershipAddEPCtrl : eXPorter2Controls.eControl
    {
        #region events delegation

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            object currentItem = DataBinder.GetPropertyValue(NamingContainer, "DataItem");
            // The cast requires the item to be exactly this KeyValuePair type; any other item
            // throws InvalidCastException.
            KeyValuePair<string, List<string>> data = (KeyValuePair<string, List<string>>)currentItem;
            string epName = data.Key;

            DataTable dt = new DataTable();
            dt.Columns.Add("DictName");
            foreach (string dictName in data.Value)
            {
                DataRow row = dt.NewRow();
                row["DictName"] = dictName;
                dt.Rows.Add(row);
            }
            
            // Replaces {0} in the markup text; once replaced, the placeholder is gone from the
            // label.
            LabelDependency1.Text = string.Format(LabelDependency1.Text, epName);
            GridViewDep.DataSource = dt;
            GridViewDep.DataBind();
        }

        #endregion
    }
}
