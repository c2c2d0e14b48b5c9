/*
 * Shows why an item cannot be removed. It reads a CSecurityEPDataItem from the naming container's
 * DataItem during data binding. If the user owns it, only an owner message is shown. Otherwise the
 * LP and dashboard names are listed in a grid.
 */
namespace eXPorter2WebApplication.controls
{
  using System;
  using System.Data;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using eXPorter2WebApplication.WebLogic;
  using eXPorter2Common;
  using eXPorter2Logic;
  using eXPorter2Logic.lp;
  
  public partial class SecurityRemoveEPCtrl : eXPorter2Controls.eControl
  {
    protected void Page_Load(object sender, EventArgs e)
    {
      
    }
    protected override void OnDataBinding(EventArgs e)
    {
      base.OnDataBinding(e);
      
      // The item comes from the parent's DataItem property, so this control is bound only inside a
      // container that exposes one.
      object dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
      
      CSecurityEPDataItem item = dataItem as CSecurityEPDataItem;
      if (item.isOwner)
      {
        LabelDependencyOwner.Visible = true;
        // The label's markup text is used as the format string: {0} gets the item name, {1} the
        // user name and {2} "usergroup" or "user".
        LabelDependencyOwner.Text = String.Format(LabelDependencyOwner.Text, item.epName, item.userName, (IsUsedInGroup)? "usergroup": "user");
        
        // In the owner case the two table rows are hidden and the method returns, so the
        // dependency grid is never bound.
        Tr1.Visible = false;
        Tr2.Visible = false;
        
        return;
      }

      // LP names come first, then dashboard names, each tagged with its object type. A null name
      // list adds no rows.
      DataTable dt = new DataTable();
      dt.Columns.Add("Name");
      dt.Columns.Add("ObjectType");
      
      if (item.lpNames != null)
      {
        foreach (string s in item.lpNames)
        {
          DataRow dr = dt.NewRow();
          
          dr["Name"] = s;
          dr["ObjectType"] = "LP";
          
          dt.Rows.Add(dr);
        }
      }
      
      if (item.dashNames != null)
      {
        foreach (string s in item.dashNames)
        {
          DataRow dr = dt.NewRow();
          
          dr["Name"] = s;
          dr["ObjectType"] = "Dashboard";
          
          dt.Rows.Add(dr);
        }
      }
      
      LabelDependencyEPs.Visible = true;
      LabelDependencyEPs.Text = String.Format(LabelDependencyEPs.Text, item.epName, item.userName, (IsUsedInGroup)? "usergroup": "user");
      
      GridViewDep.DataSource = dt;
      GridViewDep.DataBind();
      
    }
    
    /// <summary>
    /// Defaults to false when view state holds no value.
    /// </summary>
    public bool IsUsedInGroup
    {
      get
      {
        object obj = this.ViewState["IsUsedInGroup"];
        
        if (obj != null)
          return (bool)obj;
        
        return false;
      }
      set
      {
        this.ViewState["IsUsedInGroup"] = value;
      }
    }
    
  }
}
