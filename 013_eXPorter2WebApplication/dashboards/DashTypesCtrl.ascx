<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashTypesCtrl" %>
<asp:Label ID="lblSelectTables" runat="server" Text="Dashboard types:" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<ex:ArrowGridView ID="GridViewDashTypes" runat="server" AutoGenerateColumns="false" OnRowEditing="GridViewDashTypes_RowEditing" OnRowDeleting="GridViewDashTypes_RowDeleting">
<Columns>
<asp:BoundField DataField="DashTypeName" HeaderText="Dashboard type" />
<asp:CommandField ShowEditButton="true" EditText="Rename" CausesValidation="false" />
<asp:CommandField ShowDeleteButton="true" DeleteText="Delete" CausesValidation="false" />
</Columns>
</ex:ArrowGridView>
<asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" CausesValidation="false" Text="Add" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" CausesValidation="false" Text="Back" />
<asp:Panel ID="PanelConfirmDelete" runat="server" Visible="false">
<asp:Label ID="LabelConfirmDelete" runat="server" />
<asp:Button ID="ButtonDeleteYes" runat="server" OnClick="ButtonDeleteYes_Click" CausesValidation="false" Text="Yes" />
<asp:Button ID="ButtonDeleteNo" runat="server" OnClick="ButtonDeleteNo_Click" CausesValidation="false" Text="No" />
</asp:Panel>
<asp:Panel ID="PanelAdd" runat="server" Visible="false">
<asp:Label ID="LabelAdd" runat="server" Text="New dashboard type:" />
<ex:eTextBox ID="TextBoxAdd" runat="server" MaxLength="50" />
<asp:Button ID="ButtonAddOK" runat="server" OnClick="ButtonAddOK_Click" ValidationGroup="Add" Text="OK" />
<asp:Button ID="ButtonAddCancel" runat="server" OnClick="ButtonAddCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_Add" runat="server" ControlToValidate="TextBoxAdd" ValidationGroup="Add" Display="Dynamic" Text="Enter the name of the dashboard type." />
<asp:RegularExpressionValidator ID="RegularExpressionValidator_Add" runat="server" ControlToValidate="TextBoxAdd" ValidationGroup="Add" Display="Dynamic" ValidationExpression=".{1,50}" Text="The name may be at most 50 characters long." />
<asp:CustomValidator ID="CustomValidator_Add" runat="server" ControlToValidate="TextBoxAdd" ValidationGroup="Add" Display="Dynamic" OnServerValidate="CustomValidator_Add_ServerValidate" Text="The dashboard type could not be added." />
</asp:Panel>
<asp:Panel ID="PanelEdit" runat="server" Visible="false">
<asp:Label ID="LabelEdit" runat="server" />
<ex:eTextBox ID="TextBoxEdit" runat="server" MaxLength="50" />
<asp:Button ID="ButtonEditOK" runat="server" OnClick="ButtonEditOK_Click" ValidationGroup="Edit" Text="OK" />
<asp:Button ID="ButtonEditCancel" runat="server" OnClick="ButtonEditCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_Edit" runat="server" ControlToValidate="TextBoxEdit" ValidationGroup="Edit" Display="Dynamic" Text="Enter the name of the dashboard type." />
<asp:RegularExpressionValidator ID="RegularExpressionValidator_Edit" runat="server" ControlToValidate="TextBoxEdit" ValidationGroup="Edit" Display="Dynamic" ValidationExpression=".{1,50}" Text="The name may be at most 50 characters long." />
<asp:CustomValidator ID="CustomValidator_Edit" runat="server" ControlToValidate="TextBoxEdit" ValidationGroup="Edit" Display="Dynamic" OnServerValidate="CustomValidator_Edit_ServerValidate" Text="The dashboard type could not be renamed." />
</asp:Panel>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
