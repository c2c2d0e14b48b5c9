<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LoginCtrl" %>
<asp:HiddenField ID="HiddenFieldWidth" runat="server" />
<asp:HiddenField ID="HiddenFieldHeight" runat="server" />
<asp:UpdatePanel ID="UpdatePanelMain" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<div ID="div_Ajax" runat="server"></div>
<asp:Panel ID="Panel1" runat="server"></asp:Panel>
<asp:Label ID="lblLogin" runat="server" Text="Login" />
<asp:Label ID="lblUserName" runat="server" Text="User name:" />
<asp:TextBox ID="TextBoxUserName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ErrorMessage="Enter the user name." ControlToValidate="TextBoxUserName" Display="Dynamic" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" />
<asp:CustomValidator ID="CustomValidatorUsername" runat="server" ErrorMessage="The user does not exist or is not active." OnServerValidate="CustomValidatorUsername_ServerValidate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="CustomValidatorUsername" />
<asp:Label ID="lblPassword" runat="server" Text="Password:" />
<asp:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ErrorMessage="Enter the password." ControlToValidate="TextBoxPassword" Display="Dynamic" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2" />
<asp:CustomValidator ID="CustomValidatorPassword" runat="server" ErrorMessage="Wrong password." OnServerValidate="CustomValidatorPassword_ServerValidate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="CustomValidatorPassword" />
<asp:CheckBox ID="CheckBoxRemember" runat="server" Text="Check Box Remember" />
<asp:ImageButton ID="ImageButtonLogin" runat="server" OnClick="ImageButtonLogin_Click" AlternateText="Image Button Login" ToolTip="Sign in" ImageUrl="~/images/blank.gif" />
<asp:ImageButton ID="ImgBtnAutomaticLogin" runat="server" Visible="false" OnClick="ImgBtnAutomaticLogin_Click" AlternateText="Img Btn Automatic Login" ToolTip="Automatic sign in" ImageUrl="~/images/blank.gif" />
<asp:Label ID="lblUnauthorised" runat="server" Visible="false" Text="You are not authorised to use the application." />
<asp:Label ID="LabelLicenseExpired" runat="server" Visible="false" Text="The licence has expired." />
<asp:Label ID="LabelLicenseInvalid" runat="server" Visible="false" Text="The licence is not valid." />
<asp:Label ID="LabelLicenseWin2003HotFixRequired" runat="server" Visible="false" Text="The licence check needs a Windows update." />
<asp:Label ID="LabelLicenseNIC" runat="server" Visible="false" Text="The licence does not match this computer." />
<asp:Label ID="LabelLicenseBlank" runat="server" Visible="false" Text="There is no licence." />
<asp:Label ID="LabelLicenseDesigners" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseNonDesigners" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseDashDesigners" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseDashUsers" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseDrillDesigners" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseDrillUsers" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseKpiDesigners" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseKpiUsers" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseProDesigners" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseProUsers" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseBuildVer" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseAccountsCount" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseDesignerAccountsCount" runat="server" Visible="false" />
<asp:Label ID="LabelLicenseEnter" runat="server" Visible="false" Text="Enter a licence key:" />
<asp:HyperLink ID="LinkLicenseEnter" runat="server" Visible="false" Text="License Enter" />
<asp:Label ID="LabelSessionExpired" runat="server" Visible="false" Text="Your session has expired. Please log in again." />
<asp:Label ID="LabelSessionSwitched" runat="server" Visible="false" Text="You have logged in from another place." />
<asp:Label ID="LabelUserDeleted" runat="server" Visible="false" Text="Your user account has been deleted." />
<asp:Label ID="LabelCantCreateUserLicenseLimit" runat="server" Visible="false" Text="The licence allows no more users." />
<asp:Label ID="LabelUserNotAuthorizedInActiveDirectory" runat="server" Visible="false" Text="You are not authorised in Active Directory." />
<asp:Label ID="LabelCannotCreateExporterUser" runat="server" Visible="false" Text="The user could not be created." />
<asp:Label ID="LabelAlreadyLoggedIn" runat="server" Visible="false" Text="This user is already logged in. Press Continue to log in here." />
<asp:Button ID="ButtonContinue" runat="server" Visible="false" CausesValidation="false" OnClick="ButtonContinue_Click" Text="Continue" />
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
