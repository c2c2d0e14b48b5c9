<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChangePasswordCtrl" %>
<table ID="TableMain" runat="server"><tr><td></td></tr></table>
<asp:Label ID="LabelChangePassword" runat="server" Text="Change password" />
<asp:Label ID="LabelOldPassword" runat="server" Text="Old password:" />
<ex:eTextBox ID="TextBoxOldPassword" runat="server" TextMode="Password" />
<asp:Label ID="LabelNewPassword" runat="server" Text="New password:" />
<ex:eTextBox ID="TextBoxNewPassword" runat="server" TextMode="Password" />
<asp:Label ID="LabelReEnterPassword" runat="server" Text="Re-enter the new password:" />
<ex:eTextBox ID="TextBoxConfirmPassword" runat="server" TextMode="Password" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorOld" runat="server" ControlToValidate="TextBoxOldPassword" Display="Dynamic" ErrorMessage="Enter the old password." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidatorOld" />
<asp:CustomValidator ID="CustomValidatorOld" runat="server" OnServerValidate="CustomValidatorOld_ServerValidate" ErrorMessage="The old password is wrong." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="CustomValidatorOld" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorPassword" runat="server" ControlToValidate="TextBoxNewPassword" Display="Dynamic" ErrorMessage="Enter the new password." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidatorPassword" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorConfirm" runat="server" ControlToValidate="TextBoxConfirmPassword" Display="Dynamic" ErrorMessage="Re-enter the new password." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidatorConfirm" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TextBoxConfirmPassword" Display="Dynamic" ControlToCompare="TextBoxNewPassword" ErrorMessage="The two new passwords differ." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="CompareValidator1" />
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
