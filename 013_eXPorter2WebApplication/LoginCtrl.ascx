<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LoginCtrl" %>
<asp:HiddenField ID="HiddenFieldWidth" runat="server" />
<asp:HiddenField ID="HiddenFieldHeight" runat="server" />
<asp:UpdatePanel ID="UpdatePanelMain" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<div ID="div_Ajax" runat="server"></div>
<asp:Panel ID="Panel1" runat="server"></asp:Panel>
<asp:Label ID="lblLogin" runat="server" />
<asp:Label ID="lblUserName" runat="server" />
<asp:TextBox ID="TextBoxUserName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxUserName" Display="Dynamic" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" />
<asp:CustomValidator ID="CustomValidatorUsername" runat="server" OnServerValidate="CustomValidatorUsername_ServerValidate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="CustomValidatorUsername" />
<asp:Label ID="lblPassword" runat="server" />
<asp:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxPassword" Display="Dynamic" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2" />
<asp:CustomValidator ID="CustomValidatorPassword" runat="server" OnServerValidate="CustomValidatorPassword_ServerValidate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="CustomValidatorPassword" />
<asp:CheckBox ID="CheckBoxRemember" runat="server" Text="Check Box Remember" />
<asp:ImageButton ID="ImageButtonLogin" runat="server" OnClick="ImageButtonLogin_Click" AlternateText="Image Button Login" ImageUrl="~/images/blank.gif" />
<asp:ImageButton ID="ImgBtnAutomaticLogin" runat="server" OnClick="ImgBtnAutomaticLogin_Click" AlternateText="Img Btn Automatic Login" ImageUrl="~/images/blank.gif" />
<asp:Label ID="lblUnauthorised" runat="server" />
<asp:Label ID="LabelLicenseExpired" runat="server" />
<asp:Label ID="LabelLicenseInvalid" runat="server" />
<asp:Label ID="LabelLicenseWin2003HotFixRequired" runat="server" />
<asp:Label ID="LabelLicenseNIC" runat="server" />
<asp:Label ID="LabelLicenseBlank" runat="server" />
<asp:Label ID="LabelLicenseDesigners" runat="server" />
<asp:Label ID="LabelLicenseNonDesigners" runat="server" />
<asp:Label ID="LabelLicenseDashDesigners" runat="server" />
<asp:Label ID="LabelLicenseDashUsers" runat="server" />
<asp:Label ID="LabelLicenseDrillDesigners" runat="server" />
<asp:Label ID="LabelLicenseDrillUsers" runat="server" />
<asp:Label ID="LabelLicenseKpiDesigners" runat="server" />
<asp:Label ID="LabelLicenseKpiUsers" runat="server" />
<asp:Label ID="LabelLicenseProDesigners" runat="server" />
<asp:Label ID="LabelLicenseProUsers" runat="server" />
<asp:Label ID="LabelLicenseBuildVer" runat="server" />
<asp:Label ID="LabelLicenseAccountsCount" runat="server" />
<asp:Label ID="LabelLicenseDesignerAccountsCount" runat="server" />
<asp:Label ID="LabelLicenseEnter" runat="server" />
<asp:HyperLink ID="LinkLicenseEnter" runat="server" Text="License Enter" />
<asp:Label ID="LabelSessionExpired" runat="server" />
<asp:Label ID="LabelSessionSwitched" runat="server" />
<asp:Label ID="LabelUserDeleted" runat="server" />
<asp:Label ID="LabelCantCreateUserLicenseLimit" runat="server" />
<asp:Label ID="LabelUserNotAuthorizedInActiveDirectory" runat="server" />
<asp:Label ID="LabelCannotCreateExporterUser" runat="server" />
<asp:Label ID="LabelAlreadyLoggedIn" runat="server" />
<asp:Button ID="ButtonContinue" runat="server" OnClick="ButtonContinue_Click" Text="Continue" />
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
