/*
 * Page whose titles come from its LPSchedulerDetails1 control, with static builders for the
 * ~/lpDesigner/LPSchedulerDetails.aspx URL that keep the lp parameter produced by
 * LPDesignerParams.Print.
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
    public partial class LPSchedulerDetails : eXPorter2Page<LPSchedulerDetailsParams>
    {
        #region ePage member functions

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPSchedulerDetails1.GetPageTitle());
        }

        static public string GetRedirectAddress(LPDesignerParams pars)
        {
            return string.Format("~/lpDesigner/LPSchedulerDetails.aspx{0}", pars.Print());
        }

        /// <summary>
        /// Adds idSchedule after lp. With stored name X and idSchedule 4 the result is
        /// ~/lpDesigner/LPSchedulerDetails.aspx?lp=X&amp;idSchedule=4, or ...aspx?idSchedule=4 when
        /// no name is stored. LPSchedulerDetailsParams.Gather reads this value back.
        /// </summary>
        static public string GetRedirectAddress(LPDesignerParams pars, int idSchedule)
        {
            return string.Format("~/lpDesigner/LPSchedulerDetails.aspx{0}", pars.Print(string.Format("idSchedule={0}", idSchedule)));
        }


        public override string GetMenuTitle()
        {
            return LPSchedulerDetails1.GetMenuTitle();
        }


        #endregion
    }
}
