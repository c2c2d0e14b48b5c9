<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.PreviewDashboard" %>
<%@ Register Src="~/dashboards/PreviewDashboardCtrl.ascx" TagName="PreviewDashboardCtrl" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <title></title>
  <asp:PlaceHolder ID="phCSSJS" runat="server"></asp:PlaceHolder>
</head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <uc:PreviewDashboardCtrl ID="PreviewDashboard1" runat="server" />
</form>
</body>
</html>
