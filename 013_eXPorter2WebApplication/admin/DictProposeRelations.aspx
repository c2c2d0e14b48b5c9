<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictProposeRelations" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DictProposeRelationsGrid.ascx" TagName="DictProposeRelationsGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="../scripts/expJqGridChk.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="lblTitle" runat="server" Text="Relationships the database's foreign keys suggest between the chosen tables: tick those to add." />
<uc:DictProposeRelationsGrid ID="DictProposeRelationsGrid1" runat="server" />
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" /></asp:Panel>
<div id="pnlNotes" runat="server">
<asp:Label ID="lblNote" runat="server" Text="Notes:" />
<asp:Label ID="lblNoteDisDesel" runat="server" Text="Greyed out and not ticked: the relation's columns are not among the dictionary's columns (or appear more than once)." />
<asp:Label ID="lblNoteDisSel" runat="server" Text="Greyed out and ticked: the dictionary has this relation already." />
<asp:Label ID="lblNoteEnab" runat="server" Text="The others can be ticked." />
</div>
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnSave" runat="server" Text="Add the ticked relations" OnClick="btnSave_Click" />
</asp:Content>
