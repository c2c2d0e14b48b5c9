/*
 * Hosts the user-process import control, sets the page title from that control, and builds this
 * page's relative address.
 */
using System;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
public partial class ImportUserProcess : ImportPage<ImportParams>
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SetTitle(this.ImportUserProcess1.GetPageTitle());
    }

    public static string GetRedirectAddress(int index, EImportType importType)
    {
        // The import type travels as its integer value.
        return string.Format("~/admin/ImportUserProcess.aspx?index={0}&importType={1}", index, (int)importType);
    }
}
}
