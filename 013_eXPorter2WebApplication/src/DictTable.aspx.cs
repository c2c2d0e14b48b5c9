using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2DataSet;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using Localizer = eXPorter2WebApplication.ResourceHelper;
using eXPorter2Utils.DB;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// This page takes no query parameters, so gathering always succeeds.
    /// </summary>
    public class DictTableParams : IGather
    {
        public bool Gather()
        {
            return true;
        }
    }
}
