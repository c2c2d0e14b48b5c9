/*
 * Runs the runtime-variables page. The page class takes its title and menu title from the embedded
 * RuntimeVariables1 control. Static helpers build the page URL for each mode, and
 * RuntimeVariablesParams.Gather parses those query values back. Each URL carries a numeric mode
 * plus values for that mode. Gather rejects a request whose mode is missing or outside 0–3, and a
 * single bothUrl value sets both the forward and backward targets. iParameters exposes the parsed
 * values through the IRuntimeVariables interface.
 */
using System;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class RuntimeVariables : eXPorter2Page<RuntimeVariablesParams>, IRuntimeVariables
    {
        #region CONTROL LIFECYCLE

        protected void Page_Load(object sender, EventArgs e)
        {
            // The title comes from the control, so the page and the control show the same text.
            SetTitle(RuntimeVariables1.GetPageTitle());
        }

        #endregion

        public static string GetRedirectAddress_Edit(LPDesignerParams pars)
        {
            // Edit mode needs only the mode value. pars.Print receives the mode-specific query
            // fragment to combine with the designer parameters.
            return "~/lpDesigner/RuntimeVariables.aspx" + pars.Print(string.Format("mode={0}", (int)ERuntimeVarParamsMode.Edit));
        }

        public static string GetRedirectAddress_Run(LPDesignerParams pars, string forwardUrl)
        {
            // forwardUrl is URL-encoded so that any ? or & inside it does not split into separate
            // query values when Gather reads it back.
            return "~/lpDesigner/RuntimeVariables.aspx" + pars.Print(string.Format("mode={0}&forwardUrl={1}", (int)ERuntimeVarParamsMode.Run, Utils.UrlEncode(forwardUrl)));
        }

        public static string GetRedirectAddress_SchedulerDetails(LPDesignerParams pars, string bothUrl, int runVarSetIdx, int? idSchedule)
        {
            // A null idSchedule formats as an empty string, giving "idSchedule=". Gather skips
            // that empty value and leaves idSchedule null.
            return "~/lpDesigner/RuntimeVariables.aspx" + pars.Print(string.Format("mode={0}&bothUrl={1}&runVarSetIdx={2}&idSchedule={3}", (int)ERuntimeVarParamsMode.SchedulerDetails, Utils.UrlEncode(bothUrl), runVarSetIdx, idSchedule));
        }

        public static string GetRedirectAddress_EditInst(SchedulesListingParams pars, string bothUrl, int idScheduleInst)
        {
            // This helper takes schedule-listing parameters instead of designer parameters. Gather
            // reads idScheduleInst only when the mode is EditInst.
            return "~/lpDesigner/RuntimeVariables.aspx" + pars.Print(string.Format("mode={0}&bothUrl={1}&idScheduleInst={2}", (int)ERuntimeVarParamsMode.EditInst, Utils.UrlEncode(bothUrl), idScheduleInst));
        }

        #region InterfaceImplementations

        /// <summary>
        /// Exposes the strongly typed Parameters through the interface type.
        /// </summary>
        public IRuntimeVariablesParams iParameters { get { return Parameters; } }

        public override string GetMenuTitle()
        {
            return RuntimeVariables1.GetMenuTitle();
        }

        #endregion
    }

    public class RuntimeVariablesParams : LPDesignerParams, IRuntimeVariablesParams
    {
        // ReSharper disable once InconsistentNaming
        public ERuntimeVarParamsMode _mode;

        /// <summary>
        /// Wraps the public field _mode, so setting either one changes the same value.
        /// </summary>
        public ERuntimeVarParamsMode mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public string forwardUrl;
        public string backwardUrl;
        public int? runVarSetIdx = null;
        public int? idSchedule = null;
        public int? idScheduleInst = null;

        /// <summary>
        /// Returns false as soon as mode is missing or invalid, before any other value is read.
        /// Optional values replace their defaults only when present and, for numbers, parseable.
        /// Otherwise the result comes from base.Gather.
        /// </summary>
        public override bool Gather()
        {
            var reqMode = WebUtils.Request("mode");
            int tmpMode;
            if (reqMode != null && reqMode.Trim() != string.Empty)
            {
                // Only 0 to 3 inclusive is accepted. For example, "mode=5" or "mode=abc" makes
                // Gather return false.
                if (int.TryParse(reqMode, out tmpMode) && tmpMode >= 0 && tmpMode <= 3)
                {
                    mode = (ERuntimeVarParamsMode)tmpMode;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            var reqForwardUrl = WebUtils.Request("forwardUrl");
            if (reqForwardUrl != null && reqForwardUrl.Trim() != string.Empty)
            {
                forwardUrl = reqForwardUrl;
            }

            var reqBackwardUrl = WebUtils.Request("backwardUrl");
            if (reqBackwardUrl != null && reqBackwardUrl.Trim() != string.Empty)
            {
                backwardUrl = reqBackwardUrl;
            }

            // bothUrl is read after forwardUrl and backwardUrl, so when a request has both,
            // bothUrl overwrites both targets.
            var reqBothUrl = WebUtils.Request("bothUrl");
            if (reqBothUrl != null && reqBothUrl.Trim() != string.Empty)
            {
                forwardUrl = reqBothUrl;
                backwardUrl = reqBothUrl;
            }

            var reqRunVarSetIndex = WebUtils.Request("runVarSetIdx");
            int tmpIdx;
            // A non-numeric index is ignored silently and the field stays null. An invalid mode,
            // by contrast, fails the whole gather.
            if (reqRunVarSetIndex != null && reqRunVarSetIndex.Trim() != string.Empty && int.TryParse(reqRunVarSetIndex, out tmpIdx))
            {
                runVarSetIdx = tmpIdx;
            }

            var reqIdSchedule = WebUtils.Request("idSchedule");
            int tmpIdSchedule;
            if (reqIdSchedule != null && reqIdSchedule.Trim() != string.Empty && int.TryParse(reqIdSchedule, out tmpIdSchedule))
            {
                idSchedule = tmpIdSchedule;
            }

            // In any other mode, idScheduleInst stays null even if the query contains it.
            if (mode == ERuntimeVarParamsMode.EditInst)
            {
                var reqIdScheduleInst = WebUtils.Request("idScheduleInst");
                int tmpIdScheduleInst;
                if (reqIdScheduleInst != null && reqIdScheduleInst.Trim() != string.Empty && int.TryParse(reqIdScheduleInst, out tmpIdScheduleInst))
                {
                    idScheduleInst = tmpIdScheduleInst;
                }
            }

            // The base parameters are gathered only after the mode has passed validation.
            return base.Gather();
        }
    }
}
