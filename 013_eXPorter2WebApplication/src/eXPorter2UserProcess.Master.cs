/*
 * Master page for user process pages. Before the page initializes, it switches the role of any
 * user who may not run user processes. On the first request it sets up the IBuilder stylesheet and
 * script, marks the header role as User, and locks the designer to the default dictionary. For
 * basic users it shows the basic menu in place of the full one. GetMenu returns the menu control
 * placed in the menu placeholder, and GetHeader supplies the header to the shared master logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using Flan;
using eXPorter2DataSources;
using eXPorter2DataSets;
using eXPorter2WebApplication.controls;
using eXPorter2Configuration;
using eXPorter2Worker;
using eXPorter2Logic.lp;
using Microsoft.Win32.TaskScheduler;
using eXPorter2WebApplication.iBuilder;
using eXPorter2DataRepo;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public partial class eXPorter2UserProcess : CommonMaster
    {
        protected override void OnInit(EventArgs e)
        {
            // Runs before base.OnInit so that the role is settled before the rest of the page
            // initializes.
            if (!eXPorter2Logic.Current.UserIsUserProcess())
            {
                //switch to User Role as activity not permitted for the current profile
                ChangeRole(null);
            }

            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Hidden by default and shown only in IBuilder mode; its visibility is then kept
                // across postbacks.
                cssIBuilder.Visible = false;
                if (eXPorter2Logic.Current.exporterRunningMode == ExporterMode.IBuilder)
                {
                    WebCommon.AddIBuilderModuleScriptToScriptManager(ScriptManager1);
                    cssIBuilder.Visible = true;
                }

                //First of all:
                Header1.SelectedRole = eXPorter2Common.EUserRole.User;
                //Force connection to DefDictionary
                eXPorter2Logic.DesignerParamsManager.canChangeDefaultDict = false;
                
                //Visibility of Menus
                if (eXPorter2Logic.Current.UserIsBasicUser())
                {
                    // Null checks let content that leaves out either menu control still load.
                    if (this.MenuUserProcessBasicCtrl1 != null)
                        this.MenuUserProcessBasicCtrl1.Visible = true;

                    if (this.MenuUserProcessCtrl1 != null)
                        this.MenuUserProcessCtrl1.Visible = false;
                }
            }
        }

        public eXPorter2Control GetMenu()
        {
            // Index 1 is used only when the placeholder holds more than one control; a control of
            // another type yields null.
            if (this.cphMenu.Controls.Count > 1)
                return this.cphMenu.Controls[1] as eXPorter2Control;

            return null;
        }

        protected override IHeader GetHeader()
        {
            return Header1;
        }

    }
}
