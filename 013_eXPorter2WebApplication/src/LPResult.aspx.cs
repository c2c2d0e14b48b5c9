/*
 * Page whose page title and menu title come from its LPResult1 control, plus static builders for
 * the ~/lpDesigner/LPResult.aspx URL, each of which appends the query string of the params object
 * it is given.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Logic;
using eXPorter2Utils;
using System.Web.Script.Serialization;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class LPResult : eXPorter2Page<LPResultParams>
    {
        #region ePage member functions

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPResult1.GetPageTitle());
        }

        static public string GetRedirectAddress(RunningLPParams pars)
        {
            return string.Format("~/lpDesigner/LPResult.aspx{0}", pars.Print());
        }

        /// <summary>
        /// Appends idScheduleInst and a URL-encoded back value after the lp part. For example,
        /// idScheduleInst 7 and back a&amp;b give ...idScheduleInst=7&amp;back=a%26b, so an
        /// ampersand inside back cannot split the query.
        /// </summary>
        static public string GetRedirectAddress(LPDesignerParams pars, int idScheduleInst, string back)
        {
            return string.Format("~/lpDesigner/LPResult.aspx{0}", pars.Print(string.Format("idScheduleInst={0}&back={1}", idScheduleInst, System.Web.HttpUtility.UrlEncode(back))));
        }

        public override string GetMenuTitle()
        {
            return LPResult1.GetMenuTitle();
        }

        #endregion
    }
}
