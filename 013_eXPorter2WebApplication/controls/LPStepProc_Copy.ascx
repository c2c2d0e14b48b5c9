<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPStepProc_Copy" %>
<asp:Label ID="Label2" runat="server" Text="File to copy:" />
<ex:eTextBox ID="TextBoxSource" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorSource" runat="server" ControlToValidate="TextBoxSource" Display="Dynamic" ErrorMessage="Choose the file to copy." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSource" runat="server" TargetControlID="RequiredFieldValidatorSource" />
<asp:Button ID="ButtonBrowse" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:Label ID="Label1" runat="server" Text="Destination folder:" />
<asp:RadioButton ID="rbExistingPath" runat="server" GroupName="Destination" Text="A folder used before:" />
<ex:eDropDownList ID="ddlExistingPath" runat="server" EmptyItemText="(select)" EmptyItemValue="" />
<asp:CustomValidator ID="CustomValidatorPathIndex" runat="server" ControlToValidate="ddlExistingPath" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsCopy.ValidatePathIndex" Display="Dynamic" ErrorMessage="Choose a folder." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderPathIndex" runat="server" TargetControlID="CustomValidatorPathIndex" />
<asp:RadioButton ID="rbNewPath" runat="server" GroupName="Destination" Text="Another folder:" />
<ex:eTextBox ID="TextBoxDestination" runat="server" />
<asp:CustomValidator ID="CustomValidatorPath" runat="server" ControlToValidate="TextBoxDestination" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsCopy.ValidatePath" Display="Dynamic" ErrorMessage="Enter the folder." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderPath" runat="server" TargetControlID="CustomValidatorPath" />
<asp:Label ID="lblNote" runat="server" Text="A network folder is written as \\server\share\folder." />
<asp:CheckBox ID="CheckBoxAddServerAddress" runat="server" Text="Add this folder to the list" />
<asp:CheckBox ID="chkUseDefaultImpersonation" runat="server" Text="Use the application's account" />
<asp:Label ID="lblUserName" runat="server" Text="User name:" />
<ex:eTextBox ID="TextBoxUserName" runat="server" />
<asp:CustomValidator ID="CustomValidatorUserName" runat="server" ControlToValidate="TextBoxUserName" ValidateEmptyText="true" ClientValidationFunction="exp_lpStepParamsCopy.ValidateUserName" Display="Dynamic" ErrorMessage="Enter the user name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderUserName" runat="server" TargetControlID="CustomValidatorUserName" />
<asp:Label ID="lblPassword" runat="server" Text="Password:" />
<ex:eTextBox ID="TextBoxPassword" runat="server" TextMode="Password" />
