/*
 * Loads the runtime variable sets of an LP and binds them to a list control whose callbacks move
 * the user forward or back. On first load, depending on the mode, the sets come from a schedule
 * definition, a schedule instance or LPManager; when none exist, the LP's EP lines are bound
 * instead. In run mode, if no set needs showing, the page is skipped: the sets are stored for the
 * run and the user is forwarded at once. Forward and backward targets from the parameters are used
 * only when IsLocalUrl accepts them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2WebApplication.controls;
using System.Collections.Generic;
using eXPorter2Logic.lp;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
    public class RuntimeVariablesCtrl : eXPorter2Controls.eControl
    {
        protected RuntimeVariableList RuntimeVariableList1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Parameters come from the hosting RuntimeVariables page; without them the user is
            // sent back to the LP designer.
            if (this.Parameters == null)
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            
            // The delegates are wired on every request, postbacks included, so the list's buttons
            // can call back into this control.
            this.RuntimeVariableList1.goForward = GoForward;
            this.RuntimeVariableList1.goBackward = GoBackward;
            if (!this.IsPostBack)
            {
                List<LPVariableSet> lpVariableSetList = null;
                // In manage-schedule mode without an idSchedule, nothing is loaded here and the
                // fallback below applies.
                if (this.Parameters.mode == ERuntimeVarParamsMode.manageSchedule && this.Parameters.idSchedule != null)
                {
                    eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable dtSDLPVar;
                    using (eXPorter2DataSets.ds1TableAdapters.ScheduleDefLPVarTableAdapter adapter = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.ScheduleDefLPVarTableAdapter>())
                    {
                        dtSDLPVar = adapter.GetDataByIDSchedule(this.Parameters.idSchedule.Value);
                    }
                    lpVariableSetList = LPManager.LoadLPVariableSetList(DesignerParamsManager.lpName, dtSDLPVar);
                }
                else if (this.Parameters.mode == ERuntimeVarParamsMode.viewInstance)
                {
                    lpVariableSetList = LPManager.LoadLPVariableSetList(Parameters.idScheduleInst.Value);
                }
                // Falls back to the variable sets held by LPManager when the mode-specific load
                // produced none.
                if (lpVariableSetList == null)
                    lpVariableSetList = LPManager.lpVariableSetList;

                if (lpVariableSetList == null)
                {
                    //  if no variable set list then it's a package without runtime vars, all are local

                    //  find all EP lines
                    List<LPLineEP> epLines = new List<LPLineEP>();
                    LPLineSet lines = LPManager.LPLines;
                    // Lines are walked by index, and only LPLineEP entries are kept, in their
                    // original order.
                    for (int i = 0; i < lines.Count; i++)
                    {
                        LPLine line = lines.GetLine(i);
                        if (line is LPLineEP)
                        {
                            epLines.Add(line as LPLineEP);
                        }
                    }

                    // set local vars
                    RuntimeVariableList1.MyDataBind(epLines);
                }
                else
                {
                    if (this.Parameters.mode == ERuntimeVarParamsMode.runPurpose)
                    {
                        bool someVarMustBeDisplayed = false;
                        // Stops at the first set that must be shown, since one such set is enough
                        // to keep the page.
                        foreach (LPVariableSet vs in lpVariableSetList)
                        {
                            if (vs.MustBeDisplayedInRunMode())
                            {
                                someVarMustBeDisplayed = true;
                                break;
                            }
                        }

                        if (!someVarMustBeDisplayed)
                        {
                            //  if not, set the variables and forward
                            LPManager.lpVariableSetList_Run = lpVariableSetList;
                            // The sets are stored as the run's list before forwarding; nothing is
                            // bound to the list control on this path.
                            this.GoForward();

                            //  this will remove the last item, which is the current page
                            HistoryManager.EraseItem(-1);
                            return;
                        }
                    }

                    RuntimeVariableList1.MyDataBind(lpVariableSetList, true);
                }
            }
        }

        /// <summary>
        /// The control must sit on a RuntimeVariables page; on any other page the as-cast yields
        /// null and reading Parameters throws.
        /// </summary>
        private RuntimeVariablesParams Parameters
        {
            get
            {
                return (this.Page as RuntimeVariables).Parameters;
            }
        }

        private void GoForward()
        {
            // The forward URL is used only if IsLocalUrl accepts it; otherwise the target is the
            // LP designer address built from the current parameters.
            if (this.Parameters.forwardUrl != null && IsLocalUrl(this.Parameters.forwardUrl))
            {
                HistoryManager.Redirect(this.Parameters.forwardUrl);
            }
            else
            {
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
            }
        }

        private void GoBackward()
        {
            // Cancel handling runs before either redirect, and unlike GoForward, the redirect here
            // goes through Response rather than HistoryManager.
            HistoryManager.OnCancelButtonClick();
            if (this.Parameters.backwardUrl != null && IsLocalUrl(this.Parameters.backwardUrl))
            {
                this.Response.Redirect(this.Parameters.backwardUrl);
            }
            else
            {
                this.Response.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
            }
        }

        internal static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c) || char.IsWhiteSpace(c))
                    return false;
            }
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\") || url.StartsWith("~//") || url.StartsWith("~/\\"))
                return false;
            Uri uri;
            return Uri.TryCreate(url, UriKind.Relative, out uri);
        }

        /// <summary>
        /// Returns an empty string, never null, when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object title = this.GetLocalResourceObject("MenuTitle");
            if (title != null)
                menuTitle = title.ToString();
            return menuTitle;
        }

        /// <summary>
        /// Returns the raw PageTitle resource, which may be null.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
