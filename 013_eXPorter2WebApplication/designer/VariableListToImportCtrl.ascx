<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableListToImportCtrl" %>
<%@ Register Src="~/controls/NoteVarsOfOtherUser.ascx" TagName="NoteVarsOfOtherUser" TagPrefix="uc" %>
<%@ Register Src="~/controls/NoteCannotImportVars.ascx" TagName="NoteCannotImportVars" TagPrefix="uc" %>
<asp:Panel ID="PanelVariableList" runat="server" DefaultButton="ButtonImport">
<asp:Label ID="lblVarList" runat="server" Text="Variables of other users that the report's owner can take over: choose one and Import (or click its name)" />
<uc:NoteVarsOfOtherUser ID="NoteVarsOfOtherUser1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:RadioGridView ID="GridViewVariables" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="20" IDFieldName="Type_Id" OnRowCommand="GridViewVariables_RowCommand" EmptyDataText="There are no variables to import.">
<Columns>
<asp:TemplateField HeaderText="Identifier" SortExpression="NameUpper"><ItemTemplate><asp:LinkButton ID="LinkButtonImport" runat="server" CommandName="ImportVariable" CommandArgument='<%# Eval("Type_Id") %>' Text='<%# Server.HtmlEncode((string)Eval("NameUpper")) %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="Description" HeaderText="Description" SortExpression="Description" />
<asp:BoundField DataField="ColumnType" HeaderText="Data type" SortExpression="ColumnType" />
<asp:BoundField DataField="Value" HeaderText="Value" SortExpression="Value" />
<asp:BoundField DataField="CreatedBy" HeaderText="Created by" SortExpression="CreatedBy" />
</Columns>
</ex:RadioGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="div_Ajax" />
<uc:NoteCannotImportVars ID="NoteCannotImportVars2" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonImport" runat="server" Text="Import" OnClick="ButtonImport_Click" />
</asp:Panel>
