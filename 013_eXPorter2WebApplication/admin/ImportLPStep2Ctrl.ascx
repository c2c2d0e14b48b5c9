<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportLPStep2Ctrl" %>
<script type="text/javascript" src="ImportItems.js"></script>
<asp:Label ID="LabelTitle" runat="server" />
<table>
<tr id="TrWarning1" runat="server" visible="false"><td><asp:Label ID="LabelWarning" runat="server" /></td></tr>
<tr id="TrWarning2" runat="server" visible="false"><td>&nbsp;</td></tr>
</table>
<asp:Label ID="LabelSelect" runat="server" Text="Tick the LPs to import and choose for each whether it is created under a new name, replaces an LP of its new owner, or an existing LP is used instead." />
<asp:Label ID="LabelChoose" runat="server" Text="For each LP the dashboards use, choose whether it is created under a new name, replaces an LP of its new owner, or an existing LP is used instead." />
<asp:Label ID="LabelErrorLoading" runat="server" Visible="false" ForeColor="Red" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:CheckBoxGridView ID="GridViewLPs" runat="server" AutoGenerateColumns="false" IDFieldName="LPName" CheckedFieldName="SelectedForImport" OnRowDataBound="GridViewLPs_RowDataBound">
<Columns>
<ex:eBoundField DataField="LPName" HeaderText="LP in the file" />
<ex:eBoundField DataField="LPType" HeaderText="Type" />
<ex:eBoundField DataField="Owner" HeaderText="Owner" />
<asp:TemplateField HeaderText="Import as">
<ItemTemplate>
<table>
<tr><td><asp:RadioButton ID="RBCreate" runat="server" GroupName="Action" Text="New:" /><asp:Label ID="LabelCreate" runat="server" Visible="false" Text="New:" /></td>
<td><asp:TextBox ID="TextBoxCreate" runat="server" />
<asp:CustomValidator ID="CustomValidatorTBCreate" runat="server" ControlToValidate="TextBoxCreate" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_lpImportManager.ValidateCreateRequired" ErrorMessage="Please give the name." />
<asp:CustomValidator ID="CustomValidatorTBCreate2" runat="server" ControlToValidate="TextBoxCreate" Display="None" ClientValidationFunction="exp_lpImportManager.ValidateCreateName" ErrorMessage="The name may hold only letters, digits and _, and must not start with a digit." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate" runat="server" TargetControlID="CustomValidatorTBCreate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate2" runat="server" TargetControlID="CustomValidatorTBCreate2" /></td></tr>
<tr><td><asp:RadioButton ID="RBReplace" runat="server" GroupName="Action" Text="Replace:" /></td>
<td><ex:eDropDownList ID="ddlReplace" runat="server" EmptyItemText="(choose)" EmptyItemValue="" /><asp:HiddenField ID="hfReplace" runat="server" />
<asp:CustomValidator ID="CustomValidatorDDLReplace" runat="server" ControlToValidate="ddlReplace" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_lpImportManager.ValidateReplace" ErrorMessage="Please choose the one to replace." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDLReplace" runat="server" TargetControlID="CustomValidatorDDLReplace" /></td></tr>
<tr id="TRUseExisting1" runat="server"><td><asp:RadioButton ID="RBUseExisting" runat="server" GroupName="Action" Text="Use existing:" /></td></tr>
<tr id="TRUseExisting2" runat="server"><td>
<ex:eDropDownList ID="ddlUseExisting" runat="server" EmptyItemText="(choose)" EmptyItemValue="" /><asp:HiddenField ID="hfUseExisting" runat="server" />
<asp:CustomValidator ID="CustomValidatorDDLUseExisting" runat="server" ControlToValidate="ddlUseExisting" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_lpImportManager.ValidateUseExisting" ErrorMessage="Please choose the one to use." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDLUseExisting" runat="server" TargetControlID="CustomValidatorDDLUseExisting" /></td></tr>
</table>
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
