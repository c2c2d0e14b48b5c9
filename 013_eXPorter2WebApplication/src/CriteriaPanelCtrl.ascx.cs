/*
 * Edits a report's columns, criteria, sort order and grouping on four tabs, with a popup preview
 * and OK/Cancel buttons that leave the page. The active tab is kept in view state as
 * LastActiveTab. On first load it is seeded from the hosting page's Parameters. On later postbacks
 * it is written back to them, together with the criteria tab's view mode and selected index,
 * unless a preview is open. Leaving a tab calls OnPostBack on that tab before the new index is
 * recorded, and each tab's hidden trigger button binds that tab's contents when clicked. Preview
 * either asks for variable values first or binds the preview directly, and OnPreRender passes
 * control ids to the client-side tab manager.
 */
using System;
using System.Web;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataSources;
using AjaxControlToolkit;
using eXPorter2WebApplication.WebLogic;
using System.Text;

namespace eXPorter2WebApplication
{
    public partial class CriteriaPanelCtrl : eControl
    {
        /// <summary>
        /// Page_Load and the event handlers cast TabContainer1.ActiveTabIndex to ETab and back, so
        /// the member order must match the tab order in the container: columns 0, criterias 1,
        /// sortBy 2, groupBy 3.
        /// </summary>
        public enum ETab { columns, criterias, sortBy, groupBy };

        /// <summary>
        /// Read from the hosting page on every access, so the cast throws InvalidCastException if
        /// this control sits on any page other than CriteriaPanel.
        /// </summary>
        private CriteriaPanelParams Parameters
        {
            get { return ((CriteriaPanel)Page).Parameters; }
        }

        /// <summary>
        /// Returned by LastActiveTab whenever view state holds no entry yet.
        /// </summary>
        readonly ETab defaultTab = ETab.criterias;

        // *****************************************************************************
        // Load page utility methods
        // *****************************************************************************
        private void Translate()
        {
            // With the "as string" cast, a missing or non-string resource leaves the header text
            // null instead of throwing.
            TabColumns.HeaderText = GetLocalResourceObject("Columns") as string;
            TabCriteria.HeaderText = GetLocalResourceObject("Criteria") as string;
            TabSortBy.HeaderText = GetLocalResourceObject("SortBy") as string;
            TabGroupBy.HeaderText = GetLocalResourceObject("GroupBy") as string;
        }

        /// <summary>
        /// Binds only the requested tab's child control; the criteria tab also receives the
        /// selected criteria index stored in Parameters.
        /// </summary>
        private void MyDataBind(ETab tab)
        {
            switch (tab)
            {
                case ETab.columns: ReportCriteria_Columns1.MyDataBind(); break;
                case ETab.criterias: ReportCriteria_Criteria1.MyDataBind(Parameters.selCriteriaIndex); break;
                case ETab.sortBy: ReportCriteria_SortBy1.MyDataBind(); break;
                case ETab.groupBy: ReportCriteria_GroupBy1.MyDataBind(); break;
                default: break;
            }
        }

        /// <summary>
        /// Tells the tab's child control to take in its posted edits before the tab is left or the
        /// panel is applied; the groupBy case does nothing in this switch.
        /// </summary>
        private void OnPostBack(ETab tab)
        {
            switch (tab)
            {
                case ETab.columns: ReportCriteria_Columns1.OnPostBack(); break;
                case ETab.criterias: ReportCriteria_Criteria1.OnPostBack(); break;
                case ETab.sortBy: ReportCriteria_SortBy1.OnPostBack(); break;
                case ETab.groupBy: break;
                default: break;
            }
        }

        // *************************************************************************
        // Event methods
        // *************************************************************************
        #region Â± MyPageEvents

        // Load page
        protected void Page_Load(object sender, EventArgs e)
        {
            // Initialize Preview controls prior to PostBack operations.
            VariableValueListInPopup1.variableValueList.goForward = GoForwardAfterVariableAssignment;
            // Set on every request in Page_Load, before postback event handlers run, so the
            // preview handlers always find the popup configured.
            Preview1.IsInPopup = true;
            Preview1.UseTemporaryData = true;

            if (!IsPostBack)
            {
                Translate();

                // When no tab is given, the container keeps whichever tab its markup selects.
                if (Parameters.tab.HasValue) TabContainer1.ActiveTabIndex = (int)(Parameters.tab.Value);

                // Seeds view state so the first tab change knows which tab's edits to collect.
                LastActiveTab = (ETab)TabContainer1.ActiveTabIndex;

                ReportCriteria_Criteria1.IsAdvancedView = Parameters.criteriaAdv;
                ReportCriteria_Criteria1.SelectedIndex = Parameters.selCriteriaIndex;

                // Only the active tab is bound on first load; the other tabs are bound later
                // through their trigger buttons.
                MyDataBind(LastActiveTab);

                Page.SetFocus(ButtonOK);
            }
            else
            {
                // The preview counts as open while it is visible and not marked Done; in that case
                // Parameters are not touched and the popup keeps its state.
                bool PreviewIsActive = (Preview1.Visible && !Preview1.Done);
                if (!PreviewIsActive)
                {
                    Parameters.tab = LastActiveTab;
                    // The criteria view mode and selection are only read back when the criteria
                    // tab was the last one shown, because only then is that control's state
                    // current.
                    if (LastActiveTab == ETab.criterias)
                    {
                        Parameters.criteriaAdv = ReportCriteria_Criteria1.IsAdvancedView;
                        Parameters.selCriteriaIndex = ReportCriteria_Criteria1.SelectedIndex;
                    }

                    // Hides the popup contents on ordinary postbacks; ButtonPreviewTrigger_Click
                    // makes one of them visible again.
                    VariableValueListInPopup1.Visible = false;
                    Preview1.Visible = false;
                }
            }
        }

        // Active tab change
        protected void TabContainer1_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                // LastActiveTab still holds the tab being left at this point, so its edits are
                // collected before the new index overwrites it.
                OnPostBack(LastActiveTab);

                LastActiveTab = (ETab)TabContainer1.ActiveTabIndex;
            }
            catch (Exception ex)
            {
                // If OnPostBack throws, LastActiveTab is not updated and still names the previous
                // tab.
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", TabContainer1);
            }
        }

        // Load Contents for each tab
        protected void TabColumnsTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                MyDataBind(ETab.columns);
            }
            catch (Exception ex)
            {
                // Trigger control is the same as event sender to avoid sending postback in ModalpopupExtender mode
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", TabColumnsTrigger);
            }
        }

        protected void TabCriteriaTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                MyDataBind(ETab.criterias);
            }
            catch (Exception ex)
            {
                // Trigger control is the same as event sender to avoid sending postback in ModalpopupExtender mode
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", TabCriteriaTrigger);
            }
        }

        protected void TabSortByTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                MyDataBind(ETab.sortBy);
            }
            catch (Exception ex)
            {
                // Trigger control is the same as event sender to avoid sending postback in ModalpopupExtender mode
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", TabSortByTrigger);
            }
        }

        protected void TabGroupByTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                MyDataBind(ETab.groupBy);
            }
            catch (Exception ex)
            {
                // Trigger control is the same as event sender to avoid sending postback in ModalpopupExtender mode
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", TabGroupByTrigger);
            }
        }

        //---------------------------------
        // Preview load control
        protected void ButtonPreviewTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                // Collects the active tab's pending edits so the preview is built from them.
                OnPostBack((ETab)TabContainer1.ActiveTabIndex);

                // Clearing Done makes Page_Load treat the preview as open on the following
                // postbacks, so it is not hidden.
                Preview1.Done = false;

                // When variable values must be entered first, the list is shown, and
                // GoForwardAfterVariableAssignment opens the preview once they are assigned.
                if (VariableValueListInPopup1.variableValueList.HaveToDisplay(true))
                {
                    VariableValueListInPopup1.Visible = true;
                    Preview1.Visible = false;

                    VariableValueListInPopup1.variableValueList.MyDataBind(true);
                }
                else
                {
                    VariableValueListInPopup1.Visible = false;
                    Preview1.Visible = true;

                    Preview1.MyDataBind();
                }
            }
            catch (Exception ex)
            {
                // Trigger control is the same as event sender to avoid sending postback in ModalpopupExtender mode
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonPreviewTrigger);
            }
        }

        /// <summary>
        /// Callback installed in Page_Load as the variable list's goForward action; it swaps the
        /// variable list for the bound preview.
        /// </summary>
        private void GoForwardAfterVariableAssignment()
        {
            VariableValueListInPopup1.Visible = false;
            Preview1.Visible = true;
            Preview1.MyDataBind();
        }
        #endregion

        /***************************************************************************
         * Panel buttons OK, Cancel events
         * *************************************************************************/

        private void Apply() 
        {
            // Only the columns and criteria controls are applied here.
            ReportCriteria_Columns1.Apply();
            ReportCriteria_Criteria1.Apply();
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Gathers the active tab's edits before Apply so they are not lost.
                OnPostBack((ETab)TabContainer1.ActiveTabIndex);

                Apply();

                // Clears the panel state before GoBack, because the redirect with endResponse true
                // stops any further processing of this request.
                ReportCriteriaManager.ClearCriteriaPanel();

                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonOK);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ReportCriteriaManager.ClearCriteriaPanel();

                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonCancel);
            }
        }

        private void GoBack()
        {
            // The history manager is notified before redirecting to the address built from the
            // current Parameters.
            HistoryManager.OnCancelButtonClick();

            Response.Redirect(EPDesigner.GetRedirectAddress(Parameters), true);
        }

        // Save last ctive tab
        ETab LastActiveTab
        {
            get
            {
                // View state holds the boxed ETab written by the setter; null means nothing was
                // stored yet.
                Object obj = ViewState["LastActiveTab"];
                if (obj != null)
                    return (ETab)obj;
                else
                    return defaultTab;
            }
            set
            {
                ViewState["LastActiveTab"] = value;
            }
        }

        // *************************************************************************
        // Rendering
        // *************************************************************************
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            // ClientID values let the script find elements in the page, and UniqueID values are
            // the names the triggers post back under.
            sb.Append("exp_criteriaPanel_TabManager.SetLastActiveTabIndex(" + TabContainer1.ActiveTabIndex.ToString() + ");\r\n");
            sb.Append("exp_criteriaPanel_TabManager.PanelColumns_Id = '" + PanelColumns.ClientID + "';\r\n");
            sb.Append("exp_criteriaPanel_TabManager.PanelCriteria_Id = '" + PanelCriteria.ClientID + "';\r\n");
            sb.Append("exp_criteriaPanel_TabManager.PanelSortBy_Id = '" + PanelSortBy.ClientID + "';\r\n");
            sb.Append("exp_criteriaPanel_TabManager.PanelGroupBy_Id = '" + PanelGroupBy.ClientID + "';\r\n");
            sb.Append("exp_criteriaPanel_TabManager.TabColumnsTrigger_UniqueId = '" + TabColumnsTrigger.UniqueID + "';\r\n");
            sb.Append("exp_criteriaPanel_TabManager.TabCriteriaTrigger_UniqueId = '" + TabCriteriaTrigger.UniqueID + "';\r\n");
            sb.Append("exp_criteriaPanel_TabManager.TabSortByTrigger_UniqueId = '" + TabSortByTrigger.UniqueID + "';\r\n");
            sb.Append("exp_criteriaPanel_TabManager.TabGroupByTrigger_UniqueId = '" + TabGroupByTrigger.UniqueID + "';\r\n");
            sb.Append("exp_criteriaPanel_TabManager.PreviewTrigger_UniqueId = '" + ButtonPreviewTrigger.UniqueID + "';\r\n");
            sb.Append("exp_criteriaPanel_TabManager.PanelPreviewContents_Id = '" + PanelPreviewContents.ClientID + "';\r\n");
            // Hides the contents of every tab except the active one on the client.
            sb.Append("exp_criteriaPanel_TabManager.HideOtherTabContents(" + TabContainer1.ActiveTabIndex.ToString() + ");\r\n");
            sb.Append("exp_criteriaPanel_TabManager.PanelPreview_Id = '" + PanelPreview.ClientID + "';\r\n");

            // The doubled braces are string.Format escapes. Abort runs only if the preview's
            // cancel trigger is in the page, and "return false" stops the button from posting
            // back.
            ButtonClosePreview.OnClientClick = string.Format(
                    "if(document.getElementById('{0}') != null) {{ exp_previewManager.AbortExecution('{1}', false); }} return false;"
                        , Preview1.GetCancelTriggerClientId(), Preview1.GetCancelTriggerUniqueId());

            // Registered under a fixed key, so it is emitted once per request; the last argument
            // makes the framework add the script tags.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_CriteriaPanel_startValues", sb.ToString(), true);

            // The variable list's back action closes the popup by clicking ButtonClosePreview on
            // the client, reusing its abort logic.
            VariableValueListInPopup1.variableValueList.goBackwardScript = "document.getElementById('" + ButtonClosePreview.ClientID + "').click(); return false;";

            base.OnPreRender(e);
        }

        /// <summary>
        /// Returns an empty string rather than null when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string getMenuTitleReturnValue = string.Empty;
            object getMenuTitle1 = 
                this.GetLocalResourceObject("MenuTitle");

            if (getMenuTitle1 != null)
            {
                getMenuTitleReturnValue = getMenuTitle1.ToString();
            }

            return getMenuTitleReturnValue;
        }

        /// <summary>
        /// Unlike GetMenuTitle, returns the raw resource object, which may be null.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
