<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableDetailsCtrl" %>
<%@ Register Src="~/controls/NoteVarsOfOtherUser.ascx" TagName="NoteVarsOfOtherUser" TagPrefix="uc" %>
<%@ Register Src="~/controls/NoteWhyCanIEditVar.ascx" TagName="NoteWhyCanIEditVar" TagPrefix="uc" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<asp:Panel ID="pnlAddVariable" runat="server" DefaultButton="ButtonOK">
<asp:Label ID="lblVariable" runat="server" Text="Variable" />
<uc:NoteVarsOfOtherUser ID="NoteVarsOfOtherUser1" runat="server" />
<asp:Panel ID="pnlVariableType" runat="server">
<asp:RadioButton ID="rbRuntime" runat="server" GroupName="VariableType" Text="Runtime variable (its value is asked when the report runs)" Checked="true" onclick="exp_variableManager.OnTypeChange();" />
<asp:RadioButton ID="rbPredefined" runat="server" GroupName="VariableType" Text="Predefined variable (a fixed value)" onclick="exp_variableManager.OnTypeChange();" />
</asp:Panel>
<table>
<tr><td><asp:Label ID="lblName" runat="server" Text="Name:" /></td>
<td><ex:eTextBox ID="TextBoxName" runat="server" MaxLength="50" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxName" ValidationGroup="VariableDetails" Display="Dynamic" ErrorMessage="Please enter the name of the variable." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxName" ValidationGroup="VariableDetails" Display="Dynamic" ValidationExpression="^\s*[A-Za-z][A-Za-z0-9_]*\s*$" ErrorMessage="The name may hold only letters, digits and underscores, and must begin with a letter." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RegularExpressionValidator1" />
<asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="TextBoxName" ValidationGroup="VariableDetails" Display="Dynamic" OnServerValidate="CustomValidatorName_ServerValidate" ErrorMessage="A variable with this name already exists." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="CustomValidator1" /></td></tr>
<tr><td><asp:Label ID="lblDescription" runat="server" Text="Description:" /></td>
<td><ex:eTextBox ID="TextBoxDescription" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDataType" runat="server" Text="Data type:" /></td>
<td><ex:bDropDownList ID="ddlDataType" runat="server" onchange="exp_variableManager.OnDataTypeChange();">
<asp:ListItem Value="0" Text="Number" />
<asp:ListItem Value="1" Text="Date" />
<asp:ListItem Value="2" Text="Text" Selected="True" />
</ex:bDropDownList></td></tr>
<tr id="TrValue" runat="server">
<td id="Td1" runat="server"><asp:Label ID="lblValue" runat="server" /></td>
<td id="Td2" runat="server"><ex:eTextBox ID="TextBoxValue" runat="server" />
<asp:CustomValidator ID="CustomValidator2" runat="server" ValidationGroup="VariableDetails" Display="Dynamic" ClientValidationFunction="exp_variableManager.ValidateValue" ErrorMessage="The value does not match the data type." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="CustomValidator2" /></td>
<td id="Td3" runat="server"><asp:Image ID="ImagePickDateForValue" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" /></td></tr>
</table>
<asp:Panel ID="PanelButtonsRuntime" runat="server">
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonDelete" runat="server" Text="Delete" CausesValidation="false" OnClick="ButtonDelete_Click" />
<asp:Button ID="ButtonRuntimeAdvanced" runat="server" Text="Values..." CausesValidation="false" OnClick="ButtonRuntimeAdvanced_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" ValidationGroup="VariableDetails" OnClick="ButtonOK_Click" />
</asp:Panel>
<ajaxToolkit:ConfirmButtonExtender ID="ButtonDeleteConfirm" runat="server" TargetControlID="ButtonDelete" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonDelete" PopupControlID="PanelConfirm" OkControlID="ButtonConfirmOK" CancelControlID="ButtonConfirmCancel" OnOkScript="exp_variableManager.DeleteConfirmed();" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none">
<asp:Panel ID="PanelDrag" runat="server">Delete</asp:Panel>
<asp:Panel ID="PanelConfirmBody" runat="server"><asp:Label ID="LabelConfirmDelete" runat="server" /></asp:Panel>
<asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" />
<asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" />
</asp:Panel>
<asp:LinkButton ID="LinkButtonShowReports" runat="server" CausesValidation="false" OnClick="LinkButtonShowReports_Click" Text="Reports using this variable" />
<uc:NoteWhyCanIEditVar ID="NoteWhyCanIEditVar1" runat="server" />
</asp:Panel>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
