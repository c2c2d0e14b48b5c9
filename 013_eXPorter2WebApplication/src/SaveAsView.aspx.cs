/*
 * Dialog control that saves the view open in the designer, either overwriting the current view or
 * creating a new one, and can delete an existing view. It reads the designer state from
 * DesignerParamsManager and the default options from the user's settings. Properties mode means
 * the report is a view and Parameters.viewProperties is set. That mode shows Delete, lets the name
 * stay unchanged during validation and, in OnPreRender, locks controls for non-owners. Overwriting
 * stores its update result in session, and a non-null result sends the user to a dependency page
 * instead of reopening the view. Delete refuses while any report still uses the view.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;

using eXPorter2Common;
using eXPorter2Logic.sql;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Controls;
using eXPorter2Logic.report;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class SaveViewCtrl : eControl {
        #region Page_Events

        /// <summary>
        /// On the first request it translates the labels and fills in the defaults. In properties
        /// mode it also prefills the current view name and shows Delete; otherwise the name box
        /// starts empty.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (this.Parameters == null) {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);
            }
            if (!IsPostBack) {
                Translate();

                if (eXPorter2Logic.DesignerParamsManager.reportType == eXPorter2Common.EReport.VIEW && Parameters.viewProperties) {
                    this.ButtonDelete.Visible = true;
                    // The view name goes inside bold HTML tags in the confirmation label.
                    LabelConfirmDelete.Text = string.Format("Are you sure you want to delete view <b>{0}</b>?", eXPorter2Logic.DesignerParamsManager.reportName);
                    MyDataBind(eXPorter2Logic.DesignerParamsManager.reportName);
                } else {
                    MyDataBind(null);
                }

                Page.SetFocus(this.TextBoxViewName);
            }
        }
        #endregion

        /// <summary>
        /// Parameters come from the hosting SaveView page; the cast throws on any other page.
        /// </summary>
        private SaveAsViewParams Parameters {
            get {
                return ((SaveView)Page).Parameters;
            }
        }

        #region Methods
        /// <summary>
        /// A missing or non-string resource sets the text to null because of the as cast.
        /// </summary>
        private void Translate() {
            lblInputViewName.Text       = GetLocalResourceObject("lblInputViewName") as string;
            lblViewName.Text            = GetLocalResourceObject("lblViewName") as string;
            ButtonCancel.Text           = GetLocalResourceObject("ButtonCancel") as string;
        }

        /// <summary>
        /// The checkbox defaults come from the user's saved view export options, not from the view
        /// being edited.
        /// </summary>
        private void MyDataBind(string viewName) {
            var viewExportOptions = eXPorter2Logic.reportExport.CExportReportManager.GetViewExportOptions(eXPorter2Logic.Current.user.GetSettings());

            TextBoxViewName.Text            = viewName;
            chkAllowModify.Checked          = viewExportOptions.allowModify;
            chkReplaceNullColumns.Checked   = viewExportOptions.trimCaseSettings.replaceNullColumns;
            chkTrimColumns.Checked          = viewExportOptions.trimCaseSettings.trimColumns;
            chkCriteriasCI.Checked          = viewExportOptions.trimCaseSettings.criteriasCI;
            chkTrimCriterias.Checked        = viewExportOptions.trimCaseSettings.trimCriterias;
        }

        /// <summary>
        /// In properties mode, keeping the current name (compared case-insensitively) is accepted.
        /// Any other name is valid only if no view in the current dictionary matches it in a
        /// DataTable.Select filter. That filter follows the table's CaseSensitive setting.
        /// </summary>
        protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args) {
            string viewName = args.Value.Trim();

            // if we are overwriting an existing view , we validate that the user doesn't change the name to another existing view name
            if (eXPorter2Logic.DesignerParamsManager.reportType == eXPorter2Common.EReport.VIEW && Parameters.viewProperties && eXPorter2Logic.DesignerParamsManager.reportName.ToLower() == viewName.ToLower()) {
                args.IsValid = true;
                return;
            }

            var dtViews = CManagerReport.GetViewListByDictName(eXPorter2Logic.DesignerParamsManager.dictName);
            // Escaping quotes keeps a name such as O'Brien from breaking the filter expression.
            int count = dtViews.Select(string.Format("{0}='{1}'", dtViews.ViewNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(viewName))).Length;
            args.IsValid = count == 0;
        }

        /// <summary>
        /// Saves over the designer's current report name. A non-null update result is kept in
        /// session; if the save returns no update result, the value already in session is left in
        /// place.
        /// </summary>
        public static SaveResult Save(string newViewName, string oldViewName, ViewExportOptions viewExportOptions) {
            var saveResult = ReportOperations.SaveView(newViewName, eXPorter2Logic.DesignerParamsManager.reportName,viewExportOptions);

            if (saveResult != null && saveResult.reportUpdateResult != null)
                LastViewUpdateResult = saveResult.reportUpdateResult;

            return saveResult;
        }

        protected void ButtonOK_Click(object sender, EventArgs e) {
            try {
                if (this.Page.IsValid) {
                    string newViewName = TextBoxViewName.Text.Trim();

                    bool allowModify = chkAllowModify.Checked;
                    bool replaceNullColumns = chkReplaceNullColumns.Checked;
                    bool trimColumns = chkTrimColumns.Checked;
                    bool checkCriteriasCI = chkCriteriasCI.Checked;
                    bool trimCriterias = chkTrimCriterias.Checked;

                    var trimCaseSettings = new TrimCaseSettings(replaceNullColumns, trimColumns, checkCriteriasCI, trimCriterias);
                    var exportOptions = new ViewExportOptions(allowModify, trimCaseSettings);

                    // Overwrite path: either properties mode or an unchanged name. Example: a view
                    // named Sales saved as SALES is overwritten, while saving it as Sales2 outside
                    // properties mode falls through and creates a new view.
                    if (eXPorter2Logic.DesignerParamsManager.reportType == eXPorter2Common.EReport.VIEW) {
                        if (Parameters.viewProperties || eXPorter2Logic.DesignerParamsManager.reportName.ToLower() == newViewName.ToLower()) {
                            var result = Save(newViewName, eXPorter2Logic.DesignerParamsManager.reportName , exportOptions);

                            if (result.errorMsg != null) {
                                WebUtils.Alert(result.errorMsg , "error", this.ButtonOK);
                                return;
                            }
                            else {
                                // An update result means the change must be handled on the
                                // dependency page, which receives the current raw URL.
                                if (result.reportUpdateResult != null) {
                                    HistoryManager.Redirect(SaveReportDep.GetRedirectAddress(Parameters,true,Request.RawUrl));
                                    return;
                                }

                                // open the saved view
                                OpenViewCtrl.ActualOpenView(newViewName);
                                return;
                            }
                        }
                    }

                    MyError error;
                    // Create path. A null result means CreateView failed and error holds the
                    // reason. noColumns, unjoinedTables and unknownError map to fixed messages,
                    // and ok leaves messageError null so the new view opens.
                    ReportXmlBuilderResult.EResult? result_ActualSaveAsView = ActualSaveAsView(newViewName, exportOptions, out error);
                    string messageError = null;
                    if (result_ActualSaveAsView == null) {
                        messageError = error.Msg;
                    }
                    else if (result_ActualSaveAsView == ReportXmlBuilderResult.EResult.noColumns) {
                        messageError = ReportOperations.errNoColumnsView;
                    }
                    else if (result_ActualSaveAsView == ReportXmlBuilderResult.EResult.unjoinedTables) {
                        messageError = ReportOperations.errUnjoinedTablesView;
                    }
                    else if (result_ActualSaveAsView == ReportXmlBuilderResult.EResult.unknownError) {
                        messageError = ReportOperations.errSqlGenError;
                    }

                    if (messageError != null) {
                        WebUtils.Alert(messageError , "error" , this.ButtonOK);
                        return;
                    }

                    // open the new view
                    OpenViewCtrl.ActualOpenView(newViewName);

                }
            }
            catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "errorOnOK", this.ButtonOK);
            }
        }

        /// <summary>
        /// Builds the report XML with saving substitutions. When XML exists it creates the view and
        /// returns ok, or null with error set if creation fails. When no XML was built it returns
        /// the builder's result code, and error stays null.
        /// </summary>
        private ReportXmlBuilderResult.EResult? ActualSaveAsView(string newViewName, ViewExportOptions viewExportOptions, out eXPorter2Common.MyError error) {
            error = null;

            var sqlSubstConf = SqlSubstConf.CreateForSaving();
            var reportXmlResult = eXPorter2Logic.DesignerManager.BuildReportXml(sqlSubstConf, viewExportOptions, false);

            if (reportXmlResult.reportXml != null) {
                error = ReportOperations.CreateView(
                    eXPorter2Logic.DesignerParamsManager.dictName,
                    eXPorter2Logic.Current.user.UserName,
                    eXPorter2Logic.Current.user.UserName,
                    newViewName,
                    reportXmlResult.reportXml.xmlDoc.OuterXml,
                    reportXmlResult.reportXmlForUseInUserQuery_outerXml,
                    eXPorter2Logic.CReportItemManager.GetReportItems(),
                    eXPorter2Logic.CReportColumnsManager.reportColumns,
                    eXPorter2Logic.RelationManager.GetRelations(),
                    eXPorter2Logic.ReportCriteriaManager.Criterias,
                    eXPorter2Logic.DesignerManager.Distinct,
                    viewExportOptions
                );

                if (error == null) {
                    return ReportXmlBuilderResult.EResult.ok;
                }
                else {
                    return null;
                }
            }
            return reportXmlResult.reportXmlBuilderResult.result;
        }

        #region variables de sesion
        /// <summary>
        /// Stored in the current user's session under a fixed key, so it needs an HttpContext with
        /// session state. It reads as null when nothing is stored or the stored object has another
        /// type.
        /// </summary>
        public static eXPorter2Logic.ReportUpdateResult LastViewUpdateResult {
            get {
                HttpSessionState session = HttpContext.Current.Session;
                return session[SKeys.EP_LastViewUpdateResult] as eXPorter2Logic.ReportUpdateResult;
            }
            set {
                HttpSessionState session = HttpContext.Current.Session;
                session[SKeys.EP_LastViewUpdateResult] = value;
            }
        }
        #endregion

        protected void ButtonCancel_Click(object sender, EventArgs e) {
            try {
                // Clears the stored update result before returning to the designer.
                Clear();

                HistoryManager.OnCancelButtonClick();
                Response.Redirect(EPDesigner.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Deletes only when CheckViewUsage finds no reports using the view. On success it clears
        /// the session result and the designer state, then redirects to the default dictionary. On
        /// failure it only shows an alert and stays on the page.
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e) {
            try {
                string viewName = eXPorter2Logic.DesignerParamsManager.reportName;
                string dictname = eXPorter2Logic.DesignerParamsManager.dictName;

                string viewUsage = CheckViewUsage(viewName , dictname);

                if (viewUsage == null) {
                    var error = ReportOperations.DeleteView(eXPorter2Logic.DesignerParamsManager.dictName, viewName, eXPorter2Logic.Current.user.UserName);
                    if (error == null) {
                        Clear();
                        EPDesignerCtrl.ClearAll();
                        HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);
                        return;
                    }
                    else {
                        string alert = string.Format("There was an error deleting the view: {0}", error.Print());
                        WebUtils.Alert(alert, "errorDeleting", ButtonDelete);
                    }
                } else {
                    string alert = string.Format("Deletion aborted.\r\n{0}", viewUsage);
                    WebUtils.Alert(alert, "viewUsed", ButtonDelete);
                }
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "errorOnDelete", ButtonDelete);
            }
        }

        /// <summary>
        /// Returns null when the view is unused; otherwise it returns a message with one line per
        /// using report. Example: view V used by EP A and view B gives the header followed by the
        /// lines [EP] A and [View] B. A row with neither name still makes the result non-null but
        /// adds no line.
        /// </summary>
        private static string CheckViewUsage(string viewName,string dictName) {
            var dtUsage = eXPorter2Logic.ReportOperations.GetViewUsage(viewName,dictName);

            if (dtUsage.Count == 0) {
                return null;
            }

            var strUsage = new System.Text.StringBuilder();
            strUsage.Append(string.Format("View '{0}' is used in the following reports:", viewName));
            
            foreach (var row in dtUsage) {
                if (!row.IsEPNameNull()) {
                    strUsage.Append(string.Format("\r\n[EP] {0}", row.EPName));
                } else if (!row.IsViewNameNull()) {
                    strUsage.Append(string.Format("\r\n[View] {0}", row.ViewName));
                }
            }

            return strUsage.ToString();
        }
        
        public void Clear() {
            LastViewUpdateResult = null;
        }
        #endregion
        /// <summary>
        /// Runs on every request, postbacks included, so the locks are reapplied each time.
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            if (eXPorter2Logic.DesignerParamsManager.reportType == eXPorter2Common.EReport.VIEW && Parameters.viewProperties) {
                // Si la vista pertenece a otro usuario, primero verificanos que no se pueda modificar y después que el usuario tenga
                // los permisos correspondientes.
                if (eXPorter2Logic.Current.user.UserName != eXPorter2Logic.DesignerParamsManager.reportOwner) {
                    // A non-owner can never rename the view, change its modify permission or
                    // delete it; the owner check is an exact, case-sensitive string comparison.
                    this.chkAllowModify.Enabled = false;
                    this.TextBoxViewName.Enabled = false;
                    this.ButtonDelete.Enabled = false;

                    // When the owner has not allowed modification, saving and all trim and case
                    // options are locked as well.
                    if (!eXPorter2Logic.DesignerParamsManager.allowModify) {
                        this.ButtonOK.Enabled = false;
                        this.chkReplaceNullColumns.Enabled = false;
                        this.chkTrimColumns.Enabled = false;
                        this.chkCriteriasCI.Enabled = false;
                        this.chkTrimCriterias.Enabled = false;
                    }
                }
            }
            base.OnPreRender(e);
        }
        /// <summary>
        /// Returns null when the resource is missing or is not a string.
        /// </summary>
        public string GetMenuTitle() {
            return GetLocalResourceObject("MenuTitle") as string;
        }
        public object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
