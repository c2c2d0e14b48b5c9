/*
 * Designer page hosting a relations control and its menu; title and menu title both come from
 * RelationsCtrl, and the redirect address appends the text of EPDesignerParams.Print to the page
 * path.
 */
using eXPorter2Common;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;





namespace eXPorter2WebApplication {
    public class Relations : eXPorter2Page<RelationsParams> {
        protected eXPorter2WebApplication.controls.MenuEPRelationsCtrl MenuEPRelationsCtrl1;
        protected RelationsCtrl Relations1;

        protected void Page_Load( object sender, EventArgs e ) {
            SetTitle( Relations1.GetPageTitle() );
        }

        public static string GetRedirectAddress( EPDesignerParams pars ) {
            return string.Format( "~/designer/Relations.aspx{0}", pars.Print() );
        }

        public override string GetMenuTitle() {
            return Relations1.GetMenuTitle();
        }
    }
}
