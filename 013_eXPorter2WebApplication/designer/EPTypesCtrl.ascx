<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EPTypesCtrl" %>
<asp:Label ID="lblSelectTables" runat="server" Text="EP types" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <div id="Div_ajax" runat="server">
      <ex:ArrowGridView ID="GridViewEPTypes" runat="server" AutoGenerateColumns="false" OnRowEditing="GridViewEPTypes_RowEditing" OnRowDeleting="GridViewEPTypes_RowDeleting">
        <Columns>
          <asp:BoundField DataField="EPTypeName" HeaderText="EP type" />
          <asp:ButtonField CommandName="Edit" Text="Rename" />
          <asp:ButtonField CommandName="Delete" Text="Delete" />
        </Columns>
      </ex:ArrowGridView>
      <asp:Button ID="ButtonAdd" runat="server" Text="Add" OnClick="ButtonAdd_Click" CausesValidation="false" />
      <asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" CausesValidation="false" />
      <asp:Panel ID="PanelConfirmDelete" runat="server" Visible="false">
        <asp:Label ID="LabelConfirmDelete" runat="server" />
        <asp:Button ID="ButtonDeleteYes" runat="server" Text="Yes" OnClick="ButtonDeleteYes_Click" CausesValidation="false" />
        <asp:Button ID="ButtonDeleteNo" runat="server" Text="No" OnClick="ButtonDeleteNo_Click" CausesValidation="false" />
      </asp:Panel>
      <asp:Panel ID="PanelAdd" runat="server" Visible="false">
        <asp:Label ID="LabelAdd" runat="server" Text="Name of the new EP type:" />
        <ex:eTextBox ID="TextBoxAdd" runat="server" MaxLength="50" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_Add" runat="server" ControlToValidate="TextBoxAdd" ValidationGroup="Add" Display="Dynamic" ErrorMessage="Enter the name." />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator_Add" runat="server" ControlToValidate="TextBoxAdd" ValidationGroup="Add" Display="Dynamic" ValidationExpression="^[\s\S]{1,50}$" ErrorMessage="The name can have up to 50 characters." />
        <asp:CustomValidator ID="CustomValidator_Add" runat="server" ControlToValidate="TextBoxAdd" ValidationGroup="Add" Display="Dynamic" OnServerValidate="CustomValidator_Add_ServerValidate" />
        <asp:Button ID="ButtonAddOK" runat="server" Text="OK" OnClick="ButtonAddOK_Click" ValidationGroup="Add" />
        <asp:Button ID="ButtonAddCancel" runat="server" Text="Cancel" OnClick="ButtonAddCancel_Click" CausesValidation="false" />
      </asp:Panel>
      <asp:Panel ID="PanelEdit" runat="server" Visible="false">
        <asp:Label ID="LabelEdit" runat="server" />
        <ex:eTextBox ID="TextBoxEdit" runat="server" MaxLength="50" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_Edit" runat="server" ControlToValidate="TextBoxEdit" ValidationGroup="Edit" Display="Dynamic" ErrorMessage="Enter the name." />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator_Edit" runat="server" ControlToValidate="TextBoxEdit" ValidationGroup="Edit" Display="Dynamic" ValidationExpression="^[\s\S]{1,50}$" ErrorMessage="The name can have up to 50 characters." />
        <asp:CustomValidator ID="CustomValidator_Edit" runat="server" ControlToValidate="TextBoxEdit" ValidationGroup="Edit" Display="Dynamic" OnServerValidate="CustomValidator_Edit_ServerValidate" />
        <asp:Button ID="ButtonEditOK" runat="server" Text="OK" OnClick="ButtonEditOK_Click" ValidationGroup="Edit" />
        <asp:Button ID="ButtonEditCancel" runat="server" Text="Cancel" OnClick="ButtonEditCancel_Click" CausesValidation="false" />
      </asp:Panel>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<script type="text/javascript">
var exp_epTypes = { SetSelected: function (textBox) { if (textBox && textBox.select) textBox.select(); } };
</script>
