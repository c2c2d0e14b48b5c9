/*
 * A warning panel listing the LPs that depend on a user. It is meant to sit inside a data-bound
 * container: during data binding it reads the container's DataItem, a pair of a name and its LP
 * names, and shows it. Show fills the grid and refreshes the update panel; Hide collapses it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2DataAccess;
using AjaxControlToolkit;
using eXPorter2Utils.exportWriter;
using eXPorter2Logic;


namespace eXPorter2WebApplication.controls
{
    public partial class SecurityAddDashCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // The container's DataItem must be a KeyValuePair of a name and a list of LP names.
            // Any other type makes the unboxing cast throw.
            object o = System.Web.UI.DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            KeyValuePair<string, List<string>> p = (KeyValuePair<string, List<string>>)o;

            string name = p.Key;
            // Data-bound rows always describe a user, so the label says "user" here.
            bool isUsergroup = false;
            List<string> lpNames = p.Value;

            this.Show(name, isUsergroup, lpNames);
        }


        public void Show(string name, bool isUsergroup, List<string> lpNames)
        {
            // The LP names are put into a one-column table whose column name, LPName, the grid can
            // bind to. An empty list shows the panel with no rows.
            DataTable dt = new DataTable();
            dt.Columns.Add("LPName");
            foreach (string lp in lpNames)
            {
                DataRow row = dt.NewRow();
                row["LPName"] = lp;
                dt.Rows.Add(row);
            }
            PanelDependency.Visible = true;
            // The label's current text serves as the format string: {0} receives the word "user"
            // or "usergroup" and {1} receives the name.
            LabelDependency1.Text = string.Format(LabelDependency1.Text, isUsergroup?"usergroup":"user", name);
            GridViewDep.DataSource = dt;
            GridViewDep.DataBind();
            // Update refreshes only this update panel's region, so the change shows up during a
            // partial postback.
            UpdatePanelDep.Update();
        }

        public void Hide()
        {
            // The panel is refreshed only when it was visible, so hiding an already hidden panel
            // sends nothing back to the browser.
            if (PanelDependency.Visible)
            {
                PanelDependency.Visible = false;
                UpdatePanelDep.Update();
            }
        }
    }
}
