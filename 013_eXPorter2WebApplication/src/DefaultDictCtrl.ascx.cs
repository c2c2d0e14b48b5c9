/*
 * User control that lets the signed-in user pick a default dictionary from the dictionaries
 * assigned to them. On first load it fills the dropdown and preselects the current default. OK
 * either stores a new default and opens the designer for it, or returns to the designer address
 * built from the page parameters. Close returns the same way, and an exception from either button
 * is shown as an alert.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
    public partial class DefaultDictCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without page parameters there is no return address, so the user is sent to the
            // designer for their current default dictionary.
            if (this.Parameters == null)
            {
                //show home
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);
            }

            // Binding only on the first request keeps the user's dropdown choice intact across the
            // OK and Close postbacks.
            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(ddlDictionary);
            }
        }

        private DefaultDictParams Parameters
        {
            get
            {
                // The hosting page must be a DefaultDict; any other page makes this cast throw.
                return ((DefaultDict)Page).Parameters;
            }
        }

        private void MyDataBind()
        {
            List<string> dictionariesList = CManagerDicts.GetDictsAssignedToUser(eXPorter2Logic.Current.user.UserName);
            ddlDictionary.DataSource = dictionariesList;
            ddlDictionary.DataBind();

            // A null default leaves whichever item the dropdown selects after binding.
            if (eXPorter2Logic.Current.user.DefaultDictionary != null)
            {
                ddlDictionary.SelectedValue = eXPorter2Logic.Current.user.DefaultDictionary;
            }         
        }

        /* events ---------------------------- */
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            { 
                string dictName = ddlDictionary.SelectedValue;

                // Picking the current default again counts as no change: nothing is cleared and
                // the user goes back.
                if (eXPorter2Logic.Current.user.DefaultDictionary != dictName)
                {
                    ChangeDefaultDict(dictName);
                }
                else
                {
                    GoBack();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        public static void ChangeDefaultDict(string dictName)
        {
            //clear items selection
            EPDesignerCtrl.ClearAll();
            
            eXPorter2Logic.Current.user.DefaultDictionary = dictName;                    
            WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(dictName));
        }

        protected void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private void GoBack()
        {
            // back to previous page
            WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Parameters));
        }

        /* public functions ===================================*/
        public string GetMenuTitle()
        {
            string ret = string.Empty;

            // A missing resource yields an empty string rather than null, while GetPageTitle below
            // returns the raw resource object, which may be null.
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
            {
                ret = o.ToString();
            }

            return ret;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
