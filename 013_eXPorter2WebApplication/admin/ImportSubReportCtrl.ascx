<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportSubReportCtrl" %>
<script type="text/javascript" src="ImportItems.js"></script>
<asp:Label ID="LabelTitle" runat="server" />
<table>
<tr id="TrWarning1" runat="server" visible="false"><td><asp:Label ID="LabelWarning" runat="server" /></td></tr>
<tr id="TrWarning2" runat="server" visible="false"><td>&nbsp;</td></tr>
</table>
<asp:Label ID="Label1" runat="server" Text="The EPs use these sub-reports (views and EPs): for each choose whether it is created under a new name, replaces one of its dictionary here, or an existing one is used instead. A sub-report only an existing report uses is not imported." />
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:ArrowGridView ID="GridViewSubReports" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnRowDataBound="GridViewSubReports_RowDataBound">
<Columns>
<ex:eBoundField DataField="ReportName" HeaderText="Sub-report in the file" />
<ex:eBoundField DataField="ReportType" HeaderText="Kind" />
<ex:eBoundField DataField="OldDictName" HeaderText="Dictionary in the file" />
<ex:eBoundField DataField="NewDictName" HeaderText="Dictionary here" />
<asp:TemplateField HeaderText="Import as">
<ItemTemplate>
<table>
<tr><td><asp:RadioButton ID="RBCreate" runat="server" GroupName="Action" Text='<%# Eval("CreateNew") %>' /><asp:Label ID="LabelCreate" runat="server" Visible="false" Text="New:" /></td>
<td><asp:TextBox ID="TextBoxCreate" runat="server" />
<asp:CustomValidator ID="CustomValidatorTBCreate" runat="server" ControlToValidate="TextBoxCreate" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_subReportImportManager.ValidateCreateRequired" ErrorMessage='<%# Eval("NameMissing") %>' />
<asp:CustomValidator ID="CustomValidatorTBCreate2" runat="server" ControlToValidate="TextBoxCreate" Display="None" ClientValidationFunction="exp_subReportImportManager.ValidateCreateName" ErrorMessage='<%# Eval("NameInvalid") %>' />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate" runat="server" TargetControlID="CustomValidatorTBCreate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate2" runat="server" TargetControlID="CustomValidatorTBCreate2" /></td></tr>
<tr><td><asp:RadioButton ID="RBReplace" runat="server" GroupName="Action" Text='<%# Eval("ReplaceExisting") %>' /></td>
<td><ex:eDropDownList ID="ddlReplace" runat="server" EmptyItemText="(choose)" EmptyItemValue="" /><asp:HiddenField ID="hfReplace" runat="server" />
<asp:CustomValidator ID="CustomValidatorDDLReplace" runat="server" ControlToValidate="ddlReplace" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_subReportImportManager.ValidateReplace" ErrorMessage="Please choose the one to replace." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDLReplace" runat="server" TargetControlID="CustomValidatorDDLReplace" /></td></tr>
<tr><td><asp:RadioButton ID="RBUseExisting" runat="server" GroupName="Action" Text='<%# Eval("UseExisting") %>' /></td><td>
<ex:eDropDownList ID="ddlUseExisting" runat="server" EmptyItemText="(choose)" EmptyItemValue="" /><asp:HiddenField ID="hfUseExisting" runat="server" />
<asp:CustomValidator ID="CustomValidatorDDLUseExisting" runat="server" ControlToValidate="ddlUseExisting" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_subReportImportManager.ValidateUseExisting" ErrorMessage="Please choose the one to use." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDLUseExisting" runat="server" TargetControlID="CustomValidatorDDLUseExisting" /></td></tr>
</table><asp:HiddenField ID="hfReportType" runat="server" /><asp:HiddenField ID="hfRelIndex" runat="server" />
</ItemTemplate>
</asp:TemplateField>
</Columns>
</ex:ArrowGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel2"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender2" runat="server" TargetControlID="UpdateProgress2" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:HiddenField ID="hfSkip" runat="server" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" CausesValidation="false" Text="Back" />
<asp:Button ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" Text="Next" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
