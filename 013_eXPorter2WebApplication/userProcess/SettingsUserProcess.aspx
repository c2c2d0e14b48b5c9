<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SettingsUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/SettingsUserProcessCtrl.ascx" TagName="SettingsUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SettingsUserProcessCtrl ID="SettingsUserProcess1" runat="server" />
</asp:Content>
