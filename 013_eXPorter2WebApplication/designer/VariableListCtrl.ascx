<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableListCtrl" %>
<%@ Register Src="~/controls/NoteVarsOfOtherUser.ascx" TagName="NoteVarsOfOtherUser" TagPrefix="uc" %>
<%@ Register Src="~/controls/NoteCannotImportVars.ascx" TagName="NoteCannotImportVars" TagPrefix="uc" %>
<asp:Panel ID="PanelVariableList" runat="server" DefaultButton="ButtonClose">
<asp:Label ID="lblVarList" runat="server" Text="Variables" />
<uc:NoteVarsOfOtherUser ID="NoteVarsOfOtherUser1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:RadioGridView ID="GridViewVariables" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="20" IDFieldName="NameUpper" OnRowCommand="GridViewVariables_RowCommand" EmptyDataText="There are no variables.">
<Columns>
<asp:TemplateField HeaderText="Name" SortExpression="Name"><ItemTemplate><asp:LinkButton ID="LinkButtonEdit" runat="server" CommandName="EditVariable" CommandArgument='<%# Eval("NameUpper") %>' Text='<%# Server.HtmlEncode((string)Eval("Name")) %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="NameUpper" HeaderText="Identifier" SortExpression="NameUpper" />
<asp:BoundField DataField="Description" HeaderText="Description" SortExpression="Description" />
<asp:BoundField DataField="ColumnType" HeaderText="Data type" SortExpression="ColumnType" />
<asp:BoundField DataField="Value" HeaderText="Value" SortExpression="Value" />
</Columns>
</ex:RadioGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="div_Ajax" />
<uc:NoteCannotImportVars ID="NoteCannotImportVars2" runat="server" />
<asp:Button ID="ButtonImport" runat="server" Text="Import" OnClick="ButtonImport_Click" />
<asp:Button ID="ButtonEdit" runat="server" Text="Edit" OnClick="ButtonEdit_Click" />
<asp:Button ID="ButtonAddVariable" runat="server" Text="Add variable" OnClick="ButtonAddVariable_Click" />
<asp:Button ID="ButtonClose" runat="server" Text="Close" OnClick="ButtonClose_Click" />
</asp:Panel>
