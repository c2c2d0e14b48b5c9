<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveEP" MasterPageFile="~/eXPorter2Designer.Master" Title="Save EP" %>
<%@ Register Src="~/designer/SaveEPCtrl.ascx" TagName="SaveEPCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SaveEPCtrl ID="SaveEP1" runat="server" />
</asp:Content>
