<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStep0" MasterPageFile="~/eXPorter2Install.Master" Title="Installation" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/installation/InstallStep0.ascx" TagName="InstallStep0Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:InstallStep0Ctrl ID="InstallStep0_1" runat="server" />
</asp:Content>
