/*
 * Code-behind for the LP list page and for a user control used in a schedule selection flow. The
 * page takes its title and menu title from its LP list control. The control reads its titles from
 * local resources, and it sends the user back to the LP list when the host page has no parameters.
 */
using System;

using eXPorter2Controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class SchedulesSelectLPUserProcessCtrl : eControl
    {
        protected controls.SchedulesSelectLPCtrl SchedulesSelectLPCtrl1;

        /// <summary>
        /// Casts the host page, so this control works only on a SchedulesSelectLPUserProcess page;
        /// on any other page the cast throws.
        /// </summary>
        private SchedulesSelectLPUserProcessParams Parameters
        {
            get { return ((SchedulesSelectLPUserProcess) Page).Parameters; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(LPList.GetRedirectAddress(), true);
            }
        }

        public string GetMenuTitle()
        {
            string strRet = string.Empty;

            // A missing resource gives an empty menu title rather than null, while GetPageTitle
            // returns the raw object, which may be null.
            object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                strRet = obj.ToString();
            }
            return strRet;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }

    public partial class LPList : eXPorter2Page<LPListParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPList1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/userProcess/LPList.aspx";
        }

        public override string GetMenuTitle()
        {
            return LPList1.GetMenuTitle();
        }
    }
}
