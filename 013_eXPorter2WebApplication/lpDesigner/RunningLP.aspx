<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RunningLP" %>
<%@ Register Src="~/lpDesigner/RunningLPCtrl.ascx" TagName="RunningLPCtrl" TagPrefix="uc" %>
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
  <script type="text/javascript" src='<%= ResolveUrl("~/lpDesigner/LPDesigner.js") %>'></script>
  <uc:RunningLPCtrl ID="RunningLP1" runat="server" />
</form>
</body>
</html>
