/*
 * Turns the request values of the runtime variables page into typed fields. Gather first requires
 * a numeric mode inside the enum range from ESRef to ModifySchedulerParams and returns false
 * otherwise. It then reads only the values that mode uses; missing or unparsable values stay null
 * without failing. copy is read in every mode, and the LP name is copied last into
 * DesignerParamsManager.lpName.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class RuntimeVariablesUserProcessParams: IGather, IRuntimeVariablesParams
    {
        private ERuntimeVarParamsMode _mode;

        #region IGather methods

        public bool Gather()
        {
            string sMode = WebUtils.Request("mode");
            int iMode;
            if (sMode != null && sMode.Trim() != String.Empty)
            {
                // For example, mode=abc or a number above ModifySchedulerParams returns false
                // before any other value is read.
                if (int.TryParse(sMode, out iMode) && iMode >= (int)ERuntimeVarParamsMode.ESRef && iMode <= (int)ERuntimeVarParamsMode.ModifySchedulerParams)
                {
                    this.mode = (ERuntimeVarParamsMode)iMode;
                }
                else
                    return false;
            }
            else
                return false;


            // Fields belonging to the other modes keep their initial null values.
            if (this.mode == ERuntimeVarParamsMode.ESRef)
            {
                //Get EP Ref idReport
                string sIdReport = WebUtils.Request("idReport");
                int iIdReport;
                if (sIdReport != null && sIdReport.Trim() != String.Empty && int.TryParse(sIdReport, out iIdReport))
                {
                    this.idReport = iIdReport;
                }

                //Get suppressHeaders
                string sSuppressHeaders = WebUtils.Request("suppressHeaders");
                if (sSuppressHeaders != null && sSuppressHeaders.Trim() != String.Empty)
                {
                    // Only the exact text 1 means true; any other non-blank value, such as true,
                    // gives false.
                    this.suppressHeaders = (sSuppressHeaders == "1");
                }
            }
            else if (this.mode == ERuntimeVarParamsMode.RunProcedure)
            {
                //Get LP name
                string sLP = WebUtils.Request("lp");
                if (sLP != null && sLP.Trim() != String.Empty)
                {
                    this.lp = sLP;
                }
            }
            else if (this.mode == ERuntimeVarParamsMode.SchedulerDetails)
            {
                //Get LP name
                string sLP = WebUtils.Request("lp");
                if (sLP != null && sLP.Trim() != String.Empty)
                {
                    this.lp = sLP;
                }


                //Get runVarSetIdx
                string sRunVarSetIdx = WebUtils.Request("runVarSetIdx");
                int iRunVarSetIdx;
                if (sRunVarSetIdx != null && sRunVarSetIdx.Trim() != String.Empty && int.TryParse(sRunVarSetIdx, out iRunVarSetIdx))
                {
                    this.runVarSetIdx = iRunVarSetIdx;
                }


                //Get idSchedule
                string sIDSchedule = WebUtils.Request("idSchedule");
                int iIDSchedule;
                if (sIDSchedule != null && sIDSchedule.Trim() != String.Empty && int.TryParse(sIDSchedule, out iIDSchedule))
                {
                    this.idSchedule = iIDSchedule;
                }
            }
            else if (this.mode == ERuntimeVarParamsMode.ModifySchedulerParams)
            {
                //Get IDScheduleInst
                string sIDScheduleInst = WebUtils.Request("idScheduleInst");
                int iIDScheduleInst;
                if (sIDScheduleInst != null && sIDScheduleInst.Trim() != String.Empty && int.TryParse(sIDScheduleInst, out iIDScheduleInst))
                {
                    this.idScheduleInst = iIDScheduleInst;
                }


                //Get back
                string sBack = WebUtils.Request("back");
                if (sBack != null && sBack.Trim() != String.Empty)
                {
                    this.back = sBack;
                }
            }

            //Get Copy
            string sCopy = WebUtils.Request("copy");
            if (sCopy != null && sCopy.Trim() != String.Empty)
            {
                // The same rule as for suppressHeaders applies: only 1 means true, and an absent
                // or blank value leaves copy null.
                this.copy = (sCopy == "1");
            }

            // This runs for every accepted mode, so the report and schedule-instance modes store
            // null here.
            eXPorter2Logic.DesignerParamsManager.lpName = this.lp;

            return true;
        }

        #endregion

        public ERuntimeVarParamsMode mode
        {
            get
            {
                return this._mode;
            }
            set
            {
                this._mode = value;
            }
        }

        /// <summary>
        /// Every field starts null and is set by Gather only when its request value is present and
        /// valid for the chosen mode.
        /// </summary>
        public int? idReport = null;
        public string lp;
        public bool? suppressHeaders = null;
        public bool? copy = null;
        public int? runVarSetIdx = null;
        public int? idSchedule = null;
        public int? idScheduleInst = null;
        public string back = null;
    }
}
