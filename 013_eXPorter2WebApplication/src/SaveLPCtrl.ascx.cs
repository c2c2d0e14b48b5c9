/*
 * Edits the name, description, type and modify permission of the line program held by LPManager,
 * then saves it. If the open program keeps its name, or the page is in properties mode, it updates
 * that program. Otherwise it saves a new program, then reopens the result in the designer. Form
 * values survive a visit to the LP types page through a session dictionary keyed by a random int,
 * which travels in the redirect and comes back as Parameters.index. The static rename and delete
 * hooks rewrite the type names stored there. Clear drops the whole dictionary when the user saves
 * or cancels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Logic.lp;
using eXPorter2Logic;
using eXPorter2DataSources;
using eXPorter2DataSets;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
    public partial class SaveLPCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters the user is sent to a plain designer address rather than building
            // the form.
            if (Parameters == null)
            {
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }

            if (!IsPostBack)
            {
                // Labels and texts are filled from local resources only on the first load; view
                // state keeps them on postbacks.
                ddlLPType.EmptyItemText = GetLocalResourceObject("SelectLpType") as string;
                chkAllowModifyLP.Text = GetLocalResourceObject("AllowUsers") as string;
                ButtonLPTypes.Text = GetLocalResourceObject("MainteinLpTypes") as string;
                ButtonCancel.Text = GetLocalResourceObject("Cancel") as string;
                ButtonOK.Text = GetLocalResourceObject("OK") as string;
                lblLPName.Text = GetLocalResourceObject("LpName") as string;
                lblLPDescription.Text = GetLocalResourceObject("Description") as string;
                lblLPType.Text = GetLocalResourceObject("LpType") as string;

                MyDataBind();

                Page.SetFocus(TextBoxName);
            }
        }



        private SaveLPParams Parameters
        {
            get
            {
                return ((SaveLP)Page).Parameters;
            }
        }

        /// <summary>
        /// Values come from the session copy when returning from the types page, otherwise from the
        /// stored program. Text and value of the type list are both the type name, so SelectedValue
        /// can be set directly from lpTypeName.
        /// </summary>
        private void MyDataBind()
        {
            LPOptions currentLPOptions = LocalLPOptions;


            TextBoxName.Text = currentLPOptions.lpName;
            TextBoxDescription.Text = currentLPOptions.description;
            chkAllowModifyLP.Checked = currentLPOptions.allowModify;

            //cargar lptypes
            ds1.LPTypeDataTable lpTypeDataTable = CManagerLPTypes.GetLPTypes();
            ddlLPType.DataSource = lpTypeDataTable;
            ddlLPType.DataTextField = lpTypeDataTable.LPTypeNameColumn.ColumnName;
            ddlLPType.DataValueField = lpTypeDataTable.LPTypeNameColumn.ColumnName;
            ddlLPType.DataBind();
            if (currentLPOptions.lpTypeName != null)
                ddlLPType.SelectedValue = currentLPOptions.lpTypeName;

            //miramos si puede modificar los datos
            if (DesignerParamsManager.lpOwner != null &&
                 DesignerParamsManager.lpOwner != Current.user.UserName &&
                Parameters.lpProperties)
            {
                // The lock applies only when an owner is recorded, it is not the current user, and
                // the page is in properties mode. The permission checkbox is then always disabled.
                // If the program also disallows modification, every input and OK are disabled too.
                chkAllowModifyLP.Enabled = false; //si no es un usuario privilegiado no pùede asignar permisos ??

                if (!DesignerParamsManager.allowModify)
                {
                    TextBoxName.Enabled = false;
                    TextBoxDescription.Enabled = false;
                    ddlLPType.Enabled = false;
                    ButtonOK.Enabled = false;
                }
            }

        }


        /// <summary>
        /// Stores the current form under a fresh random index before leaving, so the types page can
        /// return with that index and LocalLPOptions restores the inputs.
        /// </summary>
        protected void ButtonLPTypes_Click(object sender, EventArgs e)
        {
            try
            {
                LPOptions lpOptions = GetLPOptions();

                int index = Utils.random.Next();
                SetLPOptionsToSession(index, lpOptions);

                HistoryManager.Redirect(LPTypes.GetRedirectAddress(Parameters, index));

            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #region LPOptions


        /// <summary>
        /// Returns null when the session holds no dictionary or no entry for the index.
        /// </summary>
        private static LPOptions GetLPOptionsFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, LPOptions> lpOptionsFromSession = session[WebLogic.oldWSKeys.LP_Save] as Dictionary<int, LPOptions>;

            if (lpOptionsFromSession != null && lpOptionsFromSession.ContainsKey(index))
            {
                return lpOptionsFromSession[index];
            }

            return null;
        }
        /// <summary>
        /// Creates the dictionary on first use. An index already present is overwritten, so a
        /// repeated random number replaces the older entry.
        /// </summary>
        private static void SetLPOptionsToSession(int index, LPOptions lpOptions)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, LPOptions> lpOptionsFromSession = session[WebLogic.oldWSKeys.LP_Save] as Dictionary<int, LPOptions>;

            if (lpOptionsFromSession == null)
            {
                lpOptionsFromSession = new Dictionary<int, LPOptions>();
                session[WebLogic.oldWSKeys.LP_Save] = lpOptionsFromSession;
            }

            lpOptionsFromSession[index] = lpOptions;
        }

        private void ClearSessionLPOptions()
        {
            Session[WebLogic.oldWSKeys.LP_Save] = null;
        }

        /// <summary>
        /// Falls back to LoadLPOptions when the parameters carry no index or the session entry is
        /// gone, for example after Clear.
        /// </summary>
        private LPOptions LocalLPOptions
        {
            get
            {
                if (Parameters.index != null)
                {
                    LPOptions lpOptions = GetLPOptionsFromSession(Parameters.index.Value);
                    if (lpOptions != null)
                    {
                        return lpOptions;
                    }
                }

                return LoadLPOptions();
            }
        }

        /// <summary>
        /// With no open program this returns empty options. The name is copied only in properties
        /// mode, so otherwise the box starts blank for a new name. Description and type are copied
        /// only when not null in the row; allowModify always is.
        /// </summary>
        private LPOptions LoadLPOptions()
        {
            LPOptions lpOptions = new LPOptions();

            if (DesignerParamsManager.lpName != null && DesignerParamsManager.lpName.Length > 0)
            {
                if (Parameters.lpProperties)
                {
                    lpOptions.lpName = DesignerParamsManager.lpName;
                }

                ds1.LPRow lpRow = CManagerLP.GetLP(DesignerParamsManager.lpName);
                if (!lpRow.IsDescriptionNull()) lpOptions.description = lpRow.Description;
                lpOptions.allowModify = lpRow.AllowModify;
                if (!lpRow.IsLPTypeNameNull()) lpOptions.lpTypeName = lpRow.LPTypeName;
            }

            return lpOptions;
        }

        /// <summary>
        /// Checks the trimmed name. In properties mode, keeping the open program's name (case
        /// ignored, so "Sales" to "sales" passes) is valid. Otherwise the name is valid only if no
        /// program in the full list has it. The value is escaped for single quotes before it goes
        /// into the row filter.
        /// </summary>
        protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
        {
            string value = ((string)args.Value).Trim();

            //si es un alta de un lpname existente; true
            if (Parameters.lpProperties && DesignerParamsManager.lpName.ToLower() == value.ToLower())
            {
                args.IsValid = true;
                return;
            }
            dsViewLP.ViewLPListDataTable lpList = CManagerLP.GetWholeLPList();
            int count = lpList.Select(string.Format("{0}='{1}'", lpList.LPNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(value))).Length;
            args.IsValid = (count == 0);

        }

        /// <summary>
        /// Fails when there are no lines to save. Otherwise IsValid is left at its default.
        /// </summary>
        protected void CustomValidator2_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (LPManager.LPLines == null || LPManager.LPLines.Count == 0)
            {
                args.IsValid = false;
            }

        }

        /// <summary>
        /// An unselected type list yields a null type. Only the name is trimmed; the description is
        /// kept as typed.
        /// </summary>
        private LPOptions GetLPOptions()
        {
            string name = TextBoxName.Text.Trim();
            string description = TextBoxDescription.Text;
            string lpTypeName = (ddlLPType.SelectedIndex >= 0 ? ddlLPType.SelectedValue : null);
            bool allowModify = chkAllowModifyLP.Checked;

            return new LPOptions(name, description, lpTypeName, allowModify);
        }

        #endregion

        #region onLPTypeDelete_LPTypeRename

        /// <summary>
        /// Deletion is a rename to null, which clears the type on every stored form that used it.
        /// </summary>
        public static void OnLPTypeDelete(string lpType_del)
        {
            OnLPTypeRename(lpType_del, null);
        }

        /// <summary>
        /// Entries are changed in place, so any form later restored from the session shows the
        /// renamed type.
        /// </summary>
        public static void OnLPTypeRename(string lpType_old, string lpType_new)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, LPOptions> lpOptionsFromSession = session[WebLogic.oldWSKeys.LP_Save] as Dictionary<int, LPOptions>;

            if (lpOptionsFromSession != null)
            {
                foreach (var item in lpOptionsFromSession)
                {
                    string lpTypeName = item.Value.lpTypeName;
                    if (lpTypeName == lpType_old)
                    {
                        item.Value.lpTypeName = lpType_new;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// An update is attempted only when a program is open and either the page is in properties
        /// mode or the new name matches the open one, case ignored. Every other case, including no
        /// open program, falls to save as. For example, a different name outside properties mode
        /// creates a new program and leaves the open one untouched.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    LPOptions newLPOptions = GetLPOptions();

                    MyError myError;
                    ELPSaveResult lpSaveResult;
                    bool updated = false;

                    if (DesignerParamsManager.lpName != null)
                    {
                        if (Parameters.lpProperties || DesignerParamsManager.lpName.ToLower() == newLPOptions.lpName.ToLower())
                        {
                            //save lp
                            lpSaveResult = Save(newLPOptions.lpName, DesignerParamsManager.lpName,
                                                          newLPOptions.description, newLPOptions.lpTypeName, newLPOptions.allowModify,
                                                          LPManager.lpVariableSetList, out myError);
                            // Error messages are resource format strings filled with the error
                            // text. A missing resource yields an empty alert. The method returns
                            // before Clear, so the session form data stays intact.
                            if (lpSaveResult == ELPSaveResult.FailedToSave)
                            {
                                string error = string.Empty;
                                object errorObj = GetLocalResourceObject("UpdatingLPError");
                                if (errorObj != null)
                                {
                                    error = errorObj.ToString();
                                }

                                string msg = string.Format(error, myError.Print());
                                WebUtils.Alert(msg, "errorSaving", ButtonOK);
                                return;
                            }
                            else if (lpSaveResult == ELPSaveResult.NotModifiableLP)
                            {
                                string error = string.Empty;
                                object errorObj = GetLocalResourceObject("NoChangeAllowedMessage");
                                if (errorObj != null)
                                {
                                    error = errorObj.ToString();
                                }

                                WebUtils.Alert(error, "errorSaving", ButtonOK);
                                return;

                            }
                            else //lpSaveResult == ELPSaveResult.Ok
                            {
                                updated = true;
                            }
                        }

                    }

                    //save as
                    if (!updated)
                    {
                        myError = ActualSaveAsLP(newLPOptions.lpName, newLPOptions.description, newLPOptions.lpTypeName,
                                                 newLPOptions.allowModify, LPManager.lpVariableSetList);
                        if (myError != null)
                        {
                            string error = string.Empty;
                            object errorObj = GetLocalResourceObject("SavingLPError");
                            if (errorObj != null)
                            {
                                error = errorObj.ToString();
                            }

                            error = string.Format(error, myError.Msg);
                            WebUtils.Alert(error, "errorSaving", ButtonOK);
                            return;
                        }
                    }

                    // Session form data is dropped only after a successful save, just before
                    // reopening.
                    Clear();

                    try
                    {
                        // The saved program is loaded into the designer by name. A failure here is
                        // reported separately, since the save has already succeeded.
                        OpenLPCtrl.ActualOpenLP(newLPOptions.lpName);
                        HistoryManager.Redirect(LPDesigner.GetRedirectAddressForOpeningLP(newLPOptions.lpName));
                    }
                    catch (Exception ex1)
                    {
                        WebUtils.Alert(String.Format("Error opening LP: {0}", ex1.Message), "errorOpeningLP", ButtonOK);
                    }


                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private MyError ActualSaveAsLP(String newLPName, String description, String lpTypeName, bool allowModify, List<LPVariableSet> lpVariableSetList)
        {
            MyError myError = LPManager.SaveLP(newLPName, LPManager.LPLines, description, lpTypeName, allowModify, lpVariableSetList);
            return myError;
        }

        /// <summary>
        /// Refuses with NotModifiableLP, without calling UpdateLP and with myError left null, when
        /// a different user owns the program and it disallows modification. A non-null error from
        /// UpdateLP maps to FailedToSave.
        /// </summary>
        public static ELPSaveResult Save(String newLPName, String oldLPName, String description, String lpTypeName, bool allowModify, List<LPVariableSet> lpVariableSetList, out MyError myError)
        {
            myError = null;

            //user -> no privileges to modify
            if (DesignerParamsManager.lpOwner != null && DesignerParamsManager.lpOwner != Current.user.UserName && !DesignerParamsManager.allowModify)
            {
                return ELPSaveResult.NotModifiableLP;
            }

            //save
            myError = LPManager.UpdateLP(newLPName, oldLPName, LPManager.LPLines, description, lpTypeName, allowModify, lpVariableSetList);
            if (myError != null)
            {
                return ELPSaveResult.FailedToSave;
            }

            return ELPSaveResult.Ok;
        }
        /// <summary>
        /// Same permission check and result mapping, but only the names, lines and variable sets
        /// are passed to UpdateLP.
        /// </summary>
        public static ELPSaveResult Save(String newLPName, String oldLPName, out MyError myError)
        {
            myError = null;

            //user -> no privileges to modify
            if (DesignerParamsManager.lpOwner != null && DesignerParamsManager.lpOwner != Current.user.UserName && !DesignerParamsManager.allowModify)
            {
                return ELPSaveResult.NotModifiableLP;
            }

            //save
            myError = LPManager.UpdateLP(newLPName, oldLPName, LPManager.LPLines, LPManager.lpVariableSetList);
            if (myError != null)
            {
                return ELPSaveResult.FailedToSave;
            }

            return ELPSaveResult.Ok;
        }

        /// <summary>
        /// Discards the session form data before returning to the designer, so a later visit starts
        /// from the stored program.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Clear();

                HistoryManager.OnCancelButtonClick();
                Response.Redirect(LPDesigner.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        public void Clear()
        {
            ClearSessionLPOptions();
        }

        #region IThisPage Members

        /// <summary>
        /// Yields an empty string, not null, when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object titleObj = GetLocalResourceObject("MenuTitle");
            if (titleObj != null)
            {
                title = titleObj.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
