/*
 * Lists the EP and dictionary pairs that depend on a user when shown inside a data-bound item. The
 * item's DataItem supplies a name and its pairs, which are copied into a two-column DataTable and
 * passed to Show. Show formats the warning label, binds the grid and refreshes the update panel.
 * Hide hides the panel and refreshes only when the panel was visible.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2Logic;


namespace eXPorter2WebApplication.controls
{
  public partial class SecurityAddLPDashCtrl : eXPorter2Controls.eControl
  {
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected override void OnDataBinding(EventArgs e)
    {
      base.OnDataBinding(e);

      object dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
      // Throws if the naming container has no DataItem of exactly this KeyValuePair type.
      KeyValuePair<string, List<EPDictPair>> keyValuePair = (KeyValuePair<string, List<EPDictPair>>)dataItem;
      string name = keyValuePair.Key;
      DataTable dt = new DataTable();
      dt.Columns.Add("EPName");
      dt.Columns.Add("DictName");
      foreach (EPDictPair el in keyValuePair.Value)
      {
        DataRow dr = dt.NewRow();
        dr["EPName"] = el.epName;
        dr["DictName"] = el.dictName;
        dt.Rows.Add(dr);
      }
      // Data binding always passes false, so the label reads "user".
      this.Show(name, false, dt);
    }

    public void Show(string name, bool isUsergroup, DataTable dt)
    {
      this.PanelDependency.Visible = true;
      // The label's current text acts as the format string: {0} becomes "user" or "usergroup" and
      // {1} the name.
      this.LabelDependency1.Text = String.Format(this.LabelDependency1.Text, isUsergroup ? "usergroup" : "user", name);

      this.GridViewDep.DataSource = dt;
      this.GridViewDep.DataBind();

      this.UpdatePanelDep.Update();
    }
    public void Hide()
    {
      if (this.PanelDependency.Visible)
      {
        this.PanelDependency.Visible = false;
        this.UpdatePanelDep.Update();
      }
    }


  }
}
