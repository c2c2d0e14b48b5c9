<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashTypes" MasterPageFile="~/eXPorter2Dashboard.master" Title="Dashboard types" %>
<%@ Register Src="~/dashboards/DashTypesCtrl.ascx" TagName="DashTypesCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<script type="text/javascript">
// Selects the whole name in the add and rename boxes when they get the focus.
var exp_dashTypes = { SetSelected: function (textBox) { textBox.select(); } };
</script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DashTypesCtrl ID="DashTypes1" runat="server" />
</asp:Content>
