<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.KpiRelationsCtrl" %>
<table>
<tr id="trDesc" runat="server"><td>KPIs based on it</td><td><asp:Repeater ID="repeaterDesc" runat="server"><ItemTemplate><%# Container.DataItem %></ItemTemplate><SeparatorTemplate>, </SeparatorTemplate></asp:Repeater></td></tr>
<tr><td>This KPI</td><td><asp:Label ID="lblThis" runat="server" /></td></tr>
<tr id="trBase" runat="server"><td>Based on KPIs</td><td><asp:Repeater ID="repeaterBase" runat="server"><ItemTemplate><%# Container.DataItem %></ItemTemplate><SeparatorTemplate>, </SeparatorTemplate></asp:Repeater></td></tr>
<tr id="trEPBased" runat="server"><td>EP-based KPI</td><td><asp:Label ID="lblEPBased" runat="server" /></td></tr>
<tr><td>EP</td><td><asp:Label ID="lblEP" runat="server" /></td></tr>
</table>
