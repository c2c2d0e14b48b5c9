/*
 * A toolbar control that shows a drilldown set's display settings for the current user. The
 * set-based overload looks up that user's theme number and grid layout, then hands both to the
 * second overload, which pushes them into the theme dropdown and the grid-selection child control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Configuration;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using eXPorter2Utils.exportWriter;

using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication.controls
{
    public partial class DisplayDrilldownToolMenu : eXPorter2Control
    {
        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region databinding

        public void MyDataBind(DrilldownSet drilldownSet)
        {
            // The theme number is used directly as the dropdown's position, so a theme id of 2
            // selects the third option. It must fall inside the list's range.
            int themeId = drilldownSet.GetThemeId(Current.user.UserName);
            EDisplayGrid displayGrid = drilldownSet.GetDisplayGrid(Current.user.UserName);
            MyDataBind(themeId, displayGrid);
        }
        public void MyDataBind(int themeId, EDisplayGrid displayGrid)
        {
            ddlTheme.SelectedIndex = themeId;
            DrilldownSetDisplayGridSelect1.MyDataBind(displayGrid);
        }

        #endregion
    }
}
