<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SettingsCtrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<table id="TableMain" runat="server">
<tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="Settings" /></td></tr>
<tr><td><asp:Label ID="lblNumPreviewRecs" runat="server" /></td><td>
<asp:TextBox ID="TextBoxNumPreviewRecs" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="TextBoxNumPreviewRecs" FilterType="Numbers" />
<asp:RangeValidator ID="RangeValidatorTextBoxNumPreviewRecs" runat="server" ControlToValidate="TextBoxNumPreviewRecs" Type="Integer" MinimumValue="1" MaximumValue="100000" Display="Dynamic" ErrorMessage="Enter a number from 1 to 100000." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RangeValidatorTextBoxNumPreviewRecs" />
</td></tr>
<tr><td><asp:Label ID="lblNumRuntimeVar" runat="server" /></td><td>
<asp:TextBox ID="TextBoxNumRuntimeVar" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtenderNumRuntimeVar" runat="server" TargetControlID="TextBoxNumRuntimeVar" FilterType="Numbers" />
<asp:RangeValidator ID="RangeValidatorNumRuntimeVar" runat="server" ControlToValidate="TextBoxNumRuntimeVar" Type="Integer" MinimumValue="1" MaximumValue="100000" Display="Dynamic" ErrorMessage="Enter a number from 1 to 100000." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RangeValidatorNumRuntimeVar" />
</td></tr>
<tr><td><asp:Label ID="lblDefaultBook" runat="server" /></td><td>
<asp:TextBox ID="TextBoxDefaultBook" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorWorkbookName" runat="server" ControlToValidate="TextBoxDefaultBook" Display="Dynamic" ErrorMessage="Enter the default workbook name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidatorWorkbookName" />
</td></tr>
<tr><td><asp:Label ID="lblDefaultSheet" runat="server" /></td><td>
<asp:TextBox ID="TextBoxDefaultSheet" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorSheetName" runat="server" ControlToValidate="TextBoxDefaultSheet" Display="Dynamic" ErrorMessage="Enter the default sheet name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidatorSheetName" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator_SheetName" runat="server" ControlToValidate="TextBoxDefaultSheet" ValidationExpression="^[^\[\]\*\?/\\:]{1,31}$" Display="Dynamic" ErrorMessage="A sheet name has at most 31 characters and none of [ ] * ? / \ :" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSheet2" runat="server" TargetControlID="RegularExpressionValidator_SheetName" />
</td></tr>
<tr><td><asp:Label ID="lblTransLang" runat="server" /></td><td><ex:bDropDownList ID="ddlTransLang" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label2" runat="server" Text="Count all rows in preview:" /></td><td><asp:CheckBox ID="chkCountAllRowsInPreview" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="Display demo dashboards:" /></td><td><asp:CheckBox ID="chkDisplayDemoDashboards" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="Display demo drilldowns:" /></td><td><asp:CheckBox ID="chkDisplayDemoDrilldowns" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label5" runat="server" Text="Display demo KPIs:" /></td><td><asp:CheckBox ID="chkDisplayDemoKpis" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Label ID="LabelDefOptions" runat="server" Text="Defaults for new reports:" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkReplaceNullColumns" runat="server" Text="Replace null column values" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkTrimColumns" runat="server" Text="Trim column values" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkCriteriasCI" runat="server" Text="Case-insensitive criteria" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkTrimCriterias" runat="server" Text="Trim criteria values" /></td></tr>
</table>
<asp:Label ID="LabelNote" runat="server" Text="A new language applies from the next page on." />
<asp:Button ID="ButtonReset" runat="server" OnClick="ButtonReset_Click" CausesValidation="false" />
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
