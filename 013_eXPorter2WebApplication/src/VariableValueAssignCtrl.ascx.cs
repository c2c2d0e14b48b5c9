/*
 * Shows the variables that still need values and sends the user forward or back afterwards. On
 * first load the list is bound from the saved report's variables, from the stored user query
 * parsed as a formula, or with no source. When binding reports nothing to show, the history entry
 * at -1 is erased. The list calls GoForward and GoBackward through delegates that are set on every
 * request.
 */
using System;
using eXPorter2DataSources;
using eXPorter2Logic;
using eXPorter2Logic.report;
using eXPorter2WebApplication.drilldown;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class VariableValueAssignCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            // The delegates are set on postbacks as well, so the list's button events can reach
            // them.
            VariableValueList1.goForward = GoForward;
            VariableValueList1.goBackward = GoBackward;

            if (!this.IsPostBack)
            {
                bool autoShow;
                if (Parameters.saveEP)
                {
                    autoShow = VariableValueList1.MyDataBind(SaveEPCtrl.LastLPVariablesNeedingValues);
                }
                else
                {
                    var ExecutionEPText = UserQuery.GetEPUserQuery();
                    if (ExecutionEPText != null)
                    {
                        eXPorter2Logic.sql.CFormula ExecutionEP = eXPorter2Logic.sql.CFormula.MakeFromText(ExecutionEPText, DesignerParamsManager.reportOwner);
                        autoShow = VariableValueList1.MyDataBind(ExecutionEP);
                    }
                    else
                    {
                        autoShow = VariableValueList1.MyDataBind(false);
                    }
                }
                if (!autoShow)
                {
                    HistoryManager.EraseItem(-1);
                }
            }
        }

        private VariableValueAssignParams Parameters
        {
            get
            {
                return ((VariableValueAssign)this.Page).Parameters;
            }
        }

        private void GoForward()
        {
            // A forward address is used as given; without one, the designer address built from
            // Parameters is used.
            if (Parameters.forwardUrl != null)
            {
                HistoryManager.Redirect(Parameters.forwardUrl);
            }
            else
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress((EPDesignerParams)Parameters));
            }
        }

        private void GoBackward()
        {
            HistoryManager.OnCancelButtonClick();
            // A backward address is followed only when IsLocalUrl accepts it; otherwise the
            // designer address is used.
            if (Parameters.backwardUrl != null && IsLocalUrl(Parameters.backwardUrl))
            {
                Response.Redirect(Parameters.backwardUrl);
            }
            else
            {
                Response.Redirect(EPDesigner.GetRedirectAddress((EPDesignerParams)Parameters));
            }
        }
        private static bool IsLocalUrl(string url)
        {
            string trimmed = url.Trim();
            if (trimmed.Length == 0 || trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
            {
                return false;
            }
            Uri absolute;
            return !Uri.TryCreate(trimmed, UriKind.Absolute, out absolute);
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                title = obj.ToString();
            }
            return title;
        }
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
