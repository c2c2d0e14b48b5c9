/*
 * Reads the dashName query value for a dashboard security step. Gather fails when the value is
 * missing or empty, leaving dashName null; otherwise it keeps the value exactly as sent.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2DataRepo.models;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class SecurityStep3ObjDashParams : IGather
    {
        public string dashName
        {
            get;
            private set;
        }
        #region IGather Members

        public bool Gather()
        {
            string dashNameStr = WebUtils.Request("dashName");
            if (!string.IsNullOrEmpty(dashNameStr))
            {
                dashName = dashNameStr;
            }
            else { return false; } 
            return true;
        }

        #endregion
    }
}
