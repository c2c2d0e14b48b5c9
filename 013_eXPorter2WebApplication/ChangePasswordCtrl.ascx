<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChangePasswordCtrl" %>
<table ID="TableMain" runat="server"><tr><td></td></tr></table>
<asp:Label ID="LabelChangePassword" runat="server" />
<asp:Label ID="LabelOldPassword" runat="server" />
<ex:eTextBox ID="TextBoxOldPassword" runat="server" />
<asp:Label ID="LabelNewPassword" runat="server" />
<ex:eTextBox ID="TextBoxNewPassword" runat="server" />
<asp:Label ID="LabelReEnterPassword" runat="server" />
<ex:eTextBox ID="TextBoxConfirmPassword" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorOld" runat="server" ControlToValidate="TextBoxConfirmPassword" Display="Dynamic" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidatorOld" />
<asp:CustomValidator ID="CustomValidatorOld" runat="server" OnServerValidate="CustomValidatorOld_ServerValidate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="CustomValidatorOld" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorPassword" runat="server" ControlToValidate="TextBoxConfirmPassword" Display="Dynamic" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidatorPassword" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorConfirm" runat="server" ControlToValidate="TextBoxConfirmPassword" Display="Dynamic" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidatorConfirm" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TextBoxConfirmPassword" Display="Dynamic" ControlToCompare="TextBoxNewPassword" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="CompareValidator1" />
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
