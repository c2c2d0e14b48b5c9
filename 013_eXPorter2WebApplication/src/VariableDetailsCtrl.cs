/*
 * Lets a user create, edit or delete a report owner's variable. A predefined variable holds a
 * constant value typed into TextBoxValue, and a runtime variable holds a list of values or a
 * dictionary column kept by VariableDetailsAdvCtrl. On every request Page_Load calls MyDataBind,
 * which applies the edit rights stored in DataStore under Parameters.storeIdx and loads
 * startupVariable when Parameters.varName is set. OnPreRender then fills the form in edit or add
 * mode and registers the client IDs for the page script. ButtonOK and ButtonDelete write through
 * CVariableManager_User, clear the advanced state and return to the variable list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Logic.variables;
using eXPorter2DataSources;
using eXPorter2DataSets.ds1TableAdapters;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataSets;
using eXPorter2Utils;
using eXPorter2DataSets.dsDependencyTableAdapters;
using System.Web.UI.HtmlControls;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
    public partial class VariableDetailsCtrl : eControl
    {
        /// <summary>
        /// MyDataBind loads this again on every request, because page fields do not survive between
        /// requests. It stays null in add mode or when the name matches no variable, and
        /// OnPreRender treats a null here in edit mode as a reason to redirect.
        /// </summary>
        private CVariable startupVariable = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no variable to work on, so the user goes to the designer
            // for their default dictionary.
            if (Parameters == null)
            {
                HistoryManager.Redirect(
                    EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            ResourceHelper.AddLocalizedJavascript(this.Page, "~/SimpleCalendarWidget.js");
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/designer/VariableDetails.js");

            // This runs on postbacks as well, so the rights locks and startupVariable are ready
            // before the event handlers and OnPreRender.
            MyDataBind();

            if (!IsPostBack)
            {
                lblValue.Text = Resources.WebResources.Value;
                this.Page.SetFocus(TextBoxName);
            }
        }

        #region Page Parameters

        private VariableDetailsParams Parameters
        {
            get
            {
                return ((VariableDetails)this.Page).Parameters;
            }
        }

        /// <summary>
        /// Stores the edit rights for an existing variable and returns the store index.
        /// canEditReport and canEditVariable read that object back through Parameters.storeIdx, so
        /// the index has to reach this page as its storeIdx parameter.
        /// </summary>
        public static int PrepareForRedirect_Edit(string varName, bool predefined)
        {
            VarEditSecurity vs = new VarEditSecurity(reportOwnerName, Current.user.UserName, DesignerParamsManager.allowModify, varName, predefined);
            int storeIdx = DataStore<VarEditSecurity>.SetToStore(vs);
            return storeIdx;
        }

        /// <summary>
        /// Works like PrepareForRedirect_Edit but has no variable name or predefined flag, for the
        /// add-new path.
        /// </summary>
        public static int PrepareForRedirect_New()
        {
            VarEditSecurity vs = new VarEditSecurity(reportOwnerName, Current.user.UserName, DesignerParamsManager.allowModify);
            int storeIdx = DataStore<VarEditSecurity>.SetToStore(vs);
            return storeIdx;
        }

        private static string reportOwnerName
        {
            get { return DesignerParamsManager.reportOwner; }
        }

        /// <summary>
        /// Each read fetches the stored object by index again. It disables ButtonDelete in
        /// MyDataBind and is checked again in ButtonDelete_Click.
        /// </summary>
        private bool canEditReport
        {
            get
            {
                return DataStore<VarEditSecurity>.GetFromStore(Parameters.storeIdx).canEditReport;
            }
        }

        /// <summary>
        /// Locks OK, description, type and value, and decides whether the date picker gets a click
        /// handler. ButtonOK_Click checks it again on the server.
        /// </summary>
        private bool canEditVariable
        {
            get
            {
                return DataStore<VarEditSecurity>.GetFromStore(Parameters.storeIdx).canEditVariable;
            }
        }
        #endregion

        private void MyDataBind()
        {
            // The rights locks are applied before the variable is loaded, on first loads and on
            // postbacks alike.
            if (!canEditReport)
            {
                ButtonDelete.Enabled = false;
            }

            if (!canEditVariable)
            {
                ButtonOK.Enabled = false;
                TextBoxDescription.ReadOnly = true;
                ddlDataType.Enabled = false;
                TextBoxValue.ReadOnly = true;
            }

            if (Parameters.varName != null)
            {
                // varPre is compared as a string. Only "1" means predefined; any other value, null
                // included, means runtime.
                bool isPredefined = (Parameters.varPre == "1");

                startupVariable = ManagerVariables.GetVariableByNameAndOwner(Parameters.varName,
                    isPredefined ? EVariableType.Predefined : EVariableType.Runtime,
                    DesignerParamsManager.reportOwner);

                // The advanced control is seeded from the stored variable only when the user
                // arrives from the variable list. A list-based runtime variable gives its display
                // values and a dictionary-based one gives its DBLocation. A predefined variable
                // matches neither cast and only sets the column type.
                if (Parameters.userCameFromVariableList)
                {
                    CVariableRuntime_Values varRuntimeVal = startupVariable as CVariableRuntime_Values;
                    if (varRuntimeVal != null)
                    {
                        VariableDetailsAdvCtrl.Values = varRuntimeVal.ValuesToStringArray().displayArray;
                    }
                    else
                    {
                        CVariableRuntime_Dict varRuntimeDict = startupVariable as CVariableRuntime_Dict;
                        if (varRuntimeDict != null)
                        {
                            VariableDetailsAdvCtrl.Location = new DBLocation(
                                varRuntimeDict.DictName, varRuntimeDict.SchemaName, varRuntimeDict.TableDesc,
                                varRuntimeDict.ColumnForValues, varRuntimeDict.ColumnForDesc);
                        }
                    }

                    // Runs after both casts; a name that matches no variable leaves startupVariable
                    // null, and OnPreRender then sends the user back to the list.
                    if (startupVariable != null)
                        VariableDetailsAdvCtrl.VarColumnType = startupVariable.ColumnType;
                }
            }
        }

        /// <summary>
        /// Add mode runs on every request, so the value row and advanced button follow whichever
        /// radio is checked after a postback. Runtime hides the value row and shows the advanced
        /// button; predefined does the reverse. Delete and the reports link are hidden.
        /// </summary>
        private void PrepareForAddition()
        {
            ButtonDelete.Visible = false;
            LinkButtonShowReports.Visible = false;

            TrValue.Style["visibility"] = rbRuntime.Checked ? "hidden" : "visible";
            ButtonRuntimeAdvanced.Style["visibility"] = rbRuntime.Checked ? "visible" : "hidden";

            // Passing null skips the variable fields and only restores any saved temporary values.
            SetStartParams(null);
        }

        private void PrepareForEdit(CVariable variable)
        {
            // Any CVariableRuntime subtype checks the runtime radio; anything else checks
            // predefined.
            CVariableRuntime varRunt = variable as CVariableRuntime;

            rbRuntime.Checked = (varRunt != null);
            rbPredefined.Checked = !rbRuntime.Checked;

            TrValue.Style["visibility"] = rbRuntime.Checked ? "hidden" : "visible";
            // Unlike add mode, this uses Visible, so for a predefined variable the advanced button
            // is not rendered at all.
            ButtonRuntimeAdvanced.Visible = rbRuntime.Checked;

            // The date picker appears only for a predefined datetime variable, whose value is
            // typed by hand.
            ImagePickDateForValue.Style["visibility"] =
                (!rbRuntime.Checked && variable.ColumnType == EColumnType.ETdatetime) ? "visible" : "hidden";

            string formattedDeleteText = string.Empty;
            // The resource is a format string with {0} for the name; for example "Delete {0}?"
            // with name X gives "Delete X?". A missing resource leaves the confirmation empty.
            object o = GetLocalResourceObject("VariableDeleteConfirmation");
            if (o != null) formattedDeleteText = o.ToString();
            LabelConfirmDelete.Text = string.Format(formattedDeleteText, variable.Name);

            SetStartParams(variable);
        }

        protected void CustomValidatorName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            string nm = TextBoxName.Text.Trim();

            // Uniqueness is checked only for new variables; when editing, args stays valid.
            if (Parameters.varName == null)
            {
                // A predefined name clashes with the owner's predefined variables or with a system
                // variable. A runtime name clashes only with the owner's runtime variables, so
                // this check lets a name exist once as each kind.
                if (rbPredefined.Checked)
                {
                    CVariablePredefined predefVar = ManagerVariables.GetPredefinedVar(nm, DesignerParamsManager.reportOwner);
                    if (predefVar == null) predefVar = ManagerVariables.GetSystemVariableByName(nm);

                    if (predefVar != null)
                    {
                        args.IsValid = false;
                    }
                }
                else //runtime
                {
                    CVariableRuntime runtimeVar = ManagerVariables.GetRuntimeVar(nm, DesignerParamsManager.reportOwner);
                    if (runtimeVar != null)
                    {
                        args.IsValid = false;
                    }
                }
            } 
        }

        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting needs report rights and an existing variable; otherwise the click does
                // nothing.
                if (canEditReport && Parameters.varName != null)
                {
                    bool predef = Parameters.varPre == "1";

                    // A runtime variable used by any scheduled LP is refused before removal, and
                    // the LP names are listed in the alert.
                    if (!predef)
                    {
                        using (DEP_VarRuntime_LPScheduleTableAdapter aa =
                            AdapterManager.Create<DEP_VarRuntime_LPScheduleTableAdapter>())
                        {
                            dsDependency.DEP_VarRuntime_LPScheduleDataTable dt1 = aa.GetDataByVarRuntimeName(Parameters.varName);
                            if (dt1.Count > 0)
                            {
                                string bx = ", ";
                                string warnMsg = string.Empty;
                                object o = GetLocalResourceObject("CannotRemoveVariableMessage");
                                if (o != null) warnMsg = o.ToString();
                                StringBuilder sb = new StringBuilder(warnMsg);

                                // Each row appends a line break, the LP name and a separator.
                                foreach (dsDependency.DEP_VarRuntime_LPScheduleRow v1 in dt1)
                                {
                                    sb.Append("\r\n");
                                    sb.Append(v1.LPName);
                                    sb.Append(bx);
                                }
                                // The trailing separator is cut off, so rows A and B give the text
                                // followed by "\r\nA, \r\nB". Count is above zero here, so there
                                // is always a separator to remove.
                                sb.Remove(sb.Length - bx.Length, bx.Length);

                                string message = sb.ToString();
                                WebUtils.Alert(message, "CannotEditRunVarUsedInLP", ButtonDelete);
                                return;
                            }
                        }
                    }

                    DeleteVariableResult delResult =
                        CVariableManager_User.RemoveVariable(
                            DesignerParamsManager.reportOwner, Parameters.varName,
                            predef ? EVariableType.Predefined : EVariableType.Runtime);

                    // A non-null result explains why removal failed and is shown while the user
                    // stays on the page. A null result means the variable was removed.
                    if (delResult != null)
                    {
                        string message = delResult.PrintForJS();
                        WebUtils.Alert(message, "cannotDeleteVariable", ButtonDelete);
                        return;
                    }

                    // VariableDetailsAdvCtrl is cleared before leaving, as on every exit through
                    // OK, Delete or Cancel.
                    Clear();
                    GoBack();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        protected void ButtonRuntimeAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the selected data type on the advanced control first. A non-numeric
                // SelectedValue makes int.Parse throw, which ends in the alert below.
                VariableDetailsAdvCtrl.VarColumnType = (EColumnType)int.Parse(ddlDataType.SelectedValue);
                // The unsaved name, description, value and type travel with the redirect, together
                // with the original varName, varPre and storeIdx.
                HistoryManager.Redirect(
                    VariableDetailsAdv.GetRedirectAddress(
                    Parameters,
                    Parameters.varName, Parameters.varPre,
                    TextBoxName.Text.Trim(), TextBoxDescription.Text.Trim(),
                    TextBoxValue.Text.Trim(), (EColumnType)int.Parse(ddlDataType.SelectedValue),
                    Parameters.storeIdx));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving needs every validator to pass and the right to edit the variable.
                if (Page.IsValid && canEditVariable)
                {
                    string name = TextBoxName.Text.Trim();
                    string desc = TextBoxDescription.Text.Trim();
                    EColumnType columnType = (EColumnType)int.Parse(ddlDataType.SelectedValue);

                    // An empty description falls back to the name; for example, name "Region" with
                    // a blank description saves "Region" as both.
                    if (desc.Length == 0)
                    {
                        desc = name;
                    }

                    if (rbPredefined.Checked) //predefined variable: use constant value
                    {
                        string value = TextBoxValue.Text.Trim();

                        // Edit mode updates by the original varName, because the name box is
                        // read-only then. Add mode creates the variable with the typed name.
                        if (Parameters.varName != null)
                        {
                            CVariableManager_User.UpdatePredefinedVariable(
                                Parameters.varName, DesignerParamsManager.reportOwner, desc, columnType, value);
                        }
                        else
                        {
                            CVariableManager_User.AddPredefinedVariable(
                                name, DesignerParamsManager.reportOwner, desc, columnType, value);
                        }
                    }
                    else //runtime variable: with list or table column
                    {
                        // An existing runtime variable is refused while any scheduled LP uses it,
                        // and the alert lists them as in ButtonDelete_Click. Otherwise its
                        // LPVariable rows are removed by name before it is rewritten.
                        if (Parameters.varName != null)
                        {
                            using (DEP_VarRuntime_LPScheduleTableAdapter aa = 
                                AdapterManager.Create<DEP_VarRuntime_LPScheduleTableAdapter>())
                            {
                                dsDependency.DEP_VarRuntime_LPScheduleDataTable dt1 = aa.GetDataByVarRuntimeName (Parameters.varName);
                                if (dt1.Count > 0)
                                {
                                    string checkMsg = "This Runtime Variable cannot be modified, as it is used in the Scheduled LPs listed below: ";
                                    string bx = ", ";

                                    StringBuilder sb = new StringBuilder(checkMsg);

                                    foreach (dsDependency.DEP_VarRuntime_LPScheduleRow v1 in dt1)
                                    {
                                        sb.Append("\r\n");
                                        sb.Append(v1.LPName);
                                        sb.Append(bx);
                                    }
                                    sb.Remove(sb.Length - bx.Length, bx.Length);

                                    string message = sb.ToString();
                                    WebUtils.Alert(message, "CannotEditRunVarUsedInLP", ButtonOK);
                                    return;
                                }
                            }

                            using (LPVariableTableAdapter aa2 = AdapterManager.Create<LPVariableTableAdapter>())
                            {
                                aa2.DeleteByVarRuntimeName(Parameters.varName);
                            }
                        }

                        VariableDetailsAdvCtrl.VarColumnType = (EColumnType) int.Parse(ddlDataType.SelectedValue);
                        {
                            DBLocation loc = VariableDetailsAdvCtrl.Location;
                            // A non-empty DBLocation makes a dictionary-sourced variable and takes
                            // precedence over any value list.
                            if (loc != null && !loc.IsEmpty()) //dictionary source
                            {
                                if (Parameters.varName != null)
                                {
                                    CVariableManager_User.UpdateRuntimeVariable(
                                        Parameters.varName, DesignerParamsManager.reportOwner, desc, columnType, loc);
                                }
                                else
                                {
                                    CVariableManager_User.AddRuntimeVariable(
                                        name, DesignerParamsManager.reportOwner, desc, columnType, loc);
                                }
                            }
                            else
                            {
                                string[] values = VariableDetailsAdvCtrl.Values;
                            
                                // A null list becomes an empty array, so the manager always
                                // receives an array.
                                if (values == null)
                                    values = new string[0];

                                if (Parameters.varName != null)
                                {
                                    CVariableManager_User.UpdateRuntimeVariable(
                                        Parameters.varName, DesignerParamsManager.reportOwner, desc, columnType, values);
                                }
                                else
                                {
                                    CVariableManager_User.AddRuntimeVariable(
                                        name, DesignerParamsManager.reportOwner, desc, columnType, values);
                                }
                            }
                        }
                    }

                    // This is reached only after a successful save; the early returns above keep
                    // the user here with an alert.
                    Clear();
                    GoBack();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel saves nothing but still clears the advanced control's state before
                // returning to the list.
                Clear();
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        private void Clear()
        {
            VariableDetailsAdvCtrl.Clear();
        }

        private void GoBack()
        {
            // The cancel is recorded before the redirect. Response.Redirect with one argument ends
            // the response, so nothing after GoBack runs.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(VariableList.GetRedirectAddress(Parameters));
        }

        /// <summary>
        /// Runs after the event handlers, so it sees the final radio state and the startupVariable
        /// for this request.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (Parameters.varName != null) //currently modifying
            {
                // Editing locks the name and the variable kind, leaving description, type and
                // value changeable.
                TextBoxName.ReadOnly = true;
                rbPredefined.Enabled = false;
                rbRuntime.Enabled = false;

                if (!IsPostBack) this.Page.SetFocus(TextBoxDescription);

                // PrepareForEdit runs only on first load, so a postback does not overwrite what
                // the user typed. An unknown name sends the user back to the list.
                if (startupVariable != null)
                {
                    if (!IsPostBack)
                        PrepareForEdit(startupVariable);
                }
                else
                {
                    //not found: name might be wrong -- redirect to list
                    HistoryManager.Redirect(VariableList.GetRedirectAddress(Parameters), true);
                }
            }
            else //add new
            {
                PrepareForAddition();
            }

            //my runtime helpers
            StringBuilder sb = new StringBuilder();

            // The generated client IDs are handed to the client-side exp_variableManager object so
            // the script can find these controls.
            sb.Append("exp_variableManager.ButtonRuntimeAdvanced_Id = '" + ButtonRuntimeAdvanced.ClientID + "';\r\n");
            sb.Append("exp_variableManager.TrValue_Id = '" + TrValue.ClientID + "';\r\n");
            sb.Append("exp_variableManager.ddlDataType_Id = '" + ddlDataType.ClientID + "';\r\n");
            sb.Append("exp_variableManager.rbPredefined_Id = '" + rbPredefined.ClientID + "';\r\n");

            sb.Append("exp_variableManager.ImagePickDateForValue_Id = '" + ImagePickDateForValue.ClientID + "';\r\n");

            // In edit mode, the original and current data types go to the script. OK then runs
            // client validation for CustomValidator2's group and the data-type warning, and a
            // false result from either cancels the postback.
            if (Parameters.varName != null) //i am modifying a variable
            {
                //original datatype and original datatype value
                sb.Append("exp_variableManager.orgDataTypeValue = '" + ((int)startupVariable.ColumnType).ToString() + "';\r\n");
                sb.Append("exp_variableManager.advDataTypeValue = '" + ddlDataType.SelectedValue + "';\r\n");

                //warn if datatype changed
                ButtonOK.OnClientClick = "return Page_ClientValidate('" + CustomValidator2.ValidationGroup + "') && exp_variableManager.WarnIfDataTypeChanged();";
            }

            // The value box ID is registered only when adding or when the predefined radio is
            // checked.
            if (Parameters.varName == null || rbPredefined.Checked) //i am editing or creating a predefined variable
            {
                sb.Append("exp_variableManager.TextBoxValue_Id = '" + TextBoxValue.ClientID + "';\r\n");
            }

            // The calendar bound to TextBoxValue is attached only for users who may edit the
            // variable.
            if (canEditVariable)
            {
                ImagePickDateForValue.Attributes["onclick"] =
                    string.Format("scwShow(scwID('{0}'),event);", TextBoxValue.ClientID);
            }

            // Registering through ScriptManager also sends the script with partial postbacks of
            // the panel that contains this control.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sb.ToString(), true);

            base.OnPreRender(e);
        }

        private void SetStartParams(CVariable variable)
        {
            // The type list value is the numeric enum value as text, the same form that ButtonOK
            // parses back with int.Parse. Only predefined variables have a value to show.
            if (variable != null)
            {
                TextBoxName.Text = variable.Name;
                TextBoxDescription.Text = variable.Description;
                ddlDataType.SelectedValue = ((byte)variable.ColumnType).ToString();

                CVariablePredefined pre = variable as CVariablePredefined;
                if (pre != null) TextBoxValue.Text = pre.ValueToString();
            }

            if (!IsPostBack)
            {
                // On first load, a tmpVarColType other than -1 means temporary values were saved,
                // and they override the variable's own.
                if (Parameters.tmpVarColType != -1)
                {
                    TextBoxName.Text = Parameters.tmpVarName;
                    TextBoxDescription.Text = Parameters.tmpVarDesc;
                    ddlDataType.SelectedValue = Parameters.tmpVarColType.ToString();
                    TextBoxValue.Text = Parameters.tmpVarValue;
                }
            }
        }

        protected void LinkButtonShowReports_Click(object sender, EventArgs e)
        {
            try
            {
                bool isPredefined = Parameters.varPre == "1";

                // Reloads the variable by name and kind, then redirects by its concrete type using
                // that type's ID. If it is neither predefined nor runtime, or not found, nothing
                // happens.
                CVariable v = ManagerVariables.GetVariableByNameAndOwner(Parameters.varName,
                    isPredefined ? EVariableType.Predefined : EVariableType.Runtime,
                    DesignerParamsManager.reportOwner);

                CVariablePredefined varPre = v as CVariablePredefined;
                if (varPre != null)
                {
                    HistoryManager.Redirect(
                        ReportsUsingVariable.GetRedirectAddressForPredefinedVariable(Parameters, varPre.IDVarPredefined));
                }
                else
                {
                    CVariableRuntime varRunt = v as CVariableRuntime;

                    if (varRunt != null)
                    {
                        HistoryManager.Redirect(
                            ReportsUsingVariable.GetRedirectAddressForRuntimeVariable(Parameters, varRunt.IDVarRuntime));
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        #region Menu Content Related

        /// <summary>
        /// A missing MenuTitle resource gives an empty title. GetPageTitle returns the raw resource
        /// object, which can be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            
            object o = GetLocalResourceObject("MenuTitle");

            if (o != null)
                title = o.ToString();

            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
