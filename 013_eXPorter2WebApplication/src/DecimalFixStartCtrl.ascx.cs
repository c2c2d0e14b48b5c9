/*
 * Start screen of the decimal fix step. On load it checks that the page parameters and the shared
 * table list in SelectTablesCtrl.dtTablesViews exist, and sends the user to the dictionary table
 * page when either is missing. Work forwards the same parameters to the working page, and Cancel
 * leaves through GoBack. Both handlers catch any exception and show it as an alert anchored at the
 * clicked button.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Common.exportImport;

using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataRepo.models;
using eXPorter2DataRepo;


namespace eXPorter2WebApplication
{
    public partial class DecimalFixStartCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null || SelectTablesCtrl.dtTablesViews == null)
            {
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
            }

            if (!this.IsPostBack)
            {
                this.Page.SetFocus(this.ButtonWork);
            }
        }
        #region Properties
        /// <summary>
        /// The parameters are owned by the hosting DecimalFixStart page; if the control sits on
        /// another page type, the as-cast yields null and reading Parameters from it throws.
        /// </summary>
        private DecimalFixStartParams Parameters
        {
            get { return (this.Page as DecimalFixStart).Parameters; }
        }
        #endregion

        #region button handlers

        protected void ButtonWork_Click(object sender, EventArgs e)
        {
            try
            {
                // The parameters are passed on unchanged, so the working page gets the same
                // selection this screen was opened with.
                HistoryManager.Redirect(DecimalFixWorking.GetRedirectAddress(this.Parameters));
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", this.ButtonWork);
            }
        }
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", this.ButtonCancel);
            }
        }
        #endregion

        #region navigate
        private void GoBack()
        {
            // History is told about the cancel first. Then the parameters, when present, pick the
            // table selection page; otherwise the address stored in history under the DictionaryCF
            // type name is used, and nothing happens if none is stored.
            HistoryManager.OnCancelButtonClick();
            if (this.Parameters != null)
            {
                this.Response.Redirect(SelectTables.GetRedirectAddress(this.Parameters));
                return;
            }
            else
            {
                if (History.HasItem(typeof(DictionaryCF).ToString()))
                {
                    this.Response.Redirect(
                        History.GetItem(typeof(DictionaryCF).ToString()), true);
                }
            }
        }
        #endregion

        #region IMenuTitle Members

        /// <summary>
        /// Get Name Control
        /// </summary>
        /// <returns></returns>
        public string GetMenuTitle()
        {
            return "Decimal fix";
        }

        public object GetPageTitle()
        {
            return "Decimal fix";
        }
        #endregion
    }
}
