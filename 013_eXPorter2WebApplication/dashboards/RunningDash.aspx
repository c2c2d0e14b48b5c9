<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RunningDash" %>
<%@ Register Src="~/dashboards/RunningDashCtrl.ascx" TagName="RunningDashCtrl" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server">
  <title></title>
  <asp:PlaceHolder ID="phCSSJS" runat="server"></asp:PlaceHolder>
  <span id="cssIBuilder" runat="server"></span>
</head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <uc:RunningDashCtrl ID="RunningDash1" runat="server" />
</form>
</body>
</html>
