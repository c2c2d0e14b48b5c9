<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.GlobalSettings" MasterPageFile="~/eXPorter2Admin.Master" Title="Global settings" %>
<%@ Register Src="~/admin/GlobalSettingsCtrl.ascx" TagName="GlobalSettingsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:GlobalSettingsCtrl ID="GlobalSettings1" runat="server" />
</asp:Content>
