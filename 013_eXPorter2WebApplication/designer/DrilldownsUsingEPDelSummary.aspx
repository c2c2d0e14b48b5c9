<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DrilldownsUsingEPDelSummary" MasterPageFile="~/eXPorter2Designer.Master" Title="Deleted drilldowns" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblEdit" runat="server" Text="Deleted drilldowns" /></h2>
<asp:Panel ID="pnlDeleted" runat="server"><asp:Label ID="Label1" runat="server" Text="These drilldowns were deleted:" />
<ul><asp:Repeater ID="repeater1" runat="server"><ItemTemplate><li><%# Server.HtmlEncode(Container.DataItem.ToString()) %></li></ItemTemplate></asp:Repeater></ul></asp:Panel>
<asp:Panel ID="pnlNothingDeleted" runat="server"><asp:Label ID="Label2" runat="server" Text="No drilldown was deleted." /></asp:Panel>
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnDone" runat="server" Text="Done" OnClick="btnDone_Click" />
</asp:Content>
