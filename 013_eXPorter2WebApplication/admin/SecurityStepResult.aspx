<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStepResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStepResultGrid.ascx" TagName="SecurityStepResultGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="Security.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="lblEdit" runat="server" Text="The rights changed as follows." />
<asp:Label ID="lblStoreId" runat="server" CssClass="secStoreIdx" style="display:none" />
<uc:SecurityStepResultGrid ID="SecurityStepResultGrid1" runat="server" />
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" /></asp:Panel>
<asp:Button ID="btnDone" runat="server" OnClick="btnDone_Click" Text="Done" />
</asp:Content>
