<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.UserDetailsCtrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<asp:Label ID="lblUserDetails" runat="server" Text="User details" />
<asp:Panel ID="pnlUserDetails" runat="server">
<table>
<tr><td><asp:Label ID="lblUserID" runat="server" Text="User name:" /></td><td>
<ex:eTextBox ID="TextBoxUserName" runat="server" MaxLength="50" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxUserName" Display="Dynamic" ErrorMessage="Enter the user name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="TextBoxUserName" ValidationExpression='^[^\\/:\*\?"&lt;&gt;\|]+$' Display="Dynamic" ErrorMessage="A user name cannot hold any of \ / : * ? &quot; &lt; &gt; |" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RegularExpressionValidator4" />
</td></tr>
<tr><td><asp:Label ID="lblUserName" runat="server" Text="Full name:" /></td><td>
<ex:eTextBox ID="TextBoxFullName" runat="server" MaxLength="100" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxFullName" Display="Dynamic" ErrorMessage="Enter the full name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator2" />
</td></tr>
<tr id="TrChangePass" runat="server"><td id="Td1" runat="server" colspan="2"><asp:Button ID="ButtonChange" runat="server" OnClick="ButtonChange_Click" CausesValidation="false" Text="Change password" /></td></tr>
<tr id="TrPassword" runat="server"><td id="Td2" runat="server"><asp:Label ID="lblPassword" runat="server" Text="Password:" /></td><td id="Td3" runat="server">
<ex:eTextBox ID="TextBoxPassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_Password" runat="server" ControlToValidate="TextBoxPassword" Display="Dynamic" ErrorMessage="Enter the password." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="RequiredFieldValidator_Password" />
</td></tr>
<tr id="TrConfirmPassword" runat="server"><td id="Td4" runat="server"><asp:Label ID="lblConfirmPassword" runat="server" Text="Confirm password:" /></td><td id="Td5" runat="server">
<ex:eTextBox ID="TextBoxConfirmPassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_ConfirmPassword" runat="server" ControlToValidate="TextBoxConfirmPassword" Display="Dynamic" ErrorMessage="Confirm the password." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" TargetControlID="RequiredFieldValidator_ConfirmPassword" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TextBoxConfirmPassword" ControlToCompare="TextBoxPassword" Display="Dynamic" ErrorMessage="The passwords do not match." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="CompareValidator1" />
</td></tr>
<tr id="TrCancelChangePass" runat="server"><td id="Td6" runat="server" colspan="2"><asp:Button ID="ButtonCancelChange" runat="server" OnClick="ButtonCancelChange_Click" CausesValidation="false" Text="Keep the password" /></td></tr>
<tr><td><asp:Label ID="lblRole1" runat="server" Text="Administration:" /></td><td><asp:CheckBox ID="CheckBoxAdmin" runat="server" Text="Administrator" onclick="exp_userDetailsManager.OnRoleChange(this);" /></td></tr>
<tr><td><asp:Label ID="lblReportUserType" runat="server" Text="Reports:" /></td><td>
<asp:CheckBox ID="CheckBoxDesigner" runat="server" Text="EP designer" onclick="exp_userDetailsManager.OnRoleChange(this);" />
<asp:CheckBox ID="CheckBoxNonDesigner" runat="server" Text="EP user" onclick="exp_userDetailsManager.OnRoleChange(this);" />
<asp:CustomValidator ID="CustomValidator_Roles" runat="server" ClientValidationFunction="exp_userDetailsManager.ValidateRoles" Display="Dynamic" ErrorMessage="Select at least one role." />
</td></tr>
<tr><td><asp:Label ID="lblDashboardUserType" runat="server" Text="Dashboards:" /></td><td>
<asp:CheckBox ID="CheckBoxDashDesigner" runat="server" Text="Dashboard designer" onclick="exp_userDetailsManager.OnRoleChange(this);" />
<asp:CheckBox ID="CheckBoxDashUser" runat="server" Text="Dashboard user" onclick="exp_userDetailsManager.OnRoleChange(this);" />
</td></tr>
<tr><td><asp:Label ID="lblDrilldownUserType" runat="server" Text="Drilldowns:" /></td><td>
<asp:CheckBox ID="CheckBoxDrillDesigner" runat="server" Text="Drilldown designer" onclick="exp_userDetailsManager.OnRoleChange(this);" />
<asp:CheckBox ID="CheckBoxDrillUser" runat="server" Text="Drilldown user" onclick="exp_userDetailsManager.OnRoleChange(this);" />
</td></tr>
<tr id="trKpi" runat="server"><td><asp:Label ID="lblKpiUserType" runat="server" Text="KPIs and scorecards:" /></td><td>
<asp:CheckBox ID="CheckBoxKpiDesigner" runat="server" Text="KPI designer" onclick="exp_userDetailsManager.OnRoleChange(this);" />
<asp:CheckBox ID="CheckBoxKpiUser" runat="server" Text="KPI user" onclick="exp_userDetailsManager.OnRoleChange(this);" />
</td></tr>
<tr><td><asp:Label ID="lblProUserType" runat="server" Text="Professional:" /></td><td>
<asp:CheckBox ID="CheckBoxProDesigner" runat="server" Text="Professional designer" onclick="exp_userDetailsManager.OnRoleChange(this);" />
<asp:CheckBox ID="CheckBoxProUser" runat="server" Text="Professional user" onclick="exp_userDetailsManager.OnRoleChange(this);" />
</td></tr>
<tr><td><asp:Label ID="lblUserType" runat="server" Text="User type:" /></td><td>
<asp:RadioButton ID="RadioButtonBasic" runat="server" GroupName="UserType" Text="Basic" />
<asp:RadioButton ID="RadioButtonMedium" runat="server" GroupName="UserType" Text="Medium" />
<asp:RadioButton ID="RadioButtonAdvanced" runat="server" GroupName="UserType" Text="Advanced" />
</td></tr>
<tr><td><asp:Label ID="lblUserGroup" runat="server" Text="User group:" /></td><td>
<ex:eDropDownList ID="ddlUsergroups" runat="server" EmptyItemText="(no group)" EmptyItemValue="" />
<asp:LinkButton ID="LinkButtonMaintainUserGroups" runat="server" OnClick="LinkButtonMaintainUserGroups_Click" CausesValidation="false" Text="Maintain user groups" />
</td></tr>
<tr><td><asp:Label ID="lblEmailID" runat="server" Text="E-mail:" /></td><td>
<ex:eTextBox ID="TextBoxEmail" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="TextBoxEmail" ValidationExpression="^[^@\s]+@[^@\s]+$" Display="Dynamic" ErrorMessage="Enter a valid e-mail address." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" TargetControlID="RegularExpressionValidator2" />
</td></tr>
<tr><td><asp:Label ID="lblSms" runat="server" Text="SMS (telephone number):" /></td><td>
<ex:eTextBox ID="TextBoxSMS" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="TextBoxSMS" ValidationExpression="^\+?[0-9 ]+$" Display="Dynamic" ErrorMessage="Enter a telephone number." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server" TargetControlID="RegularExpressionValidator3" />
</td></tr>
<tr><td></td><td><asp:CheckBox ID="CheckBoxAllow" runat="server" Text="Allow the user to modify SQL" /></td></tr>
<tr id="trUserIsInactive1" runat="server"><td colspan="2"></td></tr>
<tr id="trUserIsInactive2" runat="server"><td colspan="2"><asp:Label ID="lblUserIsInactive" runat="server" Text="This user is inactive: it was deleted but still owns objects." /></td></tr>
</table>
</asp:Panel>
<asp:Button ID="ButtonSettings" runat="server" OnClick="ButtonSettings_Click" CausesValidation="false" Text="Settings" />
<asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" CausesValidation="false" Text="Delete" />
<ajaxToolkit:ConfirmButtonExtender ID="ButtonDeleteConfirm" runat="server" TargetControlID="ButtonDelete" ConfirmText="Delete this user?" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" Enabled="false" TargetControlID="ButtonDelete" PopupControlID="PanelConfirm" OkControlID="ButtonConfirmOK" CancelControlID="ButtonConfirmCancel" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none"><asp:Panel ID="PanelDrag" runat="server"></asp:Panel><asp:Panel ID="PanelConfirmBody" runat="server">Delete this user?
<asp:Button ID="ButtonConfirmCancel" runat="server" CausesValidation="false" Text="Cancel" /><asp:Button ID="ButtonConfirmOK" runat="server" CausesValidation="false" Text="OK" /></asp:Panel></asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
<asp:Label ID="LabelMsg" runat="server" ForeColor="Red" />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
