/*
 * Lists the data source drivers that are not deprecated in a grid and offers a way back. Page_Load
 * gives GetData to the grid as its data callback, and the first load triggers the bind that calls
 * it. The back button leaves through the history manager to the main panel address. The two title
 * getters read local resources for the hosting page.
 */
namespace eXPorter2WebApplication {
  using System;
  using System.Collections.Generic;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using eXPorter2Common;
  using eXPorter2WebApplication.WebLogic;
  using eXPorter2Controls;
  using eXPorter2Worker;
  using System.Data;

  /// <summary>
  /// Control to manage the available driver enabled to open different data sources
  /// </summary>
  public partial class DriverManagementCtrl : eControl {

    protected void Page_Load(object sender, EventArgs e) {
      // The control object is created anew on every request, so the callback is attached on
      // postbacks too, not only on the first load.
      this.GridViewDrivers.GetDataTableDelegate = this.GetData;
      if (!this.IsPostBack) {
        this.GridViewDrivers.MyDataBind();
        this.Page.SetFocus(this.ButtonBack);
      }
    }//end Page_Load

    private DataTable GetData() {
      List<Driver> drivers = DriverManager.Instance.GetDrivers();
      DataTable dt = new DataTable();
      dt.Columns.Add("DriverName");
      dt.Columns.Add("Description");
      foreach (Driver d in drivers) {
        // Drivers whose database object reports itself deprecated are left out, so they never
        // appear in the list.
        if (!d.anyDB.IsDepreciated()) {
          DataRow row = dt.NewRow();
          row["DriverName"] = d.displayName;
          row["Description"] = d.description;
          dt.Rows.Add(row);
        }
      }
      return dt;
    }//end GetData

    protected void ButtonBack_Click(object sender, EventArgs e) {
      try {
        HistoryManager.OnCancelButtonClick();
        Response.Redirect(MainPanel.GetRedirectAddress());
      } catch (Exception exc) {
        // Any error from the cancel step or the redirect is shown as an alert next to the back
        // button instead of propagating.
        WebUtils.Alert(MyError.Print(exc), "error", (Control)this.ButtonBack);
      }
    }//end ButtonBack_Click


    #region Page overwrite

    public string GetMenuTitle() {
      // Starts empty so that a missing resource yields an empty string rather than null.
      string menuTitle = string.Empty;
      object objmenuTitle = GetLocalResourceObject("MenuTitle");
      if (objmenuTitle != null) {
        menuTitle = objmenuTitle.ToString();
      }
      return menuTitle;
    }//end GetMenuTitle

    /// <summary>
    /// Get the page title from the local resources
    /// </summary>
    public object GetPageTitle() {
      object oTitle = GetLocalResourceObject("PageTitle");
      return oTitle;
    }//end GetPageTitle

    #endregion Page overwrite

  }
}//end namespace
