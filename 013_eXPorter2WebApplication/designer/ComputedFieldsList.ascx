<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ComputedFieldsListCtrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<asp:Label ID="lblComputedList" runat="server" Text="Computed fields of the report" />
<ex:RadioGridView ID="GridViewComputedFields" runat="server" AutoGenerateColumns="false" IDFieldName="Name" OnRowCommand="GridViewComputedFields_RowCommand">
<Columns>
<asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkButtonEditCF" runat="server" CommandName="EditCF" CommandArgument='<%# Eval("Name") %>' Text='<%# Server.HtmlEncode((string)Eval("Name")) %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="Description" />
<asp:BoundField DataField="Formula" />
<asp:BoundField DataField="ColumnType" />
<asp:CheckBoxField DataField="Added" HeaderText="In the report" />
</Columns>
</ex:RadioGridView>
<asp:Button ID="ButtonClose" runat="server" Text="Close" OnClick="ButtonClose_Click" />
<asp:Button ID="ButtonRemove" runat="server" Text="Take off the report" OnClick="ButtonRemove_Click" />
<asp:Button ID="ButtonAddToEP" runat="server" Text="Add to the report" OnClick="ButtonAddToEP_Click" />
<asp:Button ID="ButtonDelete" runat="server" Text="Delete" OnClick="ButtonDelete_Click" />
<asp:Button ID="ButtonEdit" runat="server" Text="Edit" OnClick="ButtonEdit_Click" />
<asp:Button ID="ButtonAddComputedField" runat="server" Text="New computed field" OnClick="ButtonAddComputedField_Click" />
<asp:Label ID="lblAddedCompFieldNote" runat="server" Text="A ticked computed field is one of the report's columns." />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
