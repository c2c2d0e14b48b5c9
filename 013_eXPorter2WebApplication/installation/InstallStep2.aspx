<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStep2" MasterPageFile="~/eXPorter2Install.Master" Title="Installation" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/installation/InstallStep2.ascx" TagName="InstallStep2Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:InstallStep2Ctrl ID="InstallStep2_1" runat="server" />
</asp:Content>
