<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallCancelled" MasterPageFile="~/eXPorter2Install.Master" Title="Installation" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/installation/InstallCancelledCtrl.ascx" TagName="InstallCancelledCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:InstallCancelledCtrl ID="InstallCancelled1" runat="server" />
</asp:Content>
