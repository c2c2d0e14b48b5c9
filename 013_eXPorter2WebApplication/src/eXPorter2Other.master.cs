/*
 * Master page that, on first load, registers the IBuilder module script and shows its stylesheet
 * only when Current.exporterRunningMode is ExporterMode.IBuilder. GetHeader gives CommonMaster the
 * Header1 control.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using System;

namespace eXPorter2WebApplication
{
    public partial class eXPorter2Other : CommonMaster
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                cssIBuilder.Visible = false;
                if (Current.exporterRunningMode == ExporterMode.IBuilder)
                {
                    WebLogic.WebCommon.AddIBuilderModuleScriptToScriptManager(ScriptManager1);
                    cssIBuilder.Visible = true;
                }
            }
        }

        protected override IHeader GetHeader()
        {
            return Header1;
        }
    }
}
