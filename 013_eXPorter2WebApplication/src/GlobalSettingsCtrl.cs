/*
 * Hosts the global settings tabs for email, SMS, drilldown, sysLP and other settings. On first
 * load only, it opens the tab named by the numeric "tab" query value. Postbacks keep whichever tab
 * the container already has active. The Back button records a cancel in the history and redirects
 * to the main panel. The title helpers read local resources.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Logic.exportImport;
using eXPorter2WebApplication;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2Worker;
using eXPorter2Common;
using eXPorter2Controls;
using AjaxControlToolkit;

namespace eXPorter2WebApplication
{
    public class GlobalSettingsCtrl : eControl
    {
        protected Label lblGlobalSettings;
        protected TabContainer TabContainer1;
        protected TabPanel TabEmail;
        protected EmailConfigurationCtrl EmailConfigurationCtrl1;
        protected TabPanel TabSMS;
        protected SMSConfigurationCtrl SMSConfigurationCtrl1;
        protected TabPanel TabDrilldown;
        protected DrilldownConfigurationCtrl DrilldownConfigurationCtrl1;
        protected TabPanel TabSysLP;
        protected SysLPConfigurationCtrl SysLPConfigurationCtrl1;
        protected TabPanel TabOther;
        protected OtherConfigurationCtrl OtherConfigurationCtrl1;
        protected Button ButtonBack;
        protected ValidationSummary ValidationSummary1;

        #region Event handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }



        #endregion

        #region Databind

        private void MyDataBind()
        {
            // A missing or empty value leaves the container's default tab active.
            string tabValue = Request["tab"];
            if (!String.IsNullOrEmpty(tabValue))
            {
                // int.Parse throws on non-numeric text. A number that matches none of the branches
                // below changes nothing; for example "tab=99" keeps the default tab.
                GlobalSettings.ETab tab = (GlobalSettings.ETab)int.Parse(tabValue);
                if (tab == eXPorter2WebApplication.GlobalSettings.ETab.email)
                {
                    TabContainer1.ActiveTab = TabEmail;
                }
                else if (tab == eXPorter2WebApplication.GlobalSettings.ETab.sms)
                {
                    TabContainer1.ActiveTab = TabSMS;
                }
                else if (tab == eXPorter2WebApplication.GlobalSettings.ETab.drilldown)
                {
                    TabContainer1.ActiveTab = TabDrilldown;
                }
                else if (tab == eXPorter2WebApplication.GlobalSettings.ETab.sysLP)
                {
                    TabContainer1.ActiveTab = TabSysLP;
                    // The sysLP tab also needs its client-side grids built, so a startup script
                    // calling CreateKpiLPGrids() is registered under that same key.
                    WebUtils.Script("CreateKpiLPGrids();", "CreateKpiLPGrids", TabContainer1);
                }
                else if (tab == eXPorter2WebApplication.GlobalSettings.ETab.other)
                {
                    TabContainer1.ActiveTab = TabOther;
                }
            }
        }

        #endregion

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(MainPanel.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                // The alert is attached to whichever control raised the click.
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        public string GetMenuTitle()
        {
            string res = string.Empty;
            object resource = GetLocalResourceObject("MenuTitle");
            if (resource != null)
            {
                res = resource.ToString();
            }
            return res;
        }
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
