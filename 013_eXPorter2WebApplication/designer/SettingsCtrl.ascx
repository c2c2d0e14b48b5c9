<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SettingsCtrl" %>
<%@ Register Src="~/controls/SettingsCtrl.ascx" TagName="SettingsCtrl" TagPrefix="uc" %>
<uc:SettingsCtrl ID="SettingsCtrl1" runat="server" />
