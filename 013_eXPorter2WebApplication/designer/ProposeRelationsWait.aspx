<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeRelationsWait" MasterPageFile="~/eXPorter2Designer.Master" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Looking for routes between the ticked tables; please wait..." />
<asp:Button ID="btnWork" runat="server" Text="Go on" OnClick="btnWork_Click" />
<script type="text/javascript">
jQuery(function () {
setTimeout(function () { document.getElementById('<%= btnWork.ClientID %>').click(); }, 100);
});
</script>
</asp:Content>
