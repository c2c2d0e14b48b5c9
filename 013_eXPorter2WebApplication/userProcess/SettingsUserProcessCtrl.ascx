<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SettingsUserProcessCtrl" %>
<%@ Register Src="~/controls/SettingsCtrl.ascx" TagName="SettingsCtrl" TagPrefix="uc" %>
<uc:SettingsCtrl ID="SettingsCtrl1" runat="server" />
