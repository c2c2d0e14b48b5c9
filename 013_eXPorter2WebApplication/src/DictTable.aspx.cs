/*
 * An IGather whose Gather reads no request values and always reports success.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class DictTableParams : IGather
    {
        public bool Gather()
        {
            return true;
        }
    }
}
