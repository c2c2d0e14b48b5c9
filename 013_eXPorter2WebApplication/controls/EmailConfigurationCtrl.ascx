<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.EmailConfigurationCtrl" %>
<script type="text/javascript">
var exp_emailManager = {
  OnSMTPCheckChange: function () {
    var chk = document.getElementById(this.CheckBoxChangeSMTPSettings_Id);
    if (!chk) return;
    document.getElementById(this.TextBoxSMTPUserName_Id).disabled = !chk.checked;
    document.getElementById(this.TextBoxSMTPPassword_Id).disabled = !chk.checked;
  },
  ValidateUserName: function (source, args) {
    var chk = document.getElementById(exp_emailManager.CheckBoxChangeSMTPSettings_Id);
    args.IsValid = !chk.checked || document.getElementById(exp_emailManager.TextBoxSMTPUserName_Id).value.replace(/\s/g, '').length > 0;
  }
};
</script>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<table id="TableMain" runat="server">
<tr><td colspan="2"><asp:Label ID="Label11" runat="server" Text="E-mail (SMTP) settings" /></td></tr>
<tr><td><asp:Label ID="LabelFrom" runat="server" Text="From address:" /></td><td>
<ex:eTextBox ID="TextBoxFrom" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorFrom" runat="server" ValidationGroup="email" ControlToValidate="TextBoxFrom" Display="Dynamic" ErrorMessage="Enter the sender's address." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFrom" runat="server" TargetControlID="RequiredFieldValidatorFrom" />
<asp:RegularExpressionValidator ID="RegularExpressionValidatorFrom" runat="server" ValidationGroup="email" ControlToValidate="TextBoxFrom" Display="Dynamic" ValidationExpression="^[^@\s]+@[^@\s]+$" ErrorMessage="Enter a valid e-mail address." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFrom2" runat="server" TargetControlID="RegularExpressionValidatorFrom" />
</td></tr>
<tr><td><asp:Label ID="LabelSMTP" runat="server" Text="SMTP server:" /></td><td>
<ex:eTextBox ID="TextBoxSMTP" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorSMTP" runat="server" ValidationGroup="email" ControlToValidate="TextBoxSMTP" Display="Dynamic" ErrorMessage="Enter the SMTP server." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSMTP" runat="server" TargetControlID="RequiredFieldValidatorSMTP" />
</td></tr>
<tr><td><asp:Label ID="LabelPort" runat="server" Text="Port:" /></td><td>
<ex:eTextBox ID="TextBoxPort" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="ftbe" runat="server" TargetControlID="TextBoxPort" FilterType="Numbers" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorPort" runat="server" ValidationGroup="email" ControlToValidate="TextBoxPort" Display="Dynamic" ErrorMessage="Enter the port." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderPort" runat="server" TargetControlID="RequiredFieldValidatorPort" />
</td></tr>
<tr><td colspan="2"><asp:CheckBox ID="CheckBoxChangeSMTPSettings" runat="server" Text="The SMTP server needs a user name and password" onclick="exp_emailManager.OnSMTPCheckChange();" /></td></tr>
<tr><td><asp:Label ID="lblSMTPUserName" runat="server" Text="SMTP user name:" /></td><td>
<ex:eTextBox ID="TextBoxSMTPUserName" runat="server" />
<asp:CustomValidator ID="CustomValidatorUserName" runat="server" ValidationGroup="email" ControlToValidate="TextBoxSMTPUserName" ValidateEmptyText="true" ClientValidationFunction="exp_emailManager.ValidateUserName" Display="Dynamic" ErrorMessage="Enter the SMTP user name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderUserName" runat="server" TargetControlID="CustomValidatorUserName" />
</td></tr>
<tr><td><asp:Label ID="lblSMTPPassword" runat="server" Text="SMTP password:" /></td><td><ex:eTextBox ID="TextBoxSMTPPassword" runat="server" TextMode="Password" /></td></tr>
<tr><td><asp:Label ID="LabelSSL" runat="server" Text="Use SSL:" /></td><td><asp:CheckBox ID="chkSSL" runat="server" /></td></tr>
<tr><td><asp:Label ID="LabelTo" runat="server" Text="Test recipient:" /></td><td>
<ex:eTextBox ID="TextBoxTo" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTo" runat="server" ValidationGroup="email" ControlToValidate="TextBoxTo" Display="Dynamic" ErrorMessage="Enter the recipient's address." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTo" runat="server" TargetControlID="RequiredFieldValidatorTo" />
<asp:RegularExpressionValidator ID="RegularExpressionValidatorTo" runat="server" ValidationGroup="email" ControlToValidate="TextBoxTo" Display="Dynamic" ValidationExpression="^[^@\s]+@[^@\s]+$" ErrorMessage="Enter a valid e-mail address." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTo2" runat="server" TargetControlID="RegularExpressionValidatorTo" />
</td></tr>
</table>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:Button ID="ButtonClear" runat="server" OnClick="ButtonClear_Click" CausesValidation="false" Text="Clear" />
<asp:Button ID="ButtonValidate" runat="server" OnClick="ButtonValidate_Click" ValidationGroup="email" Text="Send a test e-mail" />
<asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" ValidationGroup="email" Text="Save" />
<ajaxToolkit:ConfirmButtonExtender ID="ButtonClearConfirm" runat="server" TargetControlID="ButtonClear" ConfirmText="Clear the e-mail settings?" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtenderClear" runat="server" Enabled="false" TargetControlID="ButtonClear" PopupControlID="PanelConfirmClear" OkControlID="ButtonConfirmClearOK" CancelControlID="ButtonConfirmClearCancel" />
<asp:Panel ID="PanelConfirmClear" runat="server" style="display:none"><asp:Panel ID="PanelConfirmClearDrag" runat="server"></asp:Panel><asp:Panel ID="PanelConfirmClearBody" runat="server">
<asp:Label ID="LabelConfirmClear" runat="server" Text="Clear the e-mail settings?" />
<asp:Button ID="ButtonConfirmClearOK" runat="server" Text="OK" /><asp:Button ID="ButtonConfirmClearCancel" runat="server" Text="Cancel" /></asp:Panel></asp:Panel>
<ajaxToolkit:ConfirmButtonExtender ID="ButtonResetConfirm" runat="server" TargetControlID="ButtonCancel" ConfirmText="Discard the changes and show the saved settings?" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtenderReset" runat="server" Enabled="false" TargetControlID="ButtonCancel" PopupControlID="PanelConfirmReset" OkControlID="ButtonConfirmResetOK" CancelControlID="ButtonConfirmResetCancel" />
<asp:Panel ID="PanelConfirmReset" runat="server" style="display:none"><asp:Panel ID="PanelConfirmResetDrag" runat="server"></asp:Panel><asp:Panel ID="PanelConfirmResetBody" runat="server">
<asp:Label ID="Label1" runat="server" Text="Discard the changes and show the saved settings?" />
<asp:Button ID="ButtonConfirmResetOK" runat="server" Text="OK" /><asp:Button ID="ButtonConfirmResetCancel" runat="server" Text="Cancel" /></asp:Panel></asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
