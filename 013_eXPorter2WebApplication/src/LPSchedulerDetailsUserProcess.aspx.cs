/*
 * User-process page for an LP's schedule details, together with the query parameters it needs. The
 * two URL builders write lp, copy and, optionally, idSchedule, and Gather reads the same names
 * back. On success, Gather also copies lp into the static DesignerParamsManager.lpName.
 */
using System;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class LPSchedulerDetailsUserProcess : eXPorter2Page<LPSchedulerDetailsUserProcessParams>
    {
        protected eXPorter2WebApplication.controls.MenuLPSchedulerDetailsUserProcessCtrl MenuLPSchedulerDetailsUserProcessCtrl1;
        protected LPSchedulerDetailsUserProcessCtrl LPSchedulerDetailsUserProcess1;

        protected void Page_Load(object sender, EventArgs e)
        {

            this.SetTitle(this.LPSchedulerDetailsUserProcess1.GetPageTitle());
        }

        /// <summary>
        /// copy is written as 1 or 0 because Gather treats only "1" as true; any other non-blank
        /// value reads as false.
        /// </summary>
        public static string GetRedirectAddress(string lp, bool copy)
        {
            return String.Format("~/userProcess/LPSchedulerDetailsUserProcess.aspx?lp={0}&copy={1}",
                             Utils.UrlEncode(lp), copy ? "1" : "0");
        }

        public static string GetRedirectAddress(int idSchedule, string lp, bool copy)
        {
            return String.Format("~/userProcess/LPSchedulerDetailsUserProcess.aspx?lp={0}&copy={1}&idSchedule={2}",
                                 Utils.UrlEncode(lp), copy ? "1" : "0", idSchedule);
        }


        public override string GetMenuTitle()
        {
            return LPSchedulerDetailsUserProcess1.GetMenuTitle();
        }
    }

    public class LPSchedulerDetailsUserProcessParams : IGather
    {
        /// <summary>
        /// Each stays null when its query value is absent; idSchedule also stays null when its
        /// value is not an integer.
        /// </summary>
        public int? idSchedule = null;
        public string lp = null;
        public bool? copy = null;

        public bool Gather()
        {
            string idSchS = WebUtils.Request("idSchedule");
            int idSch;
            if (idSchS != null && idSchS.Trim() != string.Empty && int.TryParse(idSchS, out idSch))
            {
                this.idSchedule = idSch;
            }

            // lp is the only required value. When it is missing or blank, Gather returns false at
            // once, so copy is not read and DesignerParamsManager.lpName keeps its previous value.
            string lpS = WebUtils.Request("lp");
            if (lpS != null && lpS.Trim() != String.Empty)
            {
                this.lp = lpS;
            }
            else
            {
                return false;
            }

            string copyS = WebUtils.Request("copy");
            if (copyS != null && copyS.Trim() != String.Empty)
            {
                this.copy = copyS == "1";
            }

            DesignerParamsManager.lpName = this.lp;
            return true;
        }
    }
}
