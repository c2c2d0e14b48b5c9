<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStep4" MasterPageFile="~/eXPorter2Install.Master" Title="Installation" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/installation/InstallStep4Ctrl.ascx" TagName="InstallStep4Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:InstallStep4Ctrl ID="InstallStep4_1" runat="server" />
</asp:Content>
