/*
 * Master page for the EP designer screens. It checks the user's role at init, sets up the iBuilder
 * script and style, the header role, the default dictionary's database driver and the IE
 * compatibility meta tag on the first request, and at pre-render shows the current dictionary,
 * DSN, report and DISTINCT state. The DISTINCT link in the menu posts back a hidden field, and its
 * change handler flips DesignerManager.Distinct before PreRender shows the flag.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Worker;
using Flan.Controls;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class eXPorter2Designer : CommonMaster
    {
        protected Literal lit_X_UA_Compatible;
        protected PlaceHolder phCSSJS;
        protected HtmlGenericControl cssIBuilder;
        protected ContentPlaceHolder cphHead;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected Panel PanelHeader;
        protected ContentPlaceHolder cphHeader;
        protected Header Header1;
        protected Panel PanelMenu;
        protected HtmlTableCell Td_menuPanelEpDesigner;
        protected ContentPlaceHolder cphMenu;
        protected MenuEPDesignerCtrl MenuEPDesignerCtrl1;
        protected UpdatePanel UpdatePanel1;
        protected HtmlTable TableCurrentInfo;
        protected HtmlTableCell CurrentDictHeading;
        protected Label lblDictionary;
        protected HtmlTableCell CurrentDictValue;
        protected eLabel LabelDictName;
        protected HtmlTableCell CurrentDSNHeading;
        protected Label lblDSN;
        protected HtmlTableCell CurrentDSNValue;
        protected eLabel LabelDSNName;
        protected Label LabelReportType;
        protected eLabel LabelReportName;
        protected HtmlTableCell CurrentDISTINCTHeader;
        protected HtmlTableCell CurrentDISTINCTValue;
        protected Label LabelDistinctEnabled;
        protected HiddenField HiddenFieldDistinct;
        protected UpdateProgress UpdateProgress1;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected Panel PanelMain;
        protected ContentPlaceHolder cphContent;
        protected Panel PanelFooter;
        protected ContentPlaceHolder cphFooter;
        protected FooterSticky FooterSticky1;

        protected override void OnInit(EventArgs e)
        {
            // Runs before base.OnInit, so the labels are translated and the role is reset before
            // the content page's init.
            Translate();
            if (!Current.UserIsDesigner())
            {
                // Users who are not designers have their role changed through ChangeRole(null).
                ChangeRole(null);
            }
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Hidden by default and shown only when the application runs in iBuilder mode,
                // together with the iBuilder script.
                this.cssIBuilder.Visible = false;
                if (Current.exporterRunningMode == ExporterMode.IBuilder)
                {
                    WebCommon.AddIBuilderModuleScriptToScriptManager(this.ScriptManager1);
                    this.cssIBuilder.Visible = true;
                }
                this.Header1.SelectedRole = EUserRole.Expert;
                DesignerParamsManager.canChangeDefaultDict = true;
                if (Current.user.DefaultDictionary != null)
                {
                    var dsn = CManagerDicts.GetDictionary(Current.user.DefaultDictionary);
                    if (dsn != null)
                    {
                        // Current.anyDB is set from the default dictionary's driver, so designer
                        // pages start with that database active.
                        Current.anyDB = eXPorter2Worker.DriverManager.Instance.GetDriverByName(dsn.DriverName).anyDB;
                    }
                    else
                    {
                        // A default dictionary that no longer resolves is cleared and the user is
                        // sent to the designer start page with an empty argument.
                        Current.user.DefaultDictionary = null;
                        HistoryManager.Redirect(EPDesigner.GetRedirectAddress(String.Empty));
                    }
                }
                #region Compatibilidad Internet Explorer
                // IE7 emulation unless the content page implements ICustomIECompatibility and
                // supplies its own value.
                string compatible = "IE=EmulateIE7";
                if (this.Page is ICustomIECompatibility)
                {
                    compatible = (this.Page as ICustomIECompatibility).Get_X_UA_Compatible();
                }
                this.lit_X_UA_Compatible.Text = string.Format("<meta http-equiv=\"X-UA-Compatible\" content=\"{0}\" />", compatible);
                #endregion
            }
        }

        private void Translate()
        {
            this.lblDictionary.Text = GetLocalResourceObject("lblDictionary") as string;
            this.LabelDistinctEnabled.Text = GetLocalResourceObject("LabelDistinctEnabled") as string;
        }

        public static void Clear()
        {
            DesignerManager.Clear();
        }

        public eXPorter2Control GetMenu()
        {
            // The menu is taken to be the second control in the menu placeholder; with fewer
            // controls, or one of another type, the result is null.
            if (cphMenu.Controls.Count > 1)
            {
                return cphMenu.Controls[1] as eXPorter2Control;
            }
            return null;
        }

        private EPDesignerParams parameters;
        private EPDesignerParams Parameters
        {
            get
            {
                // The parameters are cached only when Gather succeeds, so after a failure every
                // access tries to gather them again.
                if (parameters == null)
                {
                    var pars = new EPDesignerParams();
                    if (pars.Gather())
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

        protected override void OnPreRender(EventArgs e)
        {
            // The menu's DISTINCT link is pointed at a client function that posts back
            // HiddenFieldDistinct, which raises HiddenFieldDistinct_ValueChanged.
            var epDesignerMaster = GetMenu() as MenuEPDesignerCtrl;
            if (epDesignerMaster != null)
            {
                epDesignerMaster.SetLinkDistinctHref("javascript: EXP_PostBackHiddenField('" + HiddenFieldDistinct.ClientID + "');");
            }
            #region Display de variables de sesión actuales
            // Runs at pre-render, after postback event handlers, so the labels reflect any change
            // those handlers made in the same request.
            if (Parameters != null)
            {
                if (DesignerParamsManager.dictName != null)
                {
                    var dict = CManagerDicts.GetViewDictionary(DesignerParamsManager.dictName);
                    // If the view dictionary is not found, the labels keep their previous text.
                    if (dict != null)
                    {
                        this.LabelDictName.Text = DesignerParamsManager.dictName;
                        this.LabelDSNName.Text = dict.DSN;
                        // With no report name set, the report is labelled as a new EP.
                        this.LabelReportName.Text = (DesignerParamsManager.reportName != null) ? DesignerParamsManager.reportName : "[New EP]";
                        this.LabelDistinctEnabled.Visible = DesignerManager.Distinct;
                    }
                }
                else
                {
                    object resource = GetGlobalResourceObject("WebResources", "SelectDictionary2");
                    if (resource != null)
                    {
                        this.LabelDictName.Text = resource.ToString();
                        this.LabelDSNName.Text = resource.ToString();
                        this.LabelReportName.Text = resource.ToString();
                    }
                }
                string viewName = string.Empty;
                object viewResource = GetGlobalResourceObject("WebResources", "View");
                if (viewResource != null)
                {
                    viewName = viewResource.ToString();
                }
                // QEP reports get the localized "View" text, and all other types get "EP:".
                this.LabelReportType.Text = DesignerParamsManager.reportType == EReport.QEP ? viewName : "EP:";
            }
            #endregion
            base.OnPreRender(e);
        }

        protected void HiddenFieldDistinct_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The posted value is not read; each time the event fires the flag is inverted.
                DesignerManager.Distinct = !DesignerManager.Distinct;
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }
    }
}
