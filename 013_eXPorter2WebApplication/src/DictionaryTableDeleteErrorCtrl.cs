/*
 * Shows why a dictionary table could not be deleted. On first load it reads the dependency set
 * left in DictionaryTableCtrl.LastDictDependencies, builds the list title from the
 * "DependencyMessage" resource filled with the dictionary name, and binds the dependency messages.
 * When no dependency set is present there is nothing to show, so it redirects straight back to the
 * dictionary table page, which is the same path the Back button takes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Worker;
using eXPorter2Controls;
using eXPorter2WebApplication;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class DictionaryTableDeleteErrorCtrl : eControl
    {
        protected Label lblCreateDict;
        protected Panel pnlCreateDict;
        protected DictDependencyList DictDependencyList1;
        protected Button ButtonBack;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(ButtonBack);
            }
        }

        #region Databind

        private void MyDataBind()
        {
            // Shared value set by DictionaryTableCtrl; null means there is no blocked deletion to
            // report.
            eXPorter2Logic.DictDependencies dependencies = DictionaryTableCtrl.LastDictDependencies;
            if (dependencies != null)
            {
                // If the resource is not found, the format stays empty, so the title comes out
                // blank instead of failing in string.Format.
                string msgFormat = string.Empty;
                object res = GetLocalResourceObject("DependencyMessage");
                if (res != null)
                {
                    msgFormat = res.ToString();
                }
                this.DictDependencyList1.Title = string.Format(msgFormat, dependencies.dictName);
                this.DictDependencyList1.MyDataBind(dependencies.Messages);
            }
            else
            {
                GoBack();
            }
        }

        #endregion

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonBack);
            }
        }
        private void GoBack()
        {
            // Both the empty-load case and the Back button record a cancel in the history before
            // the redirect.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(eXPorter2WebApplication.DictionaryTable.GetRedirectAddress());
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

    }
}
