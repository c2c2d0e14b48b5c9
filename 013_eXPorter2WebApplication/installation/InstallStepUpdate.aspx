<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStepUpdate" MasterPageFile="~/eXPorter2Install.Master" Title="Installation" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/installation/InstallStepUpdateCtrl.ascx" TagName="InstallStepUpdateCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:InstallStepUpdateCtrl ID="InstallStepUpdate1" runat="server" />
</asp:Content>
