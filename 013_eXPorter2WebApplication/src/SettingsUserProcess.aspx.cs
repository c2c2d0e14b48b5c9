/*
 * User-process settings page with a fixed URL and titles taken from SettingsUserProcessCtrl; its
 * parameter class reads nothing from the request, and its Gather always succeeds.
 */
using System;

namespace eXPorter2WebApplication
{
    public class SettingsUserProcess : eXPorter2Page<SettingsUserProcessParams>
    {
        protected SettingsUserProcessCtrl SettingsUserProcess1;

        protected void Page_Load(object sender, EventArgs e)
        {

            this.SetTitle(this.SettingsUserProcess1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/userProcess/SettingsUserProcess.aspx";
        }


        public override string GetMenuTitle()
        {
            return SettingsUserProcess1.GetMenuTitle();
        }
    }

    public class SettingsUserProcessParams : IGather
    {

        /// <summary>
        /// No query values are needed, so there is nothing that can fail.
        /// </summary>
        public bool Gather()
        {
            return true;
        }
    }
}
