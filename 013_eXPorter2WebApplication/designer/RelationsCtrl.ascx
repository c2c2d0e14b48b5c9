<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RelationsCtrl" %>
<table id="TableMain" runat="server"><tr><td>
<asp:Label ID="lblAddRelations" runat="server" Text="Join the report's tables: choose a column of each table" />
<asp:Panel ID="PanelJoin" runat="server">
<table>
<tr><td>Primary table</td><td></td><td>Secondary table</td></tr>
<tr><td><ex:eDropDownList ID="ddlPrimaryTable" runat="server" EmptyItemValue="" /></td><td></td><td><ex:eDropDownList ID="ddlSecondaryTable" runat="server" EmptyItemValue="" /></td></tr>
<tr><td><ex:bDropDownList ID="ddlPrimaryColumn" runat="server" onchange="exp_relations.ColumnOnChange(this);" /> <span id="SpanPrimaryType" runat="server"></span></td>
<td><ex:bDropDownList ID="ddlOperator" runat="server">
<asp:ListItem Value="0" Text="=" />
<asp:ListItem Value="1" Text="&lt;&gt;" />
<asp:ListItem Value="2" Text="&lt;=" />
<asp:ListItem Value="3" Text="&gt;=" />
<asp:ListItem Value="4" Text="&lt;" />
<asp:ListItem Value="5" Text="&gt;" />
</ex:bDropDownList></td>
<td><ex:bDropDownList ID="ddlSecondaryColumn" runat="server" onchange="exp_relations.ColumnOnChange(this);" /> <span id="SpanSecondaryType" runat="server"></span></td></tr>
</table>
</asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Label ID="lblJoinType" runat="server" Text="Join" />
<asp:RadioButtonList ID="rblJoin" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="0" Text="Inner join" Selected="True" />
<asp:ListItem Value="1" Text="Left outer join" />
<asp:ListItem Value="2" Text="Right outer join" />
<asp:ListItem Value="3" Text="Full outer join" />
</asp:RadioButtonList>
<asp:Button ID="ButtonAdd" runat="server" Text="Add" OnClick="ButtonAdd_Click" />
<asp:HiddenField ID="HiddenFieldAdd" runat="server" OnValueChanged="HiddenFieldAdd_ValueChanged" />
<asp:Button ID="ButtonUpdate" runat="server" Text="Update" Enabled="false" OnClick="ButtonUpdate_Click" />
<asp:HiddenField ID="HiddenFieldUpdate" runat="server" OnValueChanged="HiddenFieldUpdate_ValueChanged" />
<ex:RadioGridView ID="GridViewRelations" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="GridViewRelations_PageIndexChanging">
<Columns>
<asp:BoundField DataField="ARTtablePrimaryDesc" HeaderText="Primary table" />
<asp:BoundField DataField="ARTcolumnPrimaryDesc" HeaderText="Primary column" />
<asp:TemplateField HeaderText="Operator"><ItemTemplate><%# new string[] { "=", "&lt;&gt;", "&lt;=", "&gt;=", "&lt;", "&gt;" }[(short)Eval("Operator")] %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="ARTtableSecondaryDesc" HeaderText="Secondary table" />
<asp:BoundField DataField="ARTcolumnSecondaryDesc" HeaderText="Secondary column" />
<asp:TemplateField HeaderText="Join"><ItemTemplate><%# GetJoinTypeText((short)Eval("RelationType")) %></ItemTemplate></asp:TemplateField>
</Columns>
</ex:RadioGridView>
<asp:CheckBox ID="CheckBoxSort" runat="server" Text="Sort the columns by name" onclick="exp_relations.SortColumns();" />
<asp:Button ID="ButtonEdit" runat="server" Text="Edit" OnClick="ButtonEdit_Click" />
<asp:Button ID="ButtonRemove" runat="server" Text="Remove" OnClick="ButtonRemove_Click" />
<asp:Button ID="ButtonRemoveAll" runat="server" Text="Remove all" OnClick="ButtonRemoveAll_Click" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="PanelJoin" />
<asp:UpdatePanel ID="UpdatePanelBottom" runat="server"><ContentTemplate>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonOk" runat="server" Text="OK" OnClick="ButtonOk_Click" />
<asp:HiddenField ID="HiddenFieldOK_Yes" runat="server" OnValueChanged="HiddenFieldOK_Yes_ValueChanged" />
<asp:HiddenField ID="HiddenFieldOK_No" runat="server" OnValueChanged="HiddenFieldOK_No_ValueChanged" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressBottom" runat="server" AssociatedUpdatePanelID="UpdatePanelBottom"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderBottom" runat="server" TargetControlID="UpdateProgressBottom" ControlToOverlayID="UpdatePanelBottom" />
</td></tr></table>
