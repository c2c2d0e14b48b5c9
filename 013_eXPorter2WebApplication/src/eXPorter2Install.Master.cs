/*
 * Master for install pages: it registers the localized installMaster.js on every request. On first
 * load it shows the IBuilder stylesheet and adds the IBuilder module script only when running in
 * IBuilder mode.
 */
using System;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class eXPorter2Install : CommonMaster
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/installMaster.js");

            if (!this.IsPostBack)
            {
                this.cssIBuilder.Visible = false;
                if (eXPorter2Logic.Current.exporterRunningMode == eXPorter2Common.ExporterMode.IBuilder)
                {
                    // add IBuilder javascript
                    WebCommon.AddIBuilderModuleScriptToScriptManager(this.ScriptManager1);

                    // custom css
                    this.cssIBuilder.Visible = true;
                }
            }

        }

        #region CommonMaster

        /// <summary>
        /// Supplies Header1 as the header that CommonMaster works with.
        /// </summary>
        protected override IHeader GetHeader()
        {
            return Header1;
        }
        #endregion
    }
}
