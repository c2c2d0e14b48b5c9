<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPStepProc_SMS" %>
<asp:HiddenField ID="HiddenFieldSMTPUsername" runat="server" />
<asp:HiddenField ID="HiddenFieldSMTPPassword" runat="server" />
<asp:HiddenField ID="HiddenFieldPassword" runat="server" />
<asp:CheckBox ID="chkDefault" runat="server" Text="Use the global SMS settings" />
<asp:Panel ID="PanelCollapseHeader" runat="server">
<asp:Label ID="LabelCollapsePanel" runat="server" Text="Sender, gateway and SMTP server" />
<asp:Label ID="LabelShowDetails" runat="server" Text="(show details)" />
<asp:ImageButton ID="ImageCollapse" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Show details" ToolTip="Show details" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="PanelCollapseBody" runat="server">
<asp:Label ID="lblFrom" runat="server" Text="From:" />
<ex:eTextBox ID="TextBoxFrom" runat="server" />
<asp:CustomValidator ID="CustomValidatorFrom" runat="server" ControlToValidate="TextBoxFrom" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsSMS.ValidateSettingsField" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFrom" runat="server" TargetControlID="CustomValidatorFrom" />
<asp:CustomValidator ID="CustomValidatorFrom1" runat="server" ControlToValidate="TextBoxFrom" ClientValidationFunction="exp_lpStepParamsSMS.ValidateFromAddress" Display="Dynamic" ErrorMessage="The sender's address is not valid." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFrom2" runat="server" TargetControlID="CustomValidatorFrom1" />
<asp:Label ID="lblSMTPServer" runat="server" Text="SMTP server:" />
<ex:eTextBox ID="TextBoxSMTP" runat="server" />
<asp:CustomValidator ID="CustomValidatorSMTP" runat="server" ControlToValidate="TextBoxSMTP" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsSMS.ValidateSettingsField" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSMTP" runat="server" TargetControlID="CustomValidatorSMTP" />
<asp:Label ID="lblSMTPPort" runat="server" Text="SMTP port:" />
<ex:eTextBox ID="TextBoxSMTPPort" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="ftbe" runat="server" TargetControlID="TextBoxSMTPPort" FilterType="Numbers" />
<asp:CustomValidator ID="CustomValidatorSMTPPort" runat="server" ControlToValidate="TextBoxSMTPPort" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsSMS.ValidateSettingsField" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSMTPPort" runat="server" TargetControlID="CustomValidatorSMTPPort" />
<asp:CheckBox ID="CheckBoxChangeSMTPSettings" runat="server" Text="The SMTP server needs a user name and password" />
<asp:Label ID="lblSMTPUserName" runat="server" Text="User name:" />
<ex:eTextBox ID="TextBoxSMTPUserName" runat="server" />
<asp:CustomValidator ID="CustomValidatorUserName" runat="server" ControlToValidate="TextBoxSMTPUserName" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsSMS.ValidateUserName" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderUserName" runat="server" TargetControlID="CustomValidatorUserName" />
<asp:Label ID="lblSMTPPassword" runat="server" Text="Password:" />
<ex:eTextBox ID="TextBoxSMTPPassword" runat="server" TextMode="Password" />
<asp:Label ID="lblSSL" runat="server" Text="SSL:" />
<asp:CheckBox ID="chkSSL" runat="server" />
<asp:Label ID="LabelTo" runat="server" Text="SMS gateway address (email):" />
<ex:eTextBox ID="TextBoxTo" runat="server" />
<asp:Label ID="LabelPassword" runat="server" Text="Gateway password:" />
<ex:eTextBox ID="TextBoxPassword" runat="server" TextMode="Password" />
</asp:Panel>
<ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExt" runat="server" TargetControlID="PanelCollapseBody" ExpandControlID="PanelCollapseHeader" CollapseControlID="PanelCollapseHeader" Collapsed="false" />
<asp:Label ID="lblToPhone" runat="server" Text="To phone:" />
<ex:eTextBox ID="TextBoxToPhone" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="TextBoxToPhone" FilterType="Numbers" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorToAddress" runat="server" ControlToValidate="TextBoxToPhone" Display="Dynamic" ErrorMessage="Enter the phone number." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderToAddress" runat="server" TargetControlID="RequiredFieldValidatorToAddress" />
<asp:Label ID="lblCCPhone" runat="server" Text="CC phone:" />
<ex:eTextBox ID="TextBoxCCPhone" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="TextBoxCCPhone" FilterType="Numbers" />
<asp:Label ID="lblBCCPhone" runat="server" Text="BCC phone:" />
<ex:eTextBox ID="TextBoxBCCPhone" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender3" runat="server" TargetControlID="TextBoxBCCPhone" FilterType="Numbers" />
<asp:Label ID="lblSMSMessages" runat="server" Text="Message:" />
<asp:TextBox ID="TextBoxText" runat="server" TextMode="MultiLine" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<div id="div_Ajax" runat="server">
<asp:CheckBox ID="chkSendData" runat="server" Text="Send data from a workbook" />
<asp:Label ID="lblSelectWB" runat="server" Text="Workbook:" />
<ex:eTextBox ID="TextBoxWorkbook" runat="server" />
<asp:CustomValidator ID="CustomValidatorWorkbook" runat="server" ControlToValidate="TextBoxWorkbook" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsSMS.ValidateDataField" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderWorkbook" runat="server" TargetControlID="CustomValidatorWorkbook" />
<asp:Button ID="ButtonBrowse" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:Label ID="lblSelectSheet" runat="server" Text="Sheet:" />
<ex:eDropDownList ID="ddlSheet" runat="server" EmptyItemText="(select)" EmptyItemValue="" AutoPostBack="true" OnSelectedIndexChanged="ddlSheet_SelectedIndexChanged" />
<asp:Label ID="lblRange" runat="server" Text="Range" />
<asp:Label ID="lblFromCell" runat="server" Text="From cell" />
<asp:Label ID="lblFColumn" runat="server" Text="column:" />
<ex:bDropDownList ID="ddlRangeFromColumn" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRangeFromColumn_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorRangeFromColumn" runat="server" ControlToValidate="ddlRangeFromColumn" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsSMS.ValidateDataField" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderRangeFromColumn" runat="server" TargetControlID="CustomValidatorRangeFromColumn" />
<asp:Label ID="lblFRow" runat="server" Text="row:" />
<ex:bDropDownList ID="ddlRangeFromRow" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRangeFromRow_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorRangeFromRow" runat="server" ControlToValidate="ddlRangeFromRow" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsSMS.ValidateDataField" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderRangeFromRow" runat="server" TargetControlID="CustomValidatorRangeFromRow" />
<asp:Label ID="lblToCell" runat="server" Text="To cell" />
<asp:Label ID="lblTColum" runat="server" Text="column:" />
<ex:bDropDownList ID="ddlRangeToColumn" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRangeToColumn_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorRangeToColumn" runat="server" ControlToValidate="ddlRangeToColumn" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsSMS.ValidateDataField" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderRangeToColumn" runat="server" TargetControlID="CustomValidatorRangeToColumn" />
<asp:Label ID="lblTRow" runat="server" Text="row:" />
<ex:bDropDownList ID="ddlRangeToRow" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRangeToRow_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorRangeToRow" runat="server" ControlToValidate="ddlRangeToRow" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsSMS.ValidateDataField" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderRangeToRow" runat="server" TargetControlID="CustomValidatorRangeToRow" />
<asp:Panel ID="PanelPreview" runat="server" Visible="false">
<asp:Label ID="lblTitle" runat="server" Text="Preview" />
<asp:Literal ID="LiteralPreview" runat="server" />
<asp:Label ID="LabelPreviewNooLarge" runat="server" Text="The range is too large to preview." />
</asp:Panel>
</div>
</ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
