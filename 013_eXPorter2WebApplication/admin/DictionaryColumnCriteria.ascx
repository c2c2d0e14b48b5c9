<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryColumnCriteriaCtrl" %>
<asp:HiddenField ID="HiddenFieldItems" runat="server" />
<asp:Panel ID="PanelCriteria" runat="server">
<asp:Label ID="lblTitle" runat="server" Text="Criterion" />
<table>
<tr><td><asp:Label ID="lblContinuation" runat="server" Text="Joined to the criteria before by" /></td><td><ex:bDropDownList ID="ddlContinuation" runat="server">
<asp:ListItem Value="1" Text="And" />
<asp:ListItem Value="0" Text="Or" />
</ex:bDropDownList><ajaxToolkit:ListSearchExtender ID="ListSearchExtender1" runat="server" TargetControlID="ddlContinuation" /></td></tr>
<tr><td><asp:Label ID="lbltableName" runat="server" Text="Table" /></td><td><ex:bDropDownList ID="ddlTableName" runat="server" onchange="exp_dictColumnCriteria.TableOnChange();" />
<ajaxToolkit:ListSearchExtender ID="ListSearchExtender3" runat="server" TargetControlID="ddlTableName" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="Column" /></td><td><select id="ddlColumnName" name="ddlColumnName" onchange="exp_dictColumnCriteria.ColumnOnChange();"></select> <span id="SpanColumnType" runat="server"></span></td></tr>
<tr><td><asp:Label ID="lblOperation" runat="server" Text="Operation" /></td><td><select id="ddlOperation" name="ddlOperation" onchange="exp_dictColumnCriteria.OperationOnChange();"></select></td></tr>
</table>
<asp:Panel ID="PanelColumnCriteria" runat="server">
<div id="PanelSingleValue" runat="server"><asp:Label ID="crilblCriteria" runat="server" Text="Value" /> <ex:eTextBox ID="TextBoxSingleValue" runat="server" /><asp:Image ID="ImagePickDateForSingleValue" runat="server" AlternateText="Date" /></div>
<div id="PanelRange" runat="server"><asp:Label ID="ranlblRangeFrom" runat="server" Text="From" /> <ex:eTextBox ID="TextBoxRangeFrom" runat="server" /><asp:Image ID="ImagePickDateForRangeFrom" runat="server" AlternateText="Date" />
<asp:Label ID="ranlblRangeTo" runat="server" Text="To" /> <ex:eTextBox ID="TextBoxRangeTo" runat="server" /><asp:Image ID="ImagePickDateForRangeTo" runat="server" AlternateText="Date" /></div>
<div id="PanelList" runat="server"><ex:eTextBox ID="TextBoxList" runat="server" /><asp:Image ID="ImagePickDateForList" runat="server" AlternateText="Date" />
<input type="button" value="Add" onclick="exp_dictColumnCriteria.AddItem();" /><input type="button" value="Remove" onclick="exp_dictColumnCriteria.RemoveItem();" />
<ex:bListBox ID="ListBoxList" runat="server" Rows="6" /></div>
</asp:Panel>
<asp:CheckBox ID="CheckBoxApplyToAll" runat="server" Text="Apply to every table that has this column" />
</asp:Panel>
<asp:CustomValidator ID="CustomValidator1" runat="server" Display="None" />
<asp:ValidationSummary ID="ValidationSummary1" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
