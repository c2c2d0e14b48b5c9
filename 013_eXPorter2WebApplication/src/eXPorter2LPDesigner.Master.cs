/*
 * Master page for the LP designer area, built on CommonMaster. OnInit switches a user without
 * designer rights to another role before the base checks run. The first GET sets up the iBuilder
 * script and stylesheet, selects the designer role in the header and blocks changes to the default
 * dictionary. Parameters are parsed lazily from the request and cached once Gather succeeds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class eXPorter2LPDesigner : eXPorter2WebApplication.CommonMaster
    {
        protected System.Web.UI.WebControls.PlaceHolder phCSSJS;
        protected System.Web.UI.HtmlControls.HtmlGenericControl cssIBuilder;
        protected System.Web.UI.WebControls.ContentPlaceHolder cphHead;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel PanelHeader;
        protected System.Web.UI.WebControls.ContentPlaceHolder cphHeader;
        protected eXPorter2WebApplication.controls.Header Header1;
        protected System.Web.UI.WebControls.Panel PanelMenu;
        protected System.Web.UI.WebControls.ContentPlaceHolder cphMenu;
        protected eXPorter2WebApplication.controls.MenuLPDesignerCtrl MenuLPDesignerCtrl1;
        protected System.Web.UI.WebControls.Panel PanelMain;
        protected System.Web.UI.WebControls.ContentPlaceHolder cphContent;
        protected System.Web.UI.WebControls.Panel PanelFooter;
        protected System.Web.UI.WebControls.ContentPlaceHolder cphFooter;
        protected eXPorter2WebApplication.controls.FooterSticky FooterSticky1;

        LPDesignerParams parameters = null;

        protected override void OnInit(EventArgs e)
        {
            // ChangeRole(null) picks the user's first role; because this master counts as
            // designer, a user holding another role is redirected to that role's start page.
            if(!Current.UserIsDesigner())
            {
                //redirects
                this.ChangeRole(null);
            }

            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                // The iBuilder stylesheet is hidden by default and shown only in iBuilder running
                // mode, together with its script.
                this.cssIBuilder.Visible = false;
                if(Current.exporterRunningMode == ExporterMode.iBuilder)
                {
                    //insert script after main in the beginning
                    WebCommon.AddIBuilderModuleScriptToScriptManager(this.ScriptManager1);

                    this.cssIBuilder.Visible = true;
                }

                this.Header1.SelectedRole = EUserRole.designer;
                // Reset on the first GET of every page that uses this master.
                DesignerParamsManager.canChangeDefaultDict = false;
            }
        }

        public eXPorter2Control GetMenu()
        {
            // The menu is taken as the second child of cphMenu; with one or no children the result
            // is null.
            if(this.cphMenu.Controls.Count > 1)
            {
                return this.cphMenu.Controls[1] as eXPorter2Control;
            }
            return null;
        }

        LPDesignerParams Parameters
        {
            get
            {
                // A failed Gather leaves the field null, so the next access parses the request
                // again; a successful result is cached in the field.
                if(parameters == null)
                {
                    LPDesignerParams pars = new LPDesignerParams();
                    if(pars.Gather())
                    {
                        parameters = pars;
                    }
                }
                return parameters;
            }
        }

        protected override IHeader GetHeader()
        {
            return Header1;
        }

    }
}
