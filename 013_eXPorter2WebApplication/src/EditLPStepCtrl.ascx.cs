/*
 * Edits one step of the LP line set held by LPManager. On first load it looks up the line at the
 * page's step index and shows at most one step-specific child control, chosen by the line's
 * runtime type. It also fills the LP name, step type, step name and three branching drop-downs.
 * The lpStepControl property repeats that type dispatch on every postback, so the button handlers
 * reach the same child through ILPStepControl. OK lets the child validate, writes the name,
 * branching targets and the child's update into the in-memory line, marks the set altered and
 * returns to the designer; Preview exports Convert and Pdf steps and opens the result in the
 * browser.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Logic.lpExport;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using Common=eXPorter2Common.Common;
using Utils=eXPorter2Utils.Utils;

namespace eXPorter2WebApplication
{
    public partial class EditLPStepCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no step to edit, so the user is sent back to the
            // designer before anything reads Parameters.stepIndex.
            if (Parameters == null)
            {
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }
            // Binding and tab selection happen only on the first request, so a postback keeps what
            // the user has typed or picked in the meantime.
            if (!IsPostBack)
            {
                TabBranching.HeaderText = GetLocalResourceObject("Branching") as string;
                // A tab index carried in the parameters reopens the tab that was active before;
                // the tab container counts from 0, so 1 selects the second tab.
                if (Parameters.tabIndex != null)
                {
                    TabContainer1.ActiveTabIndex = (int)Parameters.tabIndex;
                }
                MyDataBind();
                // OK gets the initial focus, so pressing Enter right away submits the form.
                Page.SetFocus(ButtonOK);
            }
        }
        /// <summary>
        /// The host page must be an EditLPStep, because the cast throws InvalidCastException on any
        /// other page. The value is read again on each access rather than cached.
        /// </summary>
        private EditLPStepParams Parameters
        { 
            get { return ((EditLPStep)Page).Parameters; } 
        }
        
        /// <summary>
        /// Binds the form for the step at Parameters.stepIndex. The first type test that matches
        /// wins, so only one child control is made visible, and each visible child binds itself.
        /// Any exception is shown as an alert keyed errorEdit instead of reaching the page.
        /// </summary>
        private void MyDataBind()
        {
            try
            {
                LPLine lpLine = LPManager.LPLines.GetLine(Parameters.stepIndex);
                if (lpLine is LPLineProcessExcel)
                {
                    LPStepProc_Excel1.Visible = true;
                    LPStepProc_Excel1.MyDataBind();
                }
                else if (lpLine is LPLineMacro)
                {
                    AddLPStep_Macros1.Visible = true;
                    AddLPStep_Macros1.MyDataBind();
                }
                else if (lpLine is LPLineProcessCopy)
                {
                    LPStepProc_Copy1.Visible = true;
                    LPStepProc_Copy1.MyDataBind();
                }
                else if (lpLine is LPLineProcessEmail)
                {
                    LPStepProc_Email1.Visible = true;
                    LPStepProc_Email1.MyDataBind();
                }
                else if (lpLine is LPLineProcessSMS)
                {
                    LPStepProc_SMS1.Visible = true;
                    LPStepProc_SMS1.MyDataBind();
                }
                else if (lpLine is LPLineProcessConvert)
                {
                    // For Convert and Pdf steps the child's bind result gates both Preview and OK,
                    // so a step that failed to bind can be neither previewed nor saved.
                    LPStepProc_Convert1.Visible = true;
                    bool success = LPStepProc_Convert1.MyDataBind();
                    
                    ButtonPreview.Visible = true;
                    ButtonPreview.Enabled = success;
                    ButtonOK.Enabled = success;
                }
                else if (lpLine is LPLineProcessPdf)
                {
                    LPStepProc_Pdf1.Visible = true;
                    bool success=LPStepProc_Pdf1.MyDataBind();
                    
                    ButtonPreview.Visible = true;
                    ButtonPreview.Enabled = success;
                    ButtonOK.Enabled = success;
                }
                else if (lpLine is LPLineProcessCsv)
                {
                    // Csv steps gate OK the same way but never offer a preview, and
                    // ButtonPreview_Click has no branch for them.
                    LPStepProc_Csv1.Visible = true;
                    bool success = LPStepProc_Csv1.MyDataBind();
                    
                    ButtonPreview.Visible = false;
                    ButtonOK.Enabled = success;
                }
                else if (lpLine is LPLineProcessPrintExcel)
                {
                    LPStepProc_PrintExcel1.Visible = true;
                    LPStepProc_PrintExcel1.MyDataBind();
                }
                else if (lpLine is LPLineProcessUploadFtpFile)
                {
                    LPStepProc_FtpFile1.Visible = true;
                    LPStepProc_FtpFile1.MyDataBind();
                }
                else if (lpLine is LPLineProcessDownloadFtpFile)
                {
                    LPStepProc_DownloadFtpFile1.Visible = true;
                    LPStepProc_DownloadFtpFile1.MyDataBind();
                }
                else if (lpLine is LPLineProcessCustom)
                {
                    LPLineProcessCustom customStep = lpLine as LPLineProcessCustom;
                    // A custom step with a null state, a null list or zero parameters has nothing
                    // to edit, so the first tab is hidden and its child control stays invisible.
                    if( customStep.paramState == null ||
                        customStep.paramState.paramList==null ||
                        customStep.paramState.paramList.Count==0 )
                    {
                        TabContainer1.Tabs[0].Visible = false;
                    }
                    else
                    {
                        LPStepProc_Custom1.Visible = true;
                        LPStepProc_Custom1.MyDataBind();
                    }

                }
                else if (lpLine is LPLineEP)
                {
                    // These lines have no step-specific control, so the first tab is hidden;
                    // lpStepControl returns null for them and the button handlers skip the child's
                    // steps.
                    TabContainer1.Tabs[0].Visible = false;
                }
                else if (lpLine is LPLineProcControl)
                {
                    // The end marker of a control block has no editable settings, so its tab is
                    // hidden. Any other control line gets the step index before it binds.
                    if (lpLine is LPLineProcControlEnd)
                    {
                        TabContainer1.Tabs[0].Visible = false;
                    }
                    else
                    {
                        AddLPStep_ProcControl1.Visible = true;
                        AddLPStep_ProcControl1.StepIndex = Parameters.stepIndex;
                        AddLPStep_ProcControl1.MyDataBind();
                    }
                    // Branching targets of control lines cannot be changed here, whether or not
                    // the line is an end marker.
                    ddlSuccess.Enabled = false;
                    ddlFailure.Enabled = false;
                    ddlNodata.Enabled = false;
                }

                // The LP name rows appear only when the designer holds a non-empty name; null and
                // empty both hide them.
                if (DesignerParamsManager.lpName != null && DesignerParamsManager.lpName.Length > 0)
                {
                    TextBoxLPName.Text = DesignerParamsManager.lpName;
                }
                else
                {
                    Tr_LPName1.Visible = false;
                    Tr_LPName2.Visible = false;
                }

                TextBoxStepType.Text = lpLine.LPLineType;
                TextBoxStepName.Text = lpLine.LPLineName;
                // One table feeds all three drop-downs: its name column is shown and its index
                // column becomes each item's value. For that reason each selection below is the
                // target line's LPLineIndex as text. A null target leaves the drop-down at the
                // selection DataBind gives it.
                DataTable boundData = LPBranchingUtil.GenerateBranchingDataTable(lpLine);
                ddlSuccess.DataSource = boundData;
                ddlSuccess.DataTextField = "name";
                ddlSuccess.DataValueField = "index";
                ddlSuccess.DataBind();
                if (lpLine.onSuccessGoTo != null)
                {
                    ddlSuccess.SelectedValue = lpLine.onSuccessGoTo.LPLineIndex.ToString();
                }

                ddlFailure.DataSource = boundData;
                ddlFailure.DataTextField = "name";
                ddlFailure.DataValueField = "index";
                ddlFailure.DataBind();
                if (lpLine.onFailureGoTo != null)
                {
                    ddlFailure.SelectedValue = lpLine.onFailureGoTo.LPLineIndex.ToString();
                }

                ddlNodata.DataSource = boundData;
                ddlNodata.DataTextField = "name";
                ddlNodata.DataValueField = "index";
                ddlNodata.DataBind();
                if (lpLine.onNoDataGoTo != null)
                {
                    ddlNodata.SelectedValue = lpLine.onNoDataGoTo.LPLineIndex.ToString();
                }

            }
            catch (Exception ex)
            {
                // The key errorEdit keeps this alert apart from the one the button handlers
                // register under the key error.
                WebUtils.Alert(MyError.Print(ex), "errorEdit", this);
            }
        }

        /// <summary>
        /// Repeats MyDataBind's type dispatch on every access and looks the line up again, so no
        /// child reference has to survive between requests. Lines without a matching branch, such
        /// as LPLineEP, yield null. Every LPLineProcControl, end markers included, maps to the
        /// process-control child.
        /// </summary>
        private ILPStepControl lpStepControl
        {
            get
            {
                LPLine lpLine = LPManager.LPLines.GetLine(Parameters.stepIndex);
                if (lpLine is LPLineProcessExcel)
                {
                    return LPStepProc_Excel1;
                }
                else if (lpLine is LPLineProcessCopy)
                {
                    return LPStepProc_Copy1;
                }
                else if (lpLine is LPLineProcessEmail)
                {
                    return LPStepProc_Email1;
                }
                else if (lpLine is LPLineProcessCustom)
                {
                    return LPStepProc_Custom1;
                }
                else if (lpLine is LPLineProcessSMS)
                {
                    return LPStepProc_SMS1;
                }
                else if (lpLine is LPLineProcessConvert)
                {
                    return LPStepProc_Convert1;
                }
                else if (lpLine is LPLineProcessPdf)
                {
                    return LPStepProc_Pdf1;
                }
                else if (lpLine is LPLineProcessCsv)
                {
                    return LPStepProc_Csv1;
                }
                else if (lpLine is LPLineProcessPrintExcel)
                {
                    return LPStepProc_PrintExcel1;
                }
                else if (lpLine is LPLineProcessUploadFtpFile)
                {
                    return LPStepProc_FtpFile1;
                }
                else if (lpLine is LPLineProcessDownloadFtpFile)
                {
                    return LPStepProc_DownloadFtpFile1;
                }
                else if (lpLine is LPLineProcControl)
                {
                    return AddLPStep_ProcControl1;
                }
                else if (lpLine is LPLineMacro)
                {
                    return AddLPStep_Macros1;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Only Convert and Pdf lines can be previewed; any other child type throws here and ends
        /// in the error alert. The export runs under the current user's name and returns the full
        /// destination path, while the out values give the file name and the result.
        /// </summary>
        protected void ButtonPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    string exportedFileName;
                    CLPStepExportResult exportRes;
                    string fullDestination = null;

                    if (lpStepControl is LPStepProc_Convert)
                    {
                        fullDestination = LPExportManager.ExportLineProcessConvert
                            ((lpStepControl as LPStepProc_Convert).GetLine() as LPLineProcessConvert,
                            out exportedFileName, out exportRes,
                            Current.user.UserName
                            );
                    }
                    else if (lpStepControl is LPStepProc_Pdf)
                    {
                        fullDestination = LPExportManager.ExportLineProcessPdf
                            ((lpStepControl as LPStepProc_Pdf).GetLine() as LPLineProcessPdf,
                            out exportedFileName, out exportRes,
                            Current.user.UserName
                            );
                    }
                    else
                    {
                        throw new Exception("Preview button pressed for an unknown LP Line type.");
                    }

                    string js;

                    // On success, a file whose lower-cased extension is in
                    // Constants.htmlExtensions is opened through a direct-access URL built from
                    // its relative path. Any other file is served by download.aspx, which is why
                    // its absolute path is stored in DownloadFile.LastTmpAbsDownloadPath before
                    // the URL is built. A failed export instead shows its message in an alert,
                    // escaped for JavaScript.
                    if (exportRes is CLPStepExportResult_Success)
                    {
                        string previewUrl;
                        if (Array.IndexOf(Constants.htmlExtensions, System.IO.Path.GetExtension(exportedFileName).ToLower()) >= 0)
                        {
                            string fileRelativePath = FolderManager.GetRelativePath(fullDestination);
                            previewUrl = FolderManager.GetDirectAccessUrl(fileRelativePath,
                                Utils.random.Next()
                                );
                        }
                        else
                        {
                            DownloadFile.LastTmpAbsDownloadPath = fullDestination;
                            previewUrl = string.Format(
                                "download.aspx?preview=1&orgFileName={0}&sid={1}",
                                Utils.UrlEncode(exportedFileName), Utils.random.Next() // random added in case the browser
                                // is not happy if we have time-consecutive calls
                                );
                        }
                        // I cannot use the normal Alert javascript
                        // since I am in an Ajax-enabled place... no notification
                        // would be shown unless I use the scriptmanager...
                        js = string.Format("window.open('{0}','_blank','scrollbars=yes,menubar=yes,fullscreen=no,width=500,height=330,top=200,left=150,resizable=yes,status=no');",
                            previewUrl);
                    }
                    else
                    {
                        js = string.Format("alert('{0}');\r\n",Common.EscapeValueForJavascript(exportRes.Print(false)));
                    }
                    ScriptManager.RegisterStartupScript(
                        (Control)sender,
                        typeof(string), "EXP_Preview", js, true
                        );
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        /// <summary>
        /// Saves the edited step into the in-memory line set. The child control validates first. If
        /// it refuses, a script switches the browser back to tab 0 and the handler returns before
        /// anything on the line is changed.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    if (lpStepControl != null)
                    {
                        if (!lpStepControl.OnButtonOKClick())
                        {
                            string notOK_js = "exp_editLPStepManager.SetTabIndex(0);\r\n";
                            ScriptManager.RegisterStartupScript(
                                (Control)sender,
                                typeof(string), "EXP_notOK", notOK_js, true);
                            return;
                        }
                    }

                    LPLineSet LPLines = LPManager.LPLines;
                    LPLine lpLine = LPLines.GetLine(Parameters.stepIndex);

                    lpLine.LPLineName = TextBoxStepName.Text.Trim();

                    // A drop-down with no selection (SelectedIndex -1) gives a null target.
                    // Otherwise its value is parsed back into the line index bound in MyDataBind;
                    // for example "5" becomes 5, which SetOnSuccess receives.
                    int? successStepIndex = ddlSuccess.SelectedIndex<0?(int?)null:int.Parse(ddlSuccess.SelectedValue);
                    int? failureStepIndex = ddlFailure.SelectedIndex < 0 ? (int?)null : int.Parse(ddlFailure.SelectedValue);
                    int? noDataStepIndex = ddlNodata.SelectedIndex < 0 ? (int?)null : int.Parse(ddlNodata.SelectedValue);

                    lpLine.SetOnSuccess(successStepIndex);
                    lpLine.SetOnFailure(failureStepIndex);
                    lpLine.SetOnNoData(noDataStepIndex);

                    // The child then writes its own settings into the line and clears the
                    // parameter state it kept in the session.
                    if (lpStepControl != null)
                    {
                        lpStepControl.ApplyUpdate();
                        lpStepControl.ClearSessionParamState();
                    }

                    /// we do not save to the DataModel/DB here

                    LPLines.IsAltered = true;

                    // Returns to the designer with the same parameters, cast to LPDesignerParams
                    // for the redirect address.
                    HistoryManager.Redirect(LPDesigner.GetRedirectAddress((LPDesignerParams)Parameters));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        /// <summary>
        /// Edits reach the line only in ButtonOK_Click, so cancelling leaves the line untouched. It
        /// just clears the child's session state, lets HistoryManager record the cancel and
        /// redirects to the designer.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (lpStepControl != null)
                    lpStepControl.ClearSessionParamState();

                HistoryManager.OnCancelButtonClick();
                Response.Redirect(LPDesigner.GetRedirectAddress((LPDesignerParams)Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // On every render, hands the client IDs of the tab container and both step-name
            // validators, plus the OK button's validation group, to the exp_editLPStepManager
            // script object. The notOK script in ButtonOK_Click calls SetTabIndex on that same
            // object.
            StringBuilder sbStartup = new StringBuilder();

            sbStartup.Append("exp_editLPStepManager.TabContainer1_Id = '" + TabContainer1.ClientID + "';\r\n");
            sbStartup.Append("exp_editLPStepManager.ValidationGroup = '" + ButtonOK.ValidationGroup + "';\r\n");
            sbStartup.Append("exp_editLPStepManager.RequiredFieldValidatorStepName_Id = '" + RequiredFieldValidatorStepName.ClientID + "';\r\n");
            sbStartup.Append("exp_editLPStepManager.RegularExpressionValidatorStepName_Id = '" + RegularExpressionValidatorStepName.ClientID + "';\r\n");

            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValuesEditLPStep", sbStartup.ToString(), true);

            base.OnPreRender(e);
        }

        #region implementation of IWebMenuControl

        /// <summary>
        /// These menu properties pass the page parameters through unchanged, so each is null when
        /// its parameter was not given.
        /// </summary>
        public int? Index
        {
            get
            {
                return Parameters.index;
            }
        }

        public int? StepIndex
        {
            get
            {
                return Parameters.stepIndex;
            }
        }

        public int? Sequence
        {
            get
            {
                return Parameters.sequence;
            }
        }

        public int? Tag
        {
            get
            {
                return Parameters.tag;
            }
        }

        public string Path
        {
            get
            {
                return Parameters.path;
            }
        }

        /// <summary>
        /// IDProcess has no null form: a missing idProcess throws with the localized
        /// NoIDProcessMessage, or with an empty message when that resource is absent.
        /// </summary>
        public int IDProcess
        {
            get
            {
                if (Parameters.idProcess != null)
                {
                    return (int)Parameters.idProcess;
                }
                else
                {
                    string strRes = string.Empty;
                    object res = GetLocalResourceObject("NoIDProcessMessage");
                    if (res != null)
                    {
                        strRes = res.ToString();
                    }
                    throw new Exception(strRes);
                }
            }
        }

        #endregion

        #region implementation of IControlMenu
        /// <summary>
        /// A missing MenuTitle resource yields an empty string, whereas GetPageTitle returns the
        /// raw resource object, which may be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string strRes = string.Empty;
            object res = GetLocalResourceObject("MenuTitle");
            if (res != null)
            {
                strRes = res.ToString();
            }
            return strRes;
        }
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion

        /// <summary>
        /// Returns the e-mail child control whether or not it is visible for the current step.
        /// </summary>
        public LPStepProc_Email GetCtrl()
        {
            return LPStepProc_Email1;
        }
    }
}
