/*
 * Lists the current user's dictionaries in a radio grid and routes the create, update,
 * new-based-on, delete and cancel actions. The grid pulls its rows through the GetDataTable
 * delegate, which also updates the count and enables or disables the action buttons. Deletion has
 * two steps when users are assigned to the dictionary: a confirmation panel holds the name in a
 * hidden field until Yes or No is pressed. DeleteDict first checks dependencies, and if any exist
 * it stores them in session and redirects to an error page. Update and new-based-on reread the
 * dictionary from the database before redirecting to SelectDBType.
 */
namespace eXPorter2WebApplication
{
    using eXPorter2Common;
    using eXPorter2Controls;
    using eXPorter2DataAccess;
    using eXPorter2DataSets;
    using eXPorter2Logic;
    using eXPorter2Utils;
    using eXPorter2Worker;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using WebLogic;

    public class DictionaryTableCtrl : eControl
    {
        protected AjaxControlToolkit.ConfirmButtonExtender ButtonDeleteConfirm;
        protected Button ButtonNewBasedOn;
        protected Panel PanelConfirmDelete;
        protected Button ButtonDeleteYes;
        protected Button ButtonDeleteNo;
        protected Button ButtonCreateNew;
        protected Button ButtonUpdate;
        protected HiddenField HiddenFieldDictNameToDelete;
        protected Label LabelConfirmDelete;
        protected Button ButtonCancel;
        protected Button ButtonDelete;
        protected Panel PanelConfirm;
        protected Panel PanelConfirmBody;
        protected Button ButtonConfirmOK;
        protected Button ButtonConfirmCancel;
        protected Panel PanelDrag;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected HtmlGenericControl Div_ajax;
        protected RadioGridView GridViewDictionaries;
        protected Label lblTotalDict;
        protected Label LabelDictCount;
        protected Label lblSelectDSN;
        protected UpdatePanel UpdatePanel1;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Assigned on every request, not only the first, because postback handlers call
            // MyDataBind and the grid fetches its rows through this delegate.
            GridViewDictionaries.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTable);

            if (!IsPostBack)
            {
                this.MyDataBind();                
                Page.SetFocus(ButtonCreateNew);
            }
        }

        private void MyDataBind()
        {
            GridViewDictionaries.MyDataBind();
        }

        private DataTable GetDataTable()
        {
            dsViewDict.ViewDictionariesDataTable dtDicts = CManagerDicts.GetViewDictionariesByUserName(Current.user.UserName);
            // Makes the dictionary name the row id, so GetSelectedRowIDValue yields a
            // (URL-encoded) dictionary name.
            GridViewDictionaries.IDFieldName = dtDicts.DictNameColumn.ColumnName;

            bool emptyFilter = (dtDicts.Count == 0);
            // The action buttons are off when the user has no dictionaries or when a delete
            // confirmation is pending.
            ButtonDelete.Enabled = !emptyFilter && !PanelConfirmDelete.Visible;
            ButtonNewBasedOn.Enabled = !emptyFilter && !PanelConfirmDelete.Visible;
            ButtonUpdate.Enabled = !emptyFilter && !PanelConfirmDelete.Visible;

            LabelDictCount.Text = dtDicts.Count.ToString();
            return dtDicts;
        }

        /// <summary>
        /// Kept in the current HTTP session under SKeys.DictTable_LastDep. DeleteDict sets it
        /// before redirecting to the delete error page, and Clear resets it to null.
        /// </summary>
        public static DictDependencies LastDictDependencies
        {
            get
            {
                HttpSessionState s = System.Web.HttpContext.Current.Session;
                return s[SKeys.DictTable_LastDep] as DictDependencies;
            }
            set
            {
                System.Web.HttpContext.Current.Session[SKeys.DictTable_LastDep] = value;
            }
        }

        /// <summary>
        /// Delete the selected row in the grid
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The escaped form is kept so the same row can be selected again if a confirmation
                // is shown.
                string escapedSelDict = GridViewDictionaries.GetSelectedRowIDValue;
                string selDict = Utils.UrlDecode(escapedSelDict);
                if (selDict.Trim() != string.Empty)
                {
                    //Verifica si hay usuario(s) asignado(s) al diccionario
                    List<string> users = CManagerDicts.GetUsersAssignedToDict(selDict);
                    // When users are assigned, nothing is deleted yet. The localized "Message"
                    // resource is formatted with {0} as the encoded dictionary name and {1} as the
                    // encoded user names, each followed by "<br />", and the confirmation panel is
                    // shown.
                    if ((users != null) && (users.Count > 0))                    
                    {
                        StringBuilder listUsers = new StringBuilder();
                        foreach (string item in users)
                        {
                            listUsers.Append(Utils.HtmlEncode(item));
                            listUsers.Append("<br />");
                        }

                        string message = string.Empty;
                        object resObjMessage = GetLocalResourceObject("Message");
                        if (resObjMessage != null)
                            message = resObjMessage.ToString();

                        message = string.Format(message, Utils.HtmlEncode(selDict), listUsers);
                        OnStartRowDelete(selDict, message);
                        GridViewDictionaries.SelectedRowIDValue = escapedSelDict;
                    }
                    else
                    {
                        // With no assigned users, deletion happens at once, and the designer state
                        // is cleared only when it succeeds.
                        if (DeleteDict(selDict))
                        {
                            EPDesignerCtrl.ClearAll();
                        }
                    }
                    // Rebinding also runs on the confirmation path; by then PanelConfirmDelete is
                    // visible, so GetDataTable leaves Delete, Update and New-based-on disabled.
                    MyDataBind();
                }
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", this.ButtonDelete);
            }
        }

        /// <summary>
        /// Returns true only when there are no dependencies and DeleteDictionary returns null. A
        /// non-null result is an error text, which is inserted into the "DeletingErrorMessage"
        /// resource and shown as an alert. Found dependencies are stored and the user is sent to
        /// the error page.
        /// </summary>
        private bool DeleteDict(string dictName)
        {
            DictDependencies dictDep = DictionaryOperations.CanDeleteDict(dictName);
            if (dictDep != null)
            {
                LastDictDependencies = dictDep;
                HistoryManager.Redirect(DictionaryTableDeleteError.GetRedirectAddress(), true);
                return false;
            }
            else
            {
                string rMessage = DictionaryOperations.DeleteDictionary(dictName);
                if (rMessage != null)
                {
                    string message = string.Empty;
                    object resObjMessage = GetLocalResourceObject("DeletingErrorMessage");
                    if (resObjMessage != null)
                        message = resObjMessage.ToString();

                    string formattedMessage = string.Format(message, rMessage);
                    WebUtils.Alert(formattedMessage, "errorDeleting", this.ButtonDelete);
                    return false;
                }
                return true;
            }
        }

        private void OnStartRowDelete(string dictName, string message)
        {
            // Every action button is disabled so nothing else can start while the panel waits for
            // Yes or No; the dictionary name is kept in the hidden field for
            // ButtonDeleteYes_Click.
            ButtonDelete.Enabled = false;
            ButtonUpdate.Enabled = false;
            ButtonNewBasedOn.Enabled = false;
            ButtonCreateNew.Enabled = false;
            ButtonCancel.Enabled = false;
            PanelConfirmDelete.Visible = true;
            LabelConfirmDelete.Text = message;
            Page.SetFocus(ButtonDeleteYes);
            HiddenFieldDictNameToDelete.Value = dictName;
        }

        private void OnFinishRowDelete()
        {
            ButtonDelete.Enabled = true;
            ButtonUpdate.Enabled = true;
            ButtonNewBasedOn.Enabled = true;
            ButtonCreateNew.Enabled = true;
            ButtonCancel.Enabled = true;
            PanelConfirmDelete.Visible = false;
        }

        protected void ButtonDeleteYes_Click(object sender, EventArgs e)
        {
            try
            {
                // The name comes from the hidden field set in OnStartRowDelete, not from the grid
                // selection.
                string dictName = HiddenFieldDictNameToDelete.Value;
                if (dictName.Trim() != string.Empty)
                {
                    if (DeleteDict(dictName))
                        EPDesignerCtrl.ClearAll();
                    GridViewDictionaries.SelectedRowIDValue = null;
                    this.MyDataBind();
                }
                // Runs even when the name is blank, so the panel always closes and the buttons
                // come back.
                OnFinishRowDelete();
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", this.ButtonDeleteYes);
            }
        }

        protected void ButtonDeleteNo_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancels without deleting or rebinding: only the selection is cleared and the
                // panel is hidden.
                GridViewDictionaries.SelectedRowIDValue = null;
                OnFinishRowDelete();
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", this.ButtonDeleteNo);
            }
        }

        protected void ButtonCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Clear();
                // Records the current URL under the SelectDSN type name before redirecting to it.
                History.AddItem(typeof(SelectDSN).ToString(), Request.RawUrl);
                HistoryManager.Redirect(SelectDSN.GetRedirectAddress());
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", this.ButtonCreateNew);
            }
        }

        /// <summary>
        /// Update a dictionary selected by a corresponding radio button in the grid
        /// </summary>
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the view row and the stored dictionary must exist; otherwise the click does
                // nothing.
                string dictName = Utils.UrlDecode(GridViewDictionaries.GetSelectedRowIDValue);
                if (dictName.Trim() != string.Empty)
                {
                    // Always get viewstate from db.
                    dsViewDict.ViewDictionariesRow dictRow = CManagerDicts.GetViewDictionary(dictName);
                    ds1.DictionaryRow dictContent = CManagerDicts.GetDictionary(dictName);

                    if ((dictContent != null) && (dictRow != null))
                    {
                        string driver = CManagerDSN.GetDSNDriver(dictRow.DSN);

                        // The stored username and password are placed in Current.credentials
                        // before leaving; the password is decrypted with CryptUtil.Decrypt, and
                        // null columns give null credentials.
                        Current.credentials.username = dictContent.IsUsernameNull()? null: dictContent.Username;
                        Current.credentials.password = dictContent.IsPasswordNull()? null: CryptUtil.Decrypt(dictContent.Password);
             
                        Clear();
                        History.AddItem(typeof(SelectDBType).ToString(), Request.RawUrl);
                        HistoryManager.Redirect(SelectDBType.GetRedirectAddressForUpdate(dictName, dictRow.DSN, driver, dictRow.DatabaseType));                    
                    }
                }
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", this.ButtonUpdate);
            }
        }

        /// <summary>
        /// Like update, but it needs only the view row and leaves Current.credentials untouched.
        /// </summary>
        protected void ButtonNewBasedOn_Click(object sender, EventArgs e)
        {
            try
            {
                string dictName = Utils.UrlDecode(GridViewDictionaries.GetSelectedRowIDValue);
                if (dictName.Trim() != string.Empty)
                {
                    // Always get viewstate from db.
                    dsViewDict.ViewDictionariesRow dictRow = CManagerDicts.GetViewDictionary(dictName);

                    if (dictRow != null)
                    {
                        string driver = CManagerDSN.GetDSNDriver(dictRow.DSN);
                        
                        Clear();
                        History.AddItem(typeof(SelectDBType).ToString(), Request.RawUrl);
                        HistoryManager.Redirect(SelectDBType.GetRedirectAddressForNewBasedOn(dictName, dictRow.DSN, driver, dictRow.DatabaseType));                    
                    }
                }
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", this.ButtonNewBasedOn);
            }
        }

        private void Clear()
        {
            // Only the stored delete dependencies are reset; it runs before each redirect into the
            // create or edit flow.
            LastDictDependencies = null;
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Notifies HistoryManager of the cancel, then goes to the main panel.
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(MainPanel.GetRedirectAddress());
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", this.ButtonCancel);
            }
        }

        /// <returns>
        /// Titulo del menu de administracion
        /// </returns>
        public string GetMenuTitle()
        {
            // Falls back to an empty string when the local resource "MenuTitle" is missing.
            string retVal = string.Empty;
            object resObjMenuTitle = GetLocalResourceObject("MenuTitle");
            if (resObjMenuTitle != null)
                retVal = resObjMenuTitle.ToString();
            return retVal;
        }

        public object GetPageTitle()
        {
            // Returns the raw resource object, which is null when "PageTitle" is absent.
            return GetLocalResourceObject("PageTitle");
        }
    }
}
