<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrilldownSetEditTitle" %>
<h2><asp:Label ID="lblCreate" runat="server" Text="Create drilldown set" /><asp:Label ID="lblEdit" runat="server" Text="Edit drilldown set" /><asp:Label ID="lblCust" runat="server" Text="Customise drilldown set" />
<asp:Label ID="lblStep" runat="server" /></h2>
<asp:Panel ID="plName" runat="server">Drilldown set: <asp:Label ID="lblName" runat="server" /></asp:Panel>
