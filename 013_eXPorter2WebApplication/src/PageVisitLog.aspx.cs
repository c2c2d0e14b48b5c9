/*
 * Sets the page title to the application's full name, then " :: ", then the localized PageTitle
 * resource; when that resource is missing the title is left as it is.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
    public partial class PageVisitLog : eXPorter2Controls.ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            object titleObj = GetLocalResourceObject("PageTitle");
            if (titleObj != null)
            {
                this.Page.Title = eXPorter2Common.Common.GetAppFullName() + " :: " + titleObj.ToString();
            }
        }
    }
}
