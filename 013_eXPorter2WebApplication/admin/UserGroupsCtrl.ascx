<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.UserGroupsCtrl" %>
<asp:Label ID="lblSelectTables" runat="server" Text="User groups" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<ex:ArrowGridView ID="GridViewUserGroups" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15" OnRowEditing="GridViewUserGroups_RowEditing" OnRowDeleting="GridViewUserGroups_RowDeleting">
<Columns>
<ex:eBoundField DataField="UsergroupName" HeaderText="User group" SortExpression="UsergroupName" />
<asp:ButtonField CommandName="Edit" Text="Rename" />
<asp:ButtonField CommandName="Delete" Text="Delete" />
</Columns>
</ex:ArrowGridView>
<asp:Panel ID="PanelAdd" runat="server" Visible="false" DefaultButton="ButtonAddOK">
<asp:Label ID="LabelAdd" runat="server" Text="Name of the new user group:" />
<ex:eTextBox ID="TextBoxAdd" runat="server" MaxLength="50" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_Add" runat="server" ControlToValidate="TextBoxAdd" ValidationGroup="add" Display="Dynamic" ErrorMessage="Enter the name of the user group." />
<asp:RegularExpressionValidator ID="RegularExpressionValidator_Add" runat="server" ControlToValidate="TextBoxAdd" ValidationGroup="add" ValidationExpression="^.{1,50}$" Display="Dynamic" ErrorMessage="A user group name has at most 50 characters." />
<asp:CustomValidator ID="CustomValidator_Add" runat="server" ControlToValidate="TextBoxAdd" ValidationGroup="add" OnServerValidate="CustomValidator_Add_ServerValidate" Display="Dynamic" ErrorMessage="The user group could not be added: is the name taken already?" />
<asp:Button ID="ButtonAddOK" runat="server" OnClick="ButtonAddOK_Click" ValidationGroup="add" Text="OK" />
<asp:Button ID="ButtonAddCancel" runat="server" OnClick="ButtonAddCancel_Click" CausesValidation="false" Text="Cancel" />
</asp:Panel>
<asp:Panel ID="PanelEdit" runat="server" Visible="false" DefaultButton="ButtonEditOK">
<asp:Label ID="LabelEdit" runat="server" />
<ex:eTextBox ID="TextBoxEdit" runat="server" MaxLength="50" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_Edit" runat="server" ControlToValidate="TextBoxEdit" ValidationGroup="edit" Display="Dynamic" ErrorMessage="Enter the name of the user group." />
<asp:RegularExpressionValidator ID="RegularExpressionValidator_Edit" runat="server" ControlToValidate="TextBoxEdit" ValidationGroup="edit" ValidationExpression="^.{1,50}$" Display="Dynamic" ErrorMessage="A user group name has at most 50 characters." />
<asp:CustomValidator ID="CustomValidator_Edit" runat="server" ControlToValidate="TextBoxEdit" ValidationGroup="edit" OnServerValidate="CustomValidator_Edit_ServerValidate" Display="Dynamic" ErrorMessage="The user group could not be renamed: is the name taken already?" />
<asp:Button ID="ButtonEditOK" runat="server" OnClick="ButtonEditOK_Click" ValidationGroup="edit" Text="OK" />
<asp:Button ID="ButtonEditCancel" runat="server" OnClick="ButtonEditCancel_Click" CausesValidation="false" Text="Cancel" />
</asp:Panel>
<asp:Panel ID="PanelConfirmDelete" runat="server" Visible="false">
<asp:Label ID="LabelConfirmDelete" runat="server" />
<asp:Button ID="ButtonDeleteYes" runat="server" OnClick="ButtonDeleteYes_Click" CausesValidation="false" Text="Yes" />
<asp:Button ID="ButtonDeleteNo" runat="server" OnClick="ButtonDeleteNo_Click" CausesValidation="false" Text="No" />
</asp:Panel>
</div>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" CausesValidation="false" Text="Back" />
<asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" CausesValidation="false" Text="Add" />
</ContentTemplate></asp:UpdatePanel>
<script type="text/javascript">
var exp_userGroup = { SetSelected: function (box) { box.select(); } };
</script>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
