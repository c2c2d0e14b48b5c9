<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableDetailsAdvCtrl" %>
<%@ Register Src="~/controls/NoteVarsOfOtherUser.ascx" TagName="NoteVarsOfOtherUser" TagPrefix="uc" %>
<%@ Register Src="~/controls/NoteWhyCanIEditVar.ascx" TagName="NoteWhyCanIEditVar" TagPrefix="uc" %>
<asp:HiddenField ID="HiddenFieldDict" runat="server" />
<asp:HiddenField ID="HiddenFieldSchema" runat="server" />
<asp:HiddenField ID="HiddenFieldTable" runat="server" />
<asp:HiddenField ID="HiddenFieldColumnForValue" runat="server" />
<asp:HiddenField ID="HiddenFieldColumnForDesc" runat="server" />
<asp:HiddenField ID="HiddenFieldValues" runat="server" />
<asp:Panel ID="pnlRunTimeVarAdv" runat="server" DefaultButton="ButtonOK">
<asp:Label ID="lblRunTimeAdv" runat="server" Text="Values offered when the report asks for the variable" />
<uc:NoteVarsOfOtherUser ID="NoteVarsOfOtherUser1" runat="server" />
<asp:Panel ID="pnlValueFromDatabase" runat="server">
<asp:RadioButton ID="rbValueFromDatabase" runat="server" GroupName="ValueSource" Text="Values from a column of the database" Checked="true" onclick="exp_variableAdvManager.ShowDatabasePanel();" />
<table>
<tr><td><asp:Label ID="lblDictionary" runat="server" Text="Dictionary:" /></td>
<td><ex:eDropDownList ID="ddlDictionary" runat="server" EmptyItemValue="" onchange="exp_dbManager.OnDictChange();" />
<asp:CustomValidator ID="CustomValidatorDict" runat="server" ValidationGroup="VariableDB" Display="Dynamic" ClientValidationFunction="exp_dbManager.ValidateDict" ErrorMessage="Choose a dictionary." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDict" runat="server" TargetControlID="CustomValidatorDict" /></td></tr>
<tr><td><asp:Label ID="lblTableSchema" runat="server" Text="Schema:" /></td>
<td><ex:eDropDownList ID="ddlSchema" runat="server" onchange="exp_dbManager.OnSchemaChange();" />
<asp:CustomValidator ID="CustomValidatorSchema" runat="server" ValidationGroup="VariableDB" Display="Dynamic" ClientValidationFunction="exp_dbManager.ValidateSchema" ErrorMessage="Choose a schema." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSchema" runat="server" TargetControlID="CustomValidatorSchema" /></td></tr>
<tr><td><asp:Label ID="lblTableName" runat="server" Text="Table:" /></td>
<td><ex:eDropDownList ID="ddlTable" runat="server" onchange="exp_dbManager.OnTableChange();" />
<asp:CustomValidator ID="CustomValidatorTable" runat="server" ValidationGroup="VariableDB" Display="Dynamic" ClientValidationFunction="exp_dbManager.ValidateTable" ErrorMessage="Choose a table." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTable" runat="server" TargetControlID="CustomValidatorTable" /></td></tr>
<tr><td><asp:Label ID="lblColumnName" runat="server" Text="Column of the values:" /></td>
<td><ex:eDropDownList ID="ddlColumnForValue" runat="server" onchange="exp_dbManager.OnColumnChange();" />
<asp:CustomValidator ID="CustomValidatorColumn" runat="server" ValidationGroup="VariableDB" Display="Dynamic" ClientValidationFunction="exp_dbManager.ValidateColumn" ErrorMessage="Choose the column of the values." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderColumn" runat="server" TargetControlID="CustomValidatorColumn" />
<asp:Label ID="SpanColumnTypeForValue" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblColAsDescription" runat="server" Text="Column shown as description (optional):" /></td>
<td><ex:eDropDownList ID="ddlColumnForDesc" runat="server" onchange="exp_dbManager.OnColumnChange();" />
<asp:Label ID="SpanColumnTypeForDesc" runat="server" /></td></tr>
</table>
</asp:Panel>
<asp:Panel ID="pnlDefaultValue" runat="server">
<asp:RadioButton ID="rbDefaultValue" runat="server" GroupName="ValueSource" Text="A list of values typed by hand" onclick="exp_variableAdvManager.ShowValuesPanel();" />
<table>
<tr><td><asp:Label ID="lblDefaultValue" runat="server" Text="Value:" /></td>
<td><ex:eTextBox ID="TextBoxValue" runat="server" />
<asp:CustomValidator ID="CustomValidatorAdd" runat="server" ValidationGroup="VariableValueAdd" Display="Dynamic" ClientValidationFunction="exp_listManager.ValidateAdd" ErrorMessage="The value does not match the data type." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="CustomValidatorAdd" />
<asp:Image ID="ImagePickDateForValue" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
<button id="ButtonJSAdd" runat="server" type="button" onclick="exp_listManager.AddValue(); return false;">Add</button>
<button id="ButtonJSDel" runat="server" type="button" onclick="exp_listManager.DelValue(); return false;">Remove</button></td></tr>
<tr><td></td><td><ex:bListBox ID="ListBoxValues" runat="server" Rows="8" SelectionMode="Multiple" />
<asp:CustomValidator ID="CustomValidatorList" runat="server" ValidationGroup="VariableValueList" Display="Dynamic" ClientValidationFunction="exp_listManager.ValidateList" ErrorMessage="Add at least one value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderList" runat="server" TargetControlID="CustomValidatorList" /></td></tr>
</table>
</asp:Panel>
Data type:
<ex:bDropDownList ID="ddlDataType" runat="server">
<asp:ListItem Value="0" Text="Number" />
<asp:ListItem Value="1" Text="Date" />
<asp:ListItem Value="2" Text="Text" />
</ex:bDropDownList>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonRemove" runat="server" Text="Remove the values" CausesValidation="false" OnClick="ButtonRemove_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClientClick="return exp_variableAdvManager.Validate();" OnClick="ButtonOK_Click" />
<uc:NoteWhyCanIEditVar ID="NoteWhyCanIEditVar1" runat="server" />
</asp:Panel>
