/*
 * Designer page that hosts CopyEPFilesCtrl, takes its page and menu titles from that control, and
 * builds the two URLs that open it. Both URLs read the report and dictionary names from the static
 * DesignerParamsManager fields, so those fields must be set before either builder is called.
 */
using System;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class CopyEPFiles : eXPorter2Page<CopyEPFilesParams>
    {
        protected CopyEPFilesCtrl CopyEPFiles1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
            this.SetTitle(this.CopyEPFiles1.GetPageTitle());
        }

        /// <summary>
        /// Builds the same URL as GetRedirectAddressForOpen, with epProperties=1 added.
        /// </summary>
        public static string GetRedirectAddressForProperties()
        {
            return String.Format("~/designer/CopyEPFiles.aspx?ep={0}&dictName={1}&epProperties=1", Utils.UrlEncode(DesignerParamsManager.reportName),
                Utils.UrlEncode(DesignerParamsManager.dictName));
        }

        public static string GetRedirectAddressForOpen()
        {
            return String.Format("~/designer/CopyEPFiles.aspx?ep={0}&dictName={1}", Utils.UrlEncode(DesignerParamsManager.reportName), Utils.UrlEncode(DesignerParamsManager.dictName));
        }


        public override string GetMenuTitle()
        {
            return CopyEPFiles1.GetMenuTitle();
        }
    }
}
