<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDictStep5" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportDictStep5Grid.ascx" TagName="ImportDictStep5Grid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ImportDict.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<div id="div_Ajax" runat="server">
<asp:Label ID="LabelTitle" runat="server" />
<uc:ImportDictStep5Grid ID="ImportDictStep5Grid1" runat="server" />
<asp:Label ID="lblNote" runat="server" Text="The tables in the file: give the schema and table each table stands for in the database here (double-click a row to change them; empty keeps the name)." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Label ID="lblError" runat="server" ForeColor="Red" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonRemoveMapping" runat="server" OnClick="ButtonRemoveMapping_Click" Text="Remove the mapping" />
<asp:Button ID="ButtonNext" runat="server" OnClick="ButtonNext_Click" Text="Next" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<div style="display:none">
<asp:Label ID="lblIndex" runat="server" CssClass="exp_importIndex" />
<asp:Label ID="lblImportType" runat="server" CssClass="exp_importType" />
<asp:Label ID="lblForRunVarsDict" runat="server" CssClass="exp_forRunVarsDict" />
</div>
</div>
</asp:Content>
