<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPStepProc_Email" %>
<%@ Register Src="~/controls/EmailAttachment.ascx" TagName="EmailAttachment" TagPrefix="uc" %>
<asp:HiddenField ID="HiddenFieldUsername" runat="server" />
<asp:HiddenField ID="HiddenFieldPassword" runat="server" />
<asp:CheckBox ID="chkDefault" runat="server" Text="Use the global email settings" />
<asp:Panel ID="PanelCollapseHeader" runat="server">
  <asp:Label ID="LabelCollapsePanel" runat="server" Text="Sender and SMTP server" />
  <asp:Label ID="LabelShowDetails" runat="server" Text="(show details)" />
  <asp:ImageButton ID="ImageCollapse" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Show details" ToolTip="Show details" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="PanelCollapseBody" runat="server">
  <asp:Label ID="lblFrom" runat="server" Text="From:" />
  <ex:eTextBox ID="TextBoxFrom" runat="server" />
  <asp:CustomValidator ID="CustomValidatorFrom" runat="server" ControlToValidate="TextBoxFrom" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsEmail.ValidateSettingsField" Display="Dynamic" ErrorMessage="Enter the sender's address." />
  <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFrom" runat="server" TargetControlID="CustomValidatorFrom" />
  <asp:CustomValidator ID="CustomValidatorFrom1" runat="server" ControlToValidate="TextBoxFrom" ClientValidationFunction="exp_lpStepParamsEmail.ValidateFromAddress" Display="Dynamic" ErrorMessage="The sender's address is not valid." />
  <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFrom2" runat="server" TargetControlID="CustomValidatorFrom1" />
  <asp:Label ID="lblSMTPServer" runat="server" Text="SMTP server:" />
  <ex:eTextBox ID="TextBoxSMTP" runat="server" />
  <asp:CustomValidator ID="CustomValidatorSMTP" runat="server" ControlToValidate="TextBoxSMTP" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsEmail.ValidateSettingsField" Display="Dynamic" ErrorMessage="Enter the SMTP server." />
  <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSMTP" runat="server" TargetControlID="CustomValidatorSMTP" />
  <asp:Label ID="lblSMTPPort" runat="server" Text="SMTP port:" />
  <ex:eTextBox ID="TextBoxSMTPPort" runat="server" />
  <ajaxToolkit:FilteredTextBoxExtender ID="ftbe" runat="server" TargetControlID="TextBoxSMTPPort" FilterType="Numbers" />
  <asp:CustomValidator ID="CustomValidatorSMTPPort" runat="server" ControlToValidate="TextBoxSMTPPort" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsEmail.ValidateSettingsField" Display="Dynamic" ErrorMessage="Enter the SMTP port." />
  <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSMTPPort" runat="server" TargetControlID="CustomValidatorSMTPPort" />
  <asp:CheckBox ID="CheckBoxChangeSMTPSettings" runat="server" Text="The SMTP server needs a user name and password" />
  <asp:Label ID="lblSMTPUserName" runat="server" Text="User name:" />
  <ex:eTextBox ID="TextBoxSMTPUserName" runat="server" />
  <asp:CustomValidator ID="CustomValidatorUserName" runat="server" ControlToValidate="TextBoxSMTPUserName" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsEmail.ValidateUserName" Display="Dynamic" ErrorMessage="Enter the user name." />
  <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderUserName" runat="server" TargetControlID="CustomValidatorUserName" />
  <asp:Label ID="lblSMTPPassword" runat="server" Text="Password:" />
  <ex:eTextBox ID="TextBoxSMTPPassword" runat="server" TextMode="Password" />
  <asp:Label ID="lblSSL" runat="server" Text="SSL:" />
  <asp:CheckBox ID="chkSSL" runat="server" />
</asp:Panel>
<ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExt" runat="server" TargetControlID="PanelCollapseBody" ExpandControlID="PanelCollapseHeader" CollapseControlID="PanelCollapseHeader" Collapsed="false" />
<asp:Label ID="lblTo" runat="server" Text="To:" />
<ex:eTextBox ID="TextBoxToAddress" runat="server" />
<asp:CustomValidator ID="CustomValidatorToAddress" runat="server" ControlToValidate="TextBoxToAddress" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsEmail.ValidateToAddress" Display="Dynamic" ErrorMessage="Enter the recipient's address." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderToAddress" runat="server" TargetControlID="CustomValidatorToAddress" />
<asp:RegularExpressionValidator ID="RegularExpressionValidatorToAddress" runat="server" ControlToValidate="TextBoxToAddress" Display="Dynamic" ErrorMessage="Enter email addresses separated by semicolons." ValidationExpression="^\s*[^@\s;]+@[^@\s;]+(\s*;\s*[^@\s;]+@[^@\s;]+)*\s*;?\s*$" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderToAddress2" runat="server" TargetControlID="RegularExpressionValidatorToAddress" />
<asp:Label ID="lblCC" runat="server" Text="CC:" />
<ex:eTextBox ID="TextBoxCC" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidatorCC" runat="server" ControlToValidate="TextBoxCC" Display="Dynamic" ErrorMessage="Enter email addresses separated by semicolons." ValidationExpression="^\s*[^@\s;]+@[^@\s;]+(\s*;\s*[^@\s;]+@[^@\s;]+)*\s*;?\s*$" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderCC" runat="server" TargetControlID="RegularExpressionValidatorCC" />
<asp:Label ID="lblBCC" runat="server" Text="BCC:" />
<ex:eTextBox ID="TextBoxBCC" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidatorBCC" runat="server" ControlToValidate="TextBoxBCC" Display="Dynamic" ErrorMessage="Enter email addresses separated by semicolons." ValidationExpression="^\s*[^@\s;]+@[^@\s;]+(\s*;\s*[^@\s;]+@[^@\s;]+)*\s*;?\s*$" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderBCC" runat="server" TargetControlID="RegularExpressionValidatorBCC" />
<asp:Repeater ID="RepeaterAttachments" runat="server">
  <ItemTemplate>
    <uc:EmailAttachment ID="EmailAttachment1" runat="server" />
  </ItemTemplate>
</asp:Repeater>
<asp:LinkButton ID="lnkAttachFile" runat="server" Text="Attach a file" CausesValidation="false" OnClick="lnkAttachAnotherFile_Click" />
<asp:LinkButton ID="lnkAttachAnotherFile" runat="server" Text="Attach another file" CausesValidation="false" OnClick="lnkAttachAnotherFile_Click" />
<asp:Label ID="lblSubject" runat="server" Text="Subject:" />
<ex:eTextBox ID="TextBoxSubject" runat="server" />
<asp:Label ID="LabelMessage" runat="server" Text="Message:" />
<asp:TextBox ID="TextBoxMessage" runat="server" TextMode="MultiLine" />
