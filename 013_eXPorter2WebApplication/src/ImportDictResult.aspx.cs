namespace eXPorter2WebApplication
{
  using System;
  using eXPorter2Common;

  public partial class ImportDictResult : ImportPage<ImportParams>
  {
    protected void Page_Load(object sender, EventArgs e)
    {
      SetTitle(ImportDictResult1.GetPageTitle());
    }

    public static string GetRedirectAddressForJavascript(int index, EImportType importType)
    {
      return string.Format("ImportDictResult.aspx?index={0}&importType={1}", index, (int)importType);
    }
  }
}
