<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPStepProc_DownloadFtpFile" %>
<asp:Label ID="Label1" runat="server" Text="File on the FTP server (ftp://server/folder/file):" />
<ex:eTextBox ID="TextBoxSource" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorPath" runat="server" ControlToValidate="TextBoxSource" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderPath" runat="server" TargetControlID="RequiredFieldValidatorPath" />
<asp:Label ID="Label2" runat="server" Text="Folder to save it in:" />
<ex:eTextBox ID="TextBoxDestination" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorDestination" runat="server" ControlToValidate="TextBoxDestination" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSource" runat="server" TargetControlID="RequiredFieldValidatorDestination" />
<asp:Button ID="ButtonBrowse" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:CheckBox ID="chkAnonymousAccess" runat="server" Text="Anonymous access" />
<asp:Label ID="lblUserName" runat="server" Text="User name:" />
<ex:eTextBox ID="TextBoxUserName" runat="server" />
<asp:CustomValidator ID="CustomValidatorUserName" runat="server" ControlToValidate="TextBoxUserName" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsDownloadFtpFile.ValidateUserName" Display="Dynamic" ErrorMessage="Enter the user name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderUserName" runat="server" TargetControlID="CustomValidatorUserName" />
<asp:Label ID="lblPassword" runat="server" Text="Password:" />
<ex:eTextBox ID="TextBoxPassword" runat="server" TextMode="Password" />
<asp:CheckBox ID="chkUseSSL" runat="server" Text="Use SSL" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate><div id="div_Ajax" runat="server"><asp:Button ID="ButtonTest" runat="server" Text="Test the connection" CausesValidation="false" OnClick="ButtonTest_Click" /></div></ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
