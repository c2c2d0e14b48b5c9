<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.RuntimeVariableValue" %>
<%@ Register Src="~/LPRunVariableValueListByHand.ascx" TagName="RuntimeVariableValueListByHand" TagPrefix="uc" %>
<table id="TableMain" runat="server">
<tr>
<td><asp:Label ID="LabelDesc" runat="server" /> <asp:Label ID="LabelName1" runat="server" Text="(" /><asp:Label ID="LabelName" runat="server" /><asp:Label ID="LabelName2" runat="server" Text=")" /> <asp:Label ID="LabelType" runat="server" /></td>
<td>
<asp:Label ID="LabelCopy" runat="server" Text="Use the value of:" />
<ex:eDropDownList ID="ddlUseValueFromGroup" runat="server" EmptyItemText="" EmptyItemValue="" />
</td>
<td>
<ex:bListBox ID="ListBoxItems" runat="server" SelectionMode="Multiple" />
<asp:DropDownList ID="ddlItem" runat="server" />
<ex:eTextBox ID="TextBoxValue" runat="server" />
<asp:Image ID="ImagePickDateForValue" runat="server" Visible="false" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
<uc:RuntimeVariableValueListByHand ID="RuntimeVariableValueListByHand1" runat="server" />
<asp:CustomValidator ID="CustomValidatorListBox" runat="server" ControlToValidate="ListBoxItems" ValidateEmptyText="true" Display="Dynamic" ClientValidationFunction="exp_runtimeVariableValidate.ValidateVariableValue_List" Text="Choose at least one value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderListBox" runat="server" TargetControlID="CustomValidatorListBox" />
<asp:CustomValidator ID="CustomValidatorDDL" runat="server" ControlToValidate="ddlItem" ValidateEmptyText="true" Display="Dynamic" ClientValidationFunction="exp_runtimeVariableValidate.ValidateVariableValue_Choice" Text="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDL" runat="server" TargetControlID="CustomValidatorDDL" />
<asp:CustomValidator ID="CustomValidatorTextBox" runat="server" ControlToValidate="TextBoxValue" ValidateEmptyText="true" Display="Dynamic" Text="Enter a value of the variable's type." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBox" runat="server" TargetControlID="CustomValidatorTextBox" />
</td>
<td><asp:CheckBox ID="CheckBoxIgnore" runat="server" Text="Ignore" /></td>
</tr>
</table>
