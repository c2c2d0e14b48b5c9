<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.DictDependencyList" %>
<asp:Label ID="LabelTitle" runat="server" />
<asp:Repeater ID="RepeaterErrors" runat="server"><HeaderTemplate><ul></HeaderTemplate><ItemTemplate><li><%# Container.DataItem %></li></ItemTemplate><FooterTemplate></ul></FooterTemplate></asp:Repeater>
