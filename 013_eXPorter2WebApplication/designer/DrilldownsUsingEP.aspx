<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DrilldownsUsingEP" MasterPageFile="~/eXPorter2Designer.Master" Title="Drilldowns using this report" %>
<%@ Register Src="~/designer/DrilldownsUsingEPGrid.ascx" TagName="DrilldownsUsingEPGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" href="<%= ResolveUrl("~/scripts/jqgrid/ui.jqgrid.min.css") %>" />
<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jquery/jquery.min.js") %>"></script>
<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jqgrid/jquery.jqgrid.min.js") %>"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblEdit" runat="server" Text="Drilldowns using this report" /></h2>
<p>Report: <asp:Label ID="lblEPName" runat="server" /> Dictionary: <asp:Label ID="lblDictName" runat="server" /></p>
<p>These drilldowns are made over this report. Tick the ones to delete.</p>
<asp:Label ID="lblError" runat="server" />
<uc:DrilldownsUsingEPGrid ID="DrilldownsUsingEPGrid1" runat="server" />
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnDelete" runat="server" Text="Delete ticked drilldowns" OnClick="btnDelete_Click" />
</asp:Content>
