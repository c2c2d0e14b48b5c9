<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStep3" MasterPageFile="~/eXPorter2Install.Master" Title="Installation" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/installation/InstallStep3.ascx" TagName="InstallStep3Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:InstallStep3Ctrl ID="InstallStep3_1" runat="server" />
</asp:Content>
