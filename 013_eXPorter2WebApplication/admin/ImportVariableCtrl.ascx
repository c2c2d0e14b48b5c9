<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportVariableCtrl" %>
<script type="text/javascript" src="ImportItems.js"></script>
<asp:Label ID="LabelTitle" runat="server" />
<table>
<tr id="TrWarning1" runat="server" visible="false"><td><asp:Label ID="LabelWarning" runat="server" /></td></tr>
<tr id="TrWarning2" runat="server" visible="false"><td>&nbsp;</td></tr>
</table>
<asp:Label ID="Label1" runat="server" Text="The EPs use these variables: for each choose whether it is created under a new name, replaces a variable of its new owner, or an existing one is used instead." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:ArrowGridView ID="GridViewVariables" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewVariables_RowDataBound">
<Columns>
<ex:eBoundField DataField="VariableName" HeaderText="Variable in the file" />
<ex:eBoundField DataField="Description" HeaderText="Description" />
<ex:eBoundField DataField="VariableType" HeaderText="Kind" />
<ex:eBoundField DataField="DataType" HeaderText="Data type" />
<ex:eBoundField DataField="OldOwner" HeaderText="Owner in the file" />
<ex:eBoundField DataField="NewOwner" HeaderText="Owner here" />
<asp:TemplateField HeaderText="Import as">
<ItemTemplate>
<table>
<tr><td><asp:RadioButton ID="RBCreate" runat="server" GroupName="Action" Text="New:" /><asp:Label ID="LabelCreate" runat="server" Visible="false" Text="New:" /></td>
<td><asp:TextBox ID="TextBoxCreate" runat="server" />
<asp:CustomValidator ID="CustomValidatorTBCreate" runat="server" ControlToValidate="TextBoxCreate" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_varImportManager.ValidateCreateRequired" ErrorMessage="Please give the name." />
<asp:CustomValidator ID="CustomValidatorTBCreate2" runat="server" ControlToValidate="TextBoxCreate" Display="None" ClientValidationFunction="exp_varImportManager.ValidateCreateName" ErrorMessage="The name may hold only letters, digits and _, and must not start with a digit." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate" runat="server" TargetControlID="CustomValidatorTBCreate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate2" runat="server" TargetControlID="CustomValidatorTBCreate2" /></td></tr>
<tr><td><asp:RadioButton ID="RBReplace" runat="server" GroupName="Action" Text="Replace:" /></td>
<td><ex:eDropDownList ID="ddlReplace" runat="server" EmptyItemText="(choose)" EmptyItemValue="" /><asp:HiddenField ID="hfReplace" runat="server" />
<asp:CustomValidator ID="CustomValidatorDDLReplace" runat="server" ControlToValidate="ddlReplace" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_varImportManager.ValidateReplace" ErrorMessage="Please choose the one to replace." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDLReplace" runat="server" TargetControlID="CustomValidatorDDLReplace" /></td></tr>
<tr><td><asp:RadioButton ID="RBUseExisting" runat="server" GroupName="Action" Text="Use existing:" /></td><td>
<ex:eDropDownList ID="ddlUseExisting" runat="server" EmptyItemText="(choose)" EmptyItemValue="" /><asp:HiddenField ID="hfUseExisting" runat="server" />
<asp:CustomValidator ID="CustomValidatorDDLUseExisting" runat="server" ControlToValidate="ddlUseExisting" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_varImportManager.ValidateUseExisting" ErrorMessage="Please choose the one to use." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDLUseExisting" runat="server" TargetControlID="CustomValidatorDDLUseExisting" /></td></tr>
</table>
</ItemTemplate>
</asp:TemplateField>
</Columns>
</ex:ArrowGridView>
</div>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" CausesValidation="false" Text="Back" />
<asp:Button ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" Text="Next" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
