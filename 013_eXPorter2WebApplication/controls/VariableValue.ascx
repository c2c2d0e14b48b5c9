<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.VariableValue" %>
<%@ Register Src="~/controls/VariableValueListByHand.ascx" TagName="VariableValueListByHand" TagPrefix="uc" %>
<asp:HiddenField ID="HFListBoxVisibility" runat="server" Value="1" />
<asp:HiddenField ID="HFDDLVisibility" runat="server" Value="1" />
<asp:HiddenField ID="HFTextBoxVisibility" runat="server" Value="1" />
<table>
<tr><td><asp:Label ID="LabelDesc" runat="server" /> <asp:Label ID="LabelName0" runat="server" Text="(name:" /> <asp:Label ID="LabelName" runat="server" /><asp:Label ID="LabelName2" runat="server" Text=")" /></td>
<td><asp:Label ID="LabelType" runat="server" /></td></tr>
<tr><td>
<ex:bListBox ID="ListBoxItems" runat="server" SelectionMode="Multiple" Rows="6" />
<ex:bDropDownList ID="ddlItem" runat="server" />
<ex:eTextBox ID="TextBoxValue" runat="server" />
<asp:Image ID="ImagePickDateForValue" runat="server" Visible="false" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
<asp:CustomValidator ID="CustomValidatorListBox" runat="server" ValidationGroup="EXP_ValidationGroupVariableValues" Display="Dynamic" ClientValidationFunction="exp_runtimeVariableValidate.ValidateListBox" ErrorMessage="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="CustomValidatorListBox" />
<asp:CustomValidator ID="CustomValidatorTextBox" runat="server" ValidationGroup="EXP_ValidationGroupVariableValues" Display="Dynamic" ErrorMessage="Enter a value of the variable's data type." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="CustomValidatorTextBox" />
<uc:VariableValueListByHand ID="VariableValueListByHand1" runat="server" />
</td>
<td><asp:CheckBox ID="CheckBoxIgnore" runat="server" Text="Ignore (leave out the criteria that use it)" />
<asp:Label ID="LabelUsedInCF" runat="server" Visible="false" Text="Used in a computed field: it cannot be ignored." />
<asp:Label ID="LabelUsedInView" runat="server" Visible="false" Text="Used in a view: it cannot be ignored." />
<asp:Label ID="LabelUsedInUserQuery" runat="server" Visible="false" Text="Used in the SQL of the report: it cannot be ignored." /></td></tr>
</table>
