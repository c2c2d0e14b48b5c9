<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportLP" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ExportLPGrid.ascx" TagName="ExportLPGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ExportGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<div id="div_Ajax" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Export LPs" />
<asp:Label ID="Label1" runat="server" Text="Tick the LPs (their EPs, processes, dictionaries and owners are exported with them)." />
<uc:ExportLPGrid ID="ExportLPGrid1" runat="server" />
<asp:Label ID="lblError" runat="server" ForeColor="Red" />
<div>
<asp:Label ID="LabelDestinationFolder" runat="server" Text="Destination folder:" />
<ex:eTextBox ID="TextBoxDestFolder" runat="server" />
<asp:Button ID="ButtonBrowseFolder" runat="server" OnClick="ButtonBrowseFolder_Click" Text="Browse..." />
</div>
<div>
<asp:Label ID="LabelFileName" runat="server" Text="File name:" />
<ex:eTextBox ID="TextBoxFileName" runat="server" />
<asp:Button ID="ButtonBrowseFile" runat="server" OnClick="ButtonBrowseFile_Click" Text="Browse..." />
</div>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonNextJS" runat="server" UseSubmitBehavior="false" OnClientClick="document.getElementById(this.id.replace('ButtonNextJS','ButtonNext')).click(); return false;" Text="Export" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Button ID="ButtonNext" runat="server" OnClick="ButtonNext_Click" Text="Export" style="display:none" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:Label ID="lblDataUrl" runat="server" CssClass="exp_dataUrl" style="display:none" />
<asp:DropDownList ID="ddlLPType" runat="server" CssClass="exp_typeChoices" style="display:none" />
</div>
</asp:Content>
