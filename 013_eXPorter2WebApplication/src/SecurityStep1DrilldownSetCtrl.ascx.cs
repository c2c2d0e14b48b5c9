/*
 * Drilldown set security control that hosts SecurityStep1Ctrl1 and has no load logic of its own.
 * Its menu and page titles are the same fixed text, returned once as a string and once as an
 * object.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Controls;

using eXPorter2Common;
using eXPorter2DataRepo.models;

using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep1DrilldownSetCtrl : eControl
    {
        #region web events
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region IMenuTitle Members

        /// <summary>
        /// Gets the menu title.
        /// </summary>
        /// <returns></returns>
        public string GetMenuTitle()
        {
            return "Drilldown Set Security";
        }

        public object GetPageTitle()
        {
            return "Drilldown Set Security";
        }
        #endregion
    }
}
