<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.GlobalSettings" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/GlobalSettingsCtrl.ascx" TagName="GlobalSettingsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:GlobalSettingsCtrl ID="GlobalSettings1" runat="server" />
</asp:Content>
