<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.RuntimeVariableValue" %>
<%@ Register Src="~/controls/LPRunVariableValueListByHand.ascx" TagName="RuntimeVariableValueListByHand" TagPrefix="uc" %>
<table id="TableMain" runat="server">
<tr><td><asp:Label ID="LabelDesc" runat="server" /> <asp:Label ID="LabelName1" runat="server" Text="(name:" /> <asp:Label ID="LabelName" runat="server" /><asp:Label ID="LabelName2" runat="server" Text=")" /></td>
<td><asp:Label ID="LabelType" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Label ID="LabelCopy" runat="server" Text="Take the values of:" /> <ex:eDropDownList ID="ddlUseValueFromGroup" runat="server" EmptyItemText="(its own values)" EmptyItemValue="" /></td></tr>
<tr><td>
<ex:bListBox ID="ListBoxItems" runat="server" SelectionMode="Multiple" Rows="6" />
<asp:DropDownList ID="ddlItem" runat="server" />
<ex:eTextBox ID="TextBoxValue" runat="server" />
<asp:Image ID="ImagePickDateForValue" runat="server" Visible="false" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
<uc:RuntimeVariableValueListByHand ID="RuntimeVariableValueListByHand1" runat="server" />
<asp:CustomValidator ID="CustomValidatorListBox" runat="server" ValidationGroup="EXP_ValidationGroupVariableValues" Display="Dynamic" ClientValidationFunction="exp_runtimeVariableValidate.ValidateListBox" ErrorMessage="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderListBox" runat="server" TargetControlID="CustomValidatorListBox" />
<asp:CustomValidator ID="CustomValidatorDDL" runat="server" ValidationGroup="EXP_ValidationGroupVariableValues" Display="Dynamic" ClientValidationFunction="exp_runtimeVariableValidate.ValidateDDL" ErrorMessage="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDL" runat="server" TargetControlID="CustomValidatorDDL" />
<asp:CustomValidator ID="CustomValidatorTextBox" runat="server" ValidationGroup="EXP_ValidationGroupVariableValues" Display="Dynamic" ErrorMessage="Enter a value of the variable's data type." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBox" runat="server" TargetControlID="CustomValidatorTextBox" />
</td>
<td><asp:CheckBox ID="CheckBoxIgnore" runat="server" Text="Ignore (leave out the criteria that use it)" /></td></tr>
</table>
