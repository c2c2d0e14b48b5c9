<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.BreadcrumbItemCtrl" %>
<asp:HyperLink ID="lnkItem" runat="server" />
