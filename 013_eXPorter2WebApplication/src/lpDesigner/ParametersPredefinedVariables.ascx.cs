/*
 * User control whose Page_Load does nothing, so its grid table and pager come only from its
 * markup.
 */
using System;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication.lpDesigner
{
    public partial class PredefinedVariablesGrid : eXPorter2Controls.eControl
    {
        #region events - delegation

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
