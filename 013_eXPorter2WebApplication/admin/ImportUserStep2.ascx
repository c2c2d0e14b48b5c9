<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserStep2Ctrl" %>
<script type="text/javascript" src="ImportUserStep2.js"></script>
<asp:Label ID="LabelTitle" runat="server" />
<table>
<tr id="TrWarning1" runat="server" visible="false"><td><asp:Label ID="LabelWarning" runat="server" /></td></tr>
<tr id="TrWarning2" runat="server" visible="false"><td>&nbsp;</td></tr>
</table>
<asp:Label ID="Label1" runat="server" Text="Tick the users and user groups to import and give each the name it gets here (a name already in use can't be taken)." />
<asp:Label ID="LabelErrorLoading" runat="server" Visible="false" ForeColor="Red" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:CheckBoxGridView ID="GridViewUsers" runat="server" AutoGenerateColumns="false" IDFieldName="UserName" CheckedFieldName="SelectedForImport" OnRowDataBound="GridViewUsers_RowDataBound">
<Columns>
<ex:eBoundField DataField="UserName" HeaderText="User name in the file" />
<ex:eBoundField DataField="UsergroupName" HeaderText="User group" />
<asp:TemplateField HeaderText="Import as">
<ItemTemplate>
<asp:TextBox ID="TextBoxCreate" runat="server" />
<asp:CustomValidator ID="CustomValidatorTBCreate" runat="server" ControlToValidate="TextBoxCreate" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_userImportManager.ValidateUserRequired" ErrorMessage="Please give the user's name." />
<asp:CustomValidator ID="CustomValidatorTBCreate2" runat="server" ControlToValidate="TextBoxCreate" Display="None" ClientValidationFunction="exp_userImportManager.ValidateUserFree" ErrorMessage="A user of this name exists already." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate" runat="server" TargetControlID="CustomValidatorTBCreate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate2" runat="server" TargetControlID="CustomValidatorTBCreate2" />
</ItemTemplate>
</asp:TemplateField>
</Columns>
</ex:CheckBoxGridView>
<ex:CheckBoxGridView ID="GridViewUsergroups" runat="server" AutoGenerateColumns="false" IDFieldName="UsergroupName" CheckedFieldName="SelectedForImport" OnRowDataBound="GridViewUsergroups_RowDataBound">
<Columns>
<ex:eBoundField DataField="UsergroupName" HeaderText="User group in the file" />
<asp:TemplateField HeaderText="Import as">
<ItemTemplate>
<asp:TextBox ID="TextBoxCreate" runat="server" />
<asp:CustomValidator ID="CustomValidatorTBCreate" runat="server" ControlToValidate="TextBoxCreate" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_userImportManager.ValidateUsergroupRequired" ErrorMessage="Please give the user group's name." />
<asp:CustomValidator ID="CustomValidatorTBCreate2" runat="server" ControlToValidate="TextBoxCreate" Display="None" ClientValidationFunction="exp_userImportManager.ValidateUsergroupFree" ErrorMessage="A user group of this name exists already." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate" runat="server" TargetControlID="CustomValidatorTBCreate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate2" runat="server" TargetControlID="CustomValidatorTBCreate2" />
</ItemTemplate>
</asp:TemplateField>
</Columns>
</ex:CheckBoxGridView>
</div>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" CausesValidation="false" Text="Back" />
<asp:Button ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" Text="Next" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
