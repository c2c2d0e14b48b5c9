<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.DetailsKPIData" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>KPI data</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lblNoData" runat="server" Visible="false" Text="No data." />
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate><asp:GridView ID="gvData" runat="server" DataSource='<%# Container.DataItem %>' AutoGenerateColumns="true" /></ItemTemplate>
<SeparatorTemplate><br /></SeparatorTemplate>
</asp:Repeater>
</form>
</body>
</html>
