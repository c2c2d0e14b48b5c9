<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryCriteriaCtrl" %>
<asp:Label ID="lblTitle" runat="server" Text="Dictionary criteria: conditions every report over this dictionary keeps" />
<asp:Panel ID="pnlDictCriteria" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<asp:Panel ID="Panel1" runat="server">
<ex:RadioGridView ID="GridViewCriteria" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20">
<Columns>
<asp:TemplateField HeaderText="And/Or"><ItemTemplate><%# Eval("AndOr") == DBNull.Value ? "" : ((bool)Eval("AndOr") ? "And" : "Or") %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="TableDescription" HeaderText="Table" />
<asp:BoundField DataField="ColumnDescription" HeaderText="Column" />
<asp:BoundField DataField="ARToperation" HeaderText="Operation" />
<asp:BoundField DataField="ARTcriteria" HeaderText="Value" />
<asp:CheckBoxField DataField="ApplyToAllTables" HeaderText="All tables" />
</Columns>
</ex:RadioGridView>
</asp:Panel>
<asp:Button ID="ButtonAdd" runat="server" Text="Add" OnClick="ButtonAdd_Click" />
<asp:Button ID="ButtonEdit" runat="server" Text="Edit" OnClick="ButtonEdit_Click" />
<asp:Button ID="ButtonRemove" runat="server" Text="Remove" OnClick="ButtonRemove_Click" />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
