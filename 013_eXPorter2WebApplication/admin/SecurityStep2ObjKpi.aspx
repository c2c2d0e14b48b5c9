<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2ObjKpi" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStep2ObjKpiGrid.ascx" TagName="Grid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="Security.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="lblEdit" runat="server" Text="Choose the KPI whose rights to set." />
<uc:Grid ID="SecurityStep2ObjKpiGrid1" runat="server" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" Text="Back" />
</asp:Content>
