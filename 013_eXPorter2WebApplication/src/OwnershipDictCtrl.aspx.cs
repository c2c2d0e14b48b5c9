/*
 * Lists dictionaries with their creator and owner in a sortable, paged grid, filtered by
 * space-separated terms from three text boxes. In edit mode, when grid column 3 is visible, each
 * row gets a dropdown of admin users for choosing a new owner. Choices are kept in a ViewState map
 * from dictionary name to owner. They are collected from the dropdowns before paging, sorting,
 * searching and saving, so choices made on other pages survive. OK finds dictionaries whose owner
 * changes and looks up EPs of the previous owners that depend on them. With none it saves at once;
 * otherwise a confirmation popup lists them, and its OK posts back through a trigger button that
 * saves with those items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Logic;
using AjaxControlToolkit;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using Resources;
using eXPorter2DataSources;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class OwnershipDictCtrl : eControl
    {
        protected global::System.Web.UI.WebControls.Label lblManageDictOwner;
        protected global::System.Web.UI.WebControls.TextBox txtDictName;
        protected global::System.Web.UI.WebControls.TextBox txtCreator;
        protected global::System.Web.UI.WebControls.TextBox txtOwner;
        protected global::System.Web.UI.WebControls.Label LblSearch;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchTrigger;
        protected eXPorter2Controls.ArrowGridView GridViewDicts;
        protected global::System.Web.UI.WebControls.Label LabelEmpty;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.WebControls.Button ButtonInvisible;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Panel PanelTitle;
        protected global::System.Web.UI.WebControls.Label LabelSecurityConfirmation;
        protected global::System.Web.UI.WebControls.Panel PanelBody;
        protected global::System.Web.UI.WebControls.Label LabelConfirmHead;
        protected global::System.Web.UI.UpdatePanel UpdatePanelConfirm;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton ButtonConfirmTrigger;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmContents;
        protected global::System.Web.UI.WebControls.Repeater RepeaterSecurity;
        protected global::System.Web.UI.UpdateProgress UpdateProgressConfirm;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderConfirm;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected void Page_Load( object sender, EventArgs e )
        {
            // The delegates are wired on every request, including postbacks, because the grid
            // calls them whenever it rebinds, pages or sorts. GatherData runs before paging and
            // sorting so choices in the current rows are not lost.
            GridViewDicts.GetDataTableDelegate = new SortGridView.DGetDataTable( GetDataTable );
            GridViewDicts.onBeforePageIndexChangeDelegate = new SortGridView.OnBeforePageIndexChangeDelegate( GatherData );
            GridViewDicts.onBeforeSortDelegate = new SortGridView.OnBeforeSortDelegate( GatherData );

            if ( !IsPostBack ) {
                MyDataBind();
                Page.SetFocus( GridViewDicts );
            }
        }

        /// <summary>
        /// Admin users are fetched once per HTTP request and cached in HttpContext.Items, so
        /// RowDataBound can read them for every row without querying again.
        /// </summary>
        private eXPorter2DataSets.ds1.UserRow[] drAdminUsers
        {
            get
            {
                if ( HttpContext.Current.Items.Contains( WebLogic.oldWCKeys.OwnershipDictUsers ) ) {
                    return HttpContext.Current.Items[WebLogic.oldWCKeys.OwnershipDictUsers] as eXPorter2DataSets.ds1.UserRow[];
                }
                eXPorter2DataSets.ds1.UserRow[] dr = CManagerUsers.GetAdminUsers();
                HttpContext.Current.Items[WebLogic.oldWCKeys.OwnershipDictUsers] = dr;
                return dr;
            }
        }

        /// <summary>
        /// Maps dictionary name to chosen owner name. Keeping it in ViewState lets selections from
        /// pages no longer shown survive postbacks, and the whole map is passed to the save.
        /// </summary>
        private Dictionary<string, string> DictToUser
        {
            get
            {
                Dictionary<string, string> d = ViewState["DictToUser"] as Dictionary<string, string>;
                if ( d == null ) {
                    d = new Dictionary<string, string>();
                    ViewState["DictToUser"] = d;
                }
                return d;
            }
        }

        /// <summary>
        /// Edit mode is simply the visibility of grid column 3, the owner-dropdown column.
        /// RowDataBound and GatherData only touch cell 3 while it is visible.
        /// </summary>
        private bool editMode
        {
            set
            {
                GridViewDicts.Columns[3].Visible = value;
            }
            get
            {
                return GridViewDicts.Columns[3].Visible;
            }
        }

        private void MyDataBind()
        {
            // With no admin users there is nobody to assign, so the owner column is hidden;
            // otherwise its visibility is left as it is.
            if ( drAdminUsers.Length == 0 ) {
                editMode = false;
            }
            GridViewDicts.MyDataBind();
            // IsTableEmpty is read after binding, so the label reflects the currently filtered
            // rows.
            LabelEmpty.Visible = GridViewDicts.IsTableEmpty;
        }

        protected void SearchTrigger_Click( object sender, EventArgs args )
        {
            try {
                // Current dropdown choices are stored before rebinding with the new filter,
                // because rebinding replaces the rows they are read from.
                GatherData();
                MyDataBind();
            }
            catch ( Exception ex ) {
                WebUtils.Alert( MyError.Print( ex ), "error", (Control)sender );
            }
        }

        private dsViewDict.ViewDictionariesDataTable GetDataTableWithoutFilter()
        {
            dsViewDict.ViewDictionariesDataTable dt;
            dt = CManagerDicts.GetViewDictionaries();
            return dt;
        }

        private dsViewDict.ViewDictionariesDataTable GetDataTable()
        {
            dsViewDict.ViewDictionariesDataTable dt = GetDataTableWithoutFilter();

            // Each box is split on spaces and tabs, and an empty box gives no terms. For example,
            // "sales north" in the name box yields two LIKE conditions on the dictionary-name
            // column.
            string[] dictNameArray = txtDictName.Text.Split( new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries );
            string[] creatorNameArray = txtCreator.Text.Split( new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries );
            string[] ownerNameArray = txtOwner.Text.Split( new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries );

            List<string> filterDictName = new List<string>();
            foreach ( string dictName in dictNameArray ) {
                // Each term is escaped for LIKE and wrapped in % so it matches anywhere in the
                // column.
                filterDictName.Add( string.Format( "{0} LIKE '%{1}%'", dt.DictNameColumn.ColumnName, Common.EscapeValueForSqlLike(dictName) ) );
            }
            List<string> filterCreatorName = new List<string>();
            foreach ( string creatorName in creatorNameArray ) {
                filterCreatorName.Add( string.Format( "{0} LIKE '%{1}%'", dt.CreatorNameColumn.ColumnName, Common.EscapeValueForSqlLike( creatorName ) ) );
            }
            List<string> filterOwnerName = new List<string>();
            foreach ( string ownerName in ownerNameArray ) {
                filterOwnerName.Add( string.Format( "{0} LIKE '%{1}%'", dt.OwnerColumn.ColumnName, Common.EscapeValueForSqlLike( ownerName ) ) );
            }

            // The per-box condition lists, and then the three box filters, are merged with
            // Utils.MergeFilterList using the same flag. The result becomes the grid's row filter,
            // while the returned table itself is unfiltered.
            string filterDictNameString = Utils.MergeFilterList( filterDictName, true );
            string filterCreatorNameString = Utils.MergeFilterList( filterCreatorName, true );
            string filterOwnerNameString = Utils.MergeFilterList( filterOwnerName, true );
            string filter = Utils.MergeFilterList( new List<string>( new string[] { filterDictNameString, filterCreatorNameString, filterOwnerNameString } ), true );
            GridViewDicts.RowFilter = filter;
            return dt;
        }

        protected void GridViewDicts_RowDataBound( object sender, GridViewRowEventArgs e )
        {
            // RowIndex >= 0 skips header and footer rows, and outside edit mode no dropdown is
            // filled.
            if ( e.Row.RowIndex >= 0 && editMode ) {
                DataRowView drv = (DataRowView)e.Row.DataItem;
                dsViewDict.ViewDictionariesRow dr = (dsViewDict.ViewDictionariesRow)drv.Row;
                string owner = dr.Owner;
                // The first time a dictionary is bound, its stored owner is recorded. Later
                // bindings show the choice kept in DictToUser instead of the database value.
                if ( !DictToUser.ContainsKey( dr.DictName ) ) {
                    DictToUser[dr.DictName] = owner;
                }
                else {
                    owner = DictToUser[dr.DictName];
                }

                List<string> ownerList = new List<string>();
                foreach ( ds1.UserRow dru in drAdminUsers ) {
                    // Inactive admins are offered only when they are the dictionary's stored
                    // owner, compared case-insensitively, so an existing assignment can still be
                    // shown.
                    if ( dru.Active || dru.UserName.ToLower() == dr.Owner.ToLower() ) {
                        ownerList.Add( dru.UserName );
                    }
                }
                // The selected owner is appended if it is not already listed, such as a non-admin
                // owner, so the SelectedValue assignment below finds a matching item.
                if ( !ownerList.Contains( owner ) ) {
                    ownerList.Add( owner );
                }
                // The dropdown is taken from Controls[1] of cell 3; GatherData reads it from the
                // same position.
                DropDownList ddl = (DropDownList)e.Row.Cells[3].Controls[1];
                ddl.DataSource = ownerList;
                ddl.DataBind();
                ddl.SelectedValue = owner;
            }
        }

        private void GatherData()
        {
            if ( editMode ) {
                foreach ( GridViewRow r in GridViewDicts.Rows ) {
                    DropDownList ddlSelfeServiceADJ = (DropDownList)r.Cells[3].Controls[1];
                    string value = ddlSelfeServiceADJ.SelectedValue;
                    // The dictionary name comes from cell 0's text with tags stripped. It must
                    // equal the DictName key used in RowDataBound, or the choice is stored under a
                    // second key.
                    string dictName = eBoundField.StripTags( r.Cells[0].Text );
                    DictToUser[dictName] = value;
                }
            }
        }

        #region CheckDependency
        /// <summary>
        /// Returns distinct dictionary/EP name pairs for EPs on the given dictionaries that the
        /// user owns or is assigned to. Rows come back only when the user has no UserDict entry for
        /// any listed dictionary, and the method returns null for a null or empty list.
        /// </summary>
        private DataTable GetDependentEPsAdd( List<string> dictNames, string userName )
        {
            if ( dictNames != null && dictNames.Count > 0 ) {
                string commandText = string.Format(
                    @"SELECT DISTINCT Dictionary.DictName, EP.EPName FROM EP INNER JOIN Report ON EP.IDReport = Report.IDReport INNER JOIN
                        Dictionary ON Report.DictName = Dictionary.DictName LEFT OUTER JOIN UserEP ON Report.IDReport = UserEP.EPIDReport LEFT OUTER JOIN
                        OwnershipEP ON Report.IDReport = OwnershipEP.EPIDReport WHERE (Dictionary.DictName IN {1}) AND 
                        (OwnershipEP.UserName = '{0}' OR UserEP.UserName = '{0}') AND
                        ((SELECT COUNT(*) AS Expr1 FROM UserDict WHERE (UserName = '{0}') AND (DictName IN {1})) = 0)"
                    , Common.EscapeValueForSqlQuotes( userName )
                    , Utils.ListToStringForSql( dictNames )
                    );
                // The transaction reference and the UserEP table adapter are both disposed once
                // ExecuteQuery has returned the table.
                using ( TransactionReference tr = new TransactionReference() ) {
                    using ( var ad = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter>() ) {
                        DataTable dt = tr.ExecuteQuery( commandText, ad );
                        return dt;
                    }
                }
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Groups the query rows by dictionary, so each DictName key holds its EP names in row
        /// order. Returns null when the query returns nothing or no rows.
        /// </summary>
        public Dictionary<string, List<string>> GetDependentEPNamesAdd( List<string> dictList, string userName )
        {
            DataTable dt = GetDependentEPsAdd( dictList, userName );
            if ( dt != null && dt.Rows.Count > 0 ) {
                Dictionary<string, List<string>> d = new Dictionary<string, List<string>>();
                foreach ( DataRow dr in dt.Rows ) {
                    string epName = dr["EPName"].ToString();
                    string dictName = dr["DictName"].ToString();
                    if ( d.ContainsKey( dictName ) ) {
                        d[dictName].Add( epName );
                    }
                    else {
                        d[dictName] = new List<string>() { epName };
                    }
                }
                return d;
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Compares the chosen owners with the stored ones and groups each dictionary whose stored
        /// owner differs under that previous owner. It then looks up each previous owner's EPs that
        /// depend on those dictionaries. The result has one item per previous owner and dictionary
        /// with EPs, or null when there are none.
        /// </summary>
        private List<COwnershipDictionaryDataItem> CheckDependencyAdd( Dictionary<string, string> dictToUser )
        {
            Dictionary<string, List<string>> olditemsChangedByUser = new Dictionary<string, List<string>>();
            dsViewDict.ViewDictionariesDataTable tbl = GetDataTableWithoutFilter();
            foreach ( KeyValuePair<string, string> kvp in dictToUser ) {
                string dictName = kvp.Key;
                string ownerName = kvp.Value;
                // Matches a row only when the name matches and the stored owner differs. Example:
                // if DictToUser maps D1 to user B but D1 is stored with owner user A, D1 is listed
                // under user A.
                dsViewDict.ViewDictionariesRow[] rows = (dsViewDict.ViewDictionariesRow[])tbl.Select( string.Format( @"{0}='{1}' AND {2}<>'{3}'", tbl.DictNameColumn.ColumnName, Common.EscapeValueForSqlQuotes( dictName ), tbl.OwnerColumn.ColumnName, Common.EscapeValueForSqlQuotes( ownerName ) ) );
                bool changed = rows.Length > 0;
                if ( changed ) {
                    // rows[0].Owner is the stored owner, meaning the owner before the change, and
                    // it is the grouping key.
                    if ( olditemsChangedByUser.ContainsKey( rows[0].Owner ) ) {
                        olditemsChangedByUser[rows[0].Owner].Add( dictName );
                    }
                    else {
                        olditemsChangedByUser[rows[0].Owner] = new List<string>() { dictName };
                    }
                }
            }

            bool depsFound = olditemsChangedByUser.Count > 0;
            if ( depsFound ) {
                List<COwnershipDictionaryDataItem> items = new List<COwnershipDictionaryDataItem>();
                foreach ( KeyValuePair<string, List<string>> kvp in olditemsChangedByUser ) {
                    string userNameOld = kvp.Key;
                    List<string> dictList = kvp.Value;
                    Dictionary<string, List<string>> epsChangedByUser = GetDependentEPNamesAdd( dictList, userNameOld );
                    if ( epsChangedByUser != null ) {
                        foreach ( KeyValuePair<string, List<string>> kvpEPs in epsChangedByUser ) {
                            string dictNameForEPs = kvpEPs.Key;
                            List<string> epList = kvpEPs.Value;
                            COwnershipDictionaryDataItem da = new COwnershipDictionaryDataItem( userNameOld, dictNameForEPs, epList );
                            items.Add( da );
                        }
                    }
                }
                // An empty list becomes null, which ButtonOK_Click treats as having no
                // dependencies.
                if ( items.Count > 0 )
                    return items;
            }
            return null;
        }
        #endregion CheckDependency
        protected void ButtonOK_Click( object sender, EventArgs e )
        {
            try {
                // Outside edit mode, OK returns to the main panel without saving.
                if ( editMode ) {
                    GatherData();
                    List<COwnershipDictionaryDataItem> items = CheckDependencyAdd( DictToUser );
                    if ( items == null ) {
                        // With no dependent EPs, ownership is saved directly; on error the message
                        // is shown and the page stays.
                        MyError error = CManagerOwnership.SetOwnershipDicts( DictToUser, null );
                        if ( error != null ) {
                            string s = string.Format( Resources.WebResources.SavingChangesErrorFormatMessage, error.Print() );
                            WebUtils.Alert( s, "error", ButtonOK );
                            return;
                        }
                    }
                    else {
                        // Otherwise the save waits. The popup's repeater lists the affected EPs,
                        // and its OK posts back as ButtonConfirmTrigger, as set in OnPreRender.
                        ModalPopupExtender1.Show();
                        RepeaterSecurity.DataSource = items;
                        RepeaterSecurity.DataBind();
                        return;
                    }
                }
                GoBack();
            }
            catch ( Exception ex ) {
                WebUtils.Alert( MyError.Print( ex ), "error", (Control)sender );
            }
        }

        protected void ButtonCancel_Click( object sender, EventArgs e )
        {
            try {
                GoBack();
            }
            catch ( Exception ex ) {
                WebUtils.Alert( MyError.Print( ex ), "error", (Control)sender );
            }
        }

        protected void ButtonConfirmTrigger_Click( object sender, EventArgs args )
        {
            try {
                // Dependencies are recomputed from the ViewState map instead of being carried over
                // from the OK click, and they are passed to the save with the owner map.
                List<COwnershipDictionaryDataItem> items = CheckDependencyAdd( DictToUser );
                MyError error = CManagerOwnership.SetOwnershipDicts( DictToUser, items );
                if ( error != null ) {
                    string resourceString = string.Empty;
                    object o = GetGlobalResourceObject( "WebResources", "SavingChangesErrorFormatMessage" );
                    if ( o != null ) {
                        resourceString = o.ToString();
                    }
                    string s = string.Format( resourceString, error.Print() );
                    WebUtils.Alert( s, "error", ButtonConfirmTrigger );
                }
                else {
                    GoBack();
                }
            }
            catch ( Exception ex ) {
                WebUtils.Alert( MyError.Print( ex ), "error", (Control)sender );
            }
        }
        protected override void OnPreRender( EventArgs e )
        {
            // The popup's OK script posts back with ButtonConfirmTrigger's UniqueID so the event
            // reaches ButtonConfirmTrigger_Click; the script is set again on every render.
            ModalPopupExtender1.OnOkScript = string.Format( "__doPostBack('{0}', '');", ButtonConfirmTrigger.UniqueID );
            base.OnPreRender( e );
        }
        private void GoBack()
        {
            // HistoryManager is notified of the cancel before the redirect to the main panel.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect( MainPanel.GetRedirectAddress() );
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject( "MenuTitle" );
            if ( o != null ) {
                title = o.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject( "PageTitle" );
        }
    }
}
