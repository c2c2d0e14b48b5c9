<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.GoBackCtrl" %>
<%@ Register Src="~/controls/BreadcrumbItemCtrl.ascx" TagName="BreadcrumbItemCtrl" TagPrefix="uc" %>
<asp:Repeater ID="repeater1" runat="server">
<ItemTemplate><uc:BreadcrumbItemCtrl ID="BreadcrumbItemCtrl1" runat="server" /></ItemTemplate>
<SeparatorTemplate> &gt; </SeparatorTemplate>
</asp:Repeater>
