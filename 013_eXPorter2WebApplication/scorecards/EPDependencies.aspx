<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.EPDependencies" MasterPageFile="~/eXPorter2Scorecard.master" Title="EP dependencies" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="Label2" runat="server" Text="KPIs using EP" /> <asp:Label ID="lblName" runat="server" /></h2>
<table>
<tr><td>EP</td><td><asp:Label ID="lblEP" runat="server" /></td></tr>
<tr id="trEPBased" runat="server"><td>KPIs on the EP</td><td><asp:Repeater ID="repeaterEPBased" runat="server"><ItemTemplate><%# Container.DataItem %></ItemTemplate><SeparatorTemplate>, </SeparatorTemplate></asp:Repeater></td></tr>
<tr id="trKpiBased" runat="server"><td>KPIs based on them</td><td><asp:Repeater ID="repeaterKpiBased" runat="server"><ItemTemplate><%# Container.DataItem %></ItemTemplate><SeparatorTemplate>, </SeparatorTemplate></asp:Repeater></td></tr>
</table>
</asp:Content>
