<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrilldownEditTitle" %>
<h2><asp:Label ID="lblCreate" runat="server" Text="Create drilldown" /><asp:Label ID="lblEdit" runat="server" Text="Edit drilldown" /><asp:Label ID="lblCust" runat="server" Text="Customise drilldown" />
<asp:Label ID="lblStep" runat="server" /></h2>
<asp:Panel ID="plName" runat="server">Drilldown: <asp:Label ID="lblName" runat="server" /></asp:Panel>
