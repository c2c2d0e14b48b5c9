<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.PredefinedVariables" MasterPageFile="~/eXPorter2LPDesigner.Master" Title="Predefined Variables" %>
<%@ Register Src="~/lpDesigner/ParametersPredefinedVariables.ascx" TagName="PredefinedVariablesGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" href="<%= ResolveUrl("~/scripts/jqgrid/ui.jqgrid.min.css") %>" />
<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jquery/jquery.min.js") %>"></script>
<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jqgrid/jquery.jqgrid.min.js") %>"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="LabelTitle" runat="server" Text="Predefined variables of the reports of this LP" /></h2>
<asp:Label ID="Label2" runat="server" Text="The values of these variables are used by every report that uses them." />
<asp:Label ID="Label1" runat="server" Text="Click a variable to change its value." />
<%-- The grid script reads the data store index and the address of the details page from these labels. --%>
<asp:Label ID="lblStoreIdx" runat="server" style="display:none" />
<asp:Label ID="lblDetailsLink" runat="server" style="display:none" />
<uc:PredefinedVariablesGrid ID="PredefinedVariablesGrid1" runat="server" />
<asp:Label ID="lblError" runat="server" />
<div id="pnlNotes" runat="server">
<asp:Label ID="lblNote" runat="server" Text="Notes:" />
<asp:Label ID="lblNoteDisDesel" runat="server" Text="A variable shown disabled can't be edited: none of the reports using it may be modified by you." />
<asp:Label ID="lblNoteEnab" runat="server" Text="A variable of another user can be edited when you may modify a report that uses it." />
</div>
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
</asp:Content>
