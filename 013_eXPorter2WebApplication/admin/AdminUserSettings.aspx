<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.AdminUserSettings" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/controls/SettingsCtrl.ascx" TagName="SettingsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SettingsCtrl ID="SettingsCtrl1" runat="server" />
</asp:Content>
