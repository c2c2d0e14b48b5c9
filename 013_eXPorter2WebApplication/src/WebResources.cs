using System.Web.UI;

// Scripts embedded in this assembly that pages register by resource name (csproj EmbeddedResource items).
[assembly: WebResource("eXPorter2WebApplication.controls.WaitPanelCtrl.js", "text/javascript")]
[assembly: WebResource("eXPorter2WebApplication.common.js", "text/javascript")]
[assembly: WebResource("eXPorter2WebApplication.MultipleRequests.js", "text/javascript")]
[assembly: WebResource("eXPorter2WebApplication.controls.EPExportResultsCtrl.js", "text/javascript")]
[assembly: WebResource("eXPorter2WebApplication.controls.Preview.js", "text/javascript")]
[assembly: WebResource("eXPorter2WebApplication.controls.ArtificialFlan.js", "text/javascript")]
[assembly: WebResource("eXPorter2WebApplication.controls.menu.OpenLogWindow.js", "text/javascript")]
