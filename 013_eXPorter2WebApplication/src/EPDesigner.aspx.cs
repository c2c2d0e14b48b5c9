/*
 * Code-behind for the EP designer page: it titles itself from the embedded designer control,
 * exposes that control and the master page's menu, and builds redirect addresses. The opening
 * helpers come in pairs: a Format method returns a template with one free {0}, and its partner
 * fills that slot with the URL-encoded view or EP name.
 */
using System;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Utils;
using eXPorter2Worker;
using eXPorter2WebApplication.controls;
using eXPorter2Common;

namespace eXPorter2WebApplication {
    public partial class EPDesigner : eXPorter2Page<EPDesignerParams>, ICustomIECompatibility {
        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(EPDesigner1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars) {
            return String.Format("~/designer/EPDesigner.aspx{0}", pars.Print());
        }

        /// <summary>
        /// Opens the designer with selColTab=True, passing dictName to Utils.BuildUrl for the {0}
        /// slot.
        /// </summary>
        public static string GetRedirectAddress(string dictName) {
            return Utils.BuildUrl("~/designer/EPDesigner.aspx?selColTab=True&dictName={0}", dictName);
        }

        public static string GetRedirectAddressForOpeningView(string viewName) {
            return String.Format(GetRedirectAddressFormatForOpeningView(), Utils.UrlEncode(viewName));
        }

        public static string GetRedirectAddressFormatForOpeningView() {
            // BuildUrl uses up the first {0} with DesignerParamsManager.dictName. The &view={0}
            // appended afterwards stays a fresh placeholder for the String.Format call in
            // GetRedirectAddressForOpeningView.
            return Utils.BuildUrl("~/designer/EPDesigner.aspx?selColTab=True&dictName={0}", DesignerParamsManager.dictName) + "&view={0}";
        }

        public static string GetRedirectAddressForOpeningEP(string epName) {
            return String.Format(GetRedirectAddressFormatForOpeningEP(), Utils.UrlEncode(epName));
        }

        public static string GetRedirectAddressFormatForOpeningEP() {
            return Utils.BuildUrl("~/designer/EPDesigner.aspx?selColTab=True&dictName={0}", DesignerParamsManager.dictName) + "&ep={0}";
        }

        public MenuEPDesignerCtrl GetMenu() {
            // Both casts assume the page runs under the eXPorter2Designer master and that its menu
            // is a MenuEPDesignerCtrl. Any other master or menu throws InvalidCastException.
            return (MenuEPDesignerCtrl)((eXPorter2Designer)this.Master).GetMenu();
        }

        public override string GetMenuTitle() {
            return EPDesigner1.GetMenuTitle();
        }

        public EPDesignerCtrl GetEPDesignerCtrl() {
            return EPDesigner1;
        }
        public string Get_X_UA_Compatible() {
            return "IE=edge";
        }
    }
}
