/*
 * Master page for the configurator area. Non-admin users are switched back to the default role
 * during init. The first load shows the iBuilder stylesheet and script only in bim2eXP mode and
 * marks the header with the configurator role.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class eXPorter2Admin : CommonMaster
    {
        #region EVENTS ==================================

        protected override void OnInit(EventArgs e)
        {
            if (!eXPorter2Logic.Current.UserIsAdmin())
            {
                ChangeRole(null); //Change to default role (exporter)
            }
            // The role change runs before base.OnInit, so the base master's initialisation already
            // sees the changed role.
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                cssIBuilder.Visible = false;

                if (eXPorter2Logic.Current.exporterRunningMode == eXPorter2Common.ExporterMode.bim2eXP)
                {
                    //Add ibuilder script to scriptmanager
                    WebLogic.WebCommon.AddIBuilderModuleScriptToScriptManager(this.ScriptManager1);

                    cssIBuilder.Visible = true;
                }

                Header1.SelectedRole = eXPorter2Common.EUserRole.configurator;
            }
        }

        protected override eXPorter2Controls.IHeader GetHeader()
        {
            return this.Header1;
        }

        #endregion EVENTS
    }
}
