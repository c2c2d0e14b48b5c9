<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.Settings" MasterPageFile="~/eXPorter2Other.master" %>
<%@ Register Src="~/designer/SettingsCtrl.ascx" TagName="SettingsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SettingsCtrl ID="Settings1" runat="server" />
</asp:Content>
