<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.EditChkDataGrid" %>
<asp:HiddenField ID="HiddenFieldSequence" runat="server" />
<asp:Literal ID="script_ClientIDs" runat="server" />
<asp:Panel ID="pnlSelectTables" runat="server">
<asp:Panel ID="pnlSearch" runat="server" DefaultButton="ButtonList">
<table>
<tr><td>Search</td><td><asp:RadioButtonList ID="RadioListSearchType" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="left" Text="Begins with" Selected="True" />
<asp:ListItem Value="anywhere" Text="Anywhere" />
</asp:RadioButtonList>
<ex:eTextBox ID="TextBoxSearch" runat="server" /></td></tr>
<tr id="TR_searchOnlyForTables" runat="server"><td>Show</td><td><asp:RadioButtonList ID="RadioListTableType" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="tables" Text="Tables" Selected="True" />
<asp:ListItem Value="views" Text="Views" />
<asp:ListItem Value="all" Text="Tables and views" />
</asp:RadioButtonList>
<asp:Label ID="lblSchema" runat="server" Text="Schema" />
<ex:eDropDownList ID="DDLSchema" runat="server" EmptyItemText="(all)" EmptyItemValue="" />
<ajaxToolkit:ListSearchExtender ID="ListSearchExtender3" runat="server" TargetControlID="DDLSchema" /></td></tr>
</table>
<asp:Button ID="ButtonList" runat="server" Text="List" CausesValidation="false" OnClick="ButtonList_Click" />
</asp:Panel>
<asp:ImageButton ID="ImageButtonAllItems" runat="server" AlternateText="All" ToolTip="All" CausesValidation="false" OnClick="ImageButtonAllTables_Click" />
<asp:ImageButton ID="ImageButtonSelItems" runat="server" AlternateText="Selected" ToolTip="Selected" CausesValidation="false" OnClick="ImageButtonSelTables_Click" />
<asp:Panel ID="PanelAll" runat="server">
<ex:EditChkGridView ID="GridViewTablesViews" runat="server" AutoGenerateColumns="false" RememberStateAfterSortAndPage="true" AllowSorting="true" AllowPaging="true" PageSize="20" OnRowUpdating="GridViewTablesViews_RowUpdating">
<Columns>
<asp:TemplateField HeaderText="Table or view" SortExpression="ARTname"><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="false" OnClick="LinkButton_Click"><asp:Label ID="LabelName" runat="server" Text='<%# Eval("ARTname") %>' /></asp:LinkButton></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Description" SortExpression="ARTdescription"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("ARTdescription") %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="owner" HeaderText="Schema" SortExpression="owner" ReadOnly="true" />
<asp:CheckBoxField DataField="isView" HeaderText="View" SortExpression="isView" ReadOnly="true" />
<asp:BoundField DataField="remarks" HeaderText="Remarks" SortExpression="remarks" ReadOnly="true" />
</Columns>
</ex:EditChkGridView>
<ex:EditChkGridView ID="GridViewColumns" runat="server" AutoGenerateColumns="false" RememberStateAfterSortAndPage="true" AllowSorting="true" AllowPaging="true" PageSize="20" OnRowUpdating="GridViewColumns_RowUpdating">
<Columns>
<asp:TemplateField HeaderText="Column" SortExpression="name"><ItemTemplate><asp:Label ID="LabelName2" runat="server" Text='<%# Eval("name") %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Description" SortExpression="ARTdescription"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("ARTdescription") %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="type" HeaderText="Type" SortExpression="type" ReadOnly="true" />
<asp:BoundField DataField="length" HeaderText="Length" SortExpression="length" ReadOnly="true" />
<asp:BoundField DataField="remarks" HeaderText="Remarks" SortExpression="remarks" ReadOnly="true" />
</Columns>
</ex:EditChkGridView>
<asp:Panel ID="pnlNavigateButtons" runat="server" DefaultButton="ButtonGo">
<asp:Label ID="LabelCurrentPage" runat="server" />
Page <ex:eTextBox ID="TextBoxPageNum" runat="server" Columns="4" /><asp:Label ID="LabelLastPage" runat="server" />
<asp:Button ID="ButtonGo" runat="server" Text="Go" ValidationGroup="Pager" OnClick="ButtonGo_Click" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorPager" runat="server" ControlToValidate="TextBoxPageNum" ValidationGroup="Pager" Display="None" ErrorMessage="Enter a page number." />
<asp:RangeValidator ID="RangeValidatorPager" runat="server" ControlToValidate="TextBoxPageNum" ValidationGroup="Pager" Type="Integer" MinimumValue="1" MaximumValue="1" Display="None" ErrorMessage="No such page." />
<asp:ValidationSummary ID="ValidationSummaryPager" runat="server" ValidationGroup="Pager" />
</asp:Panel>
</asp:Panel>
<asp:Panel ID="PanelSelected" runat="server">
<ex:bListBox ID="ListBoxSelTables" runat="server" Rows="12" />
<input type="button" id="btnUp" runat="server" value="Up" onclick="exp_editChkDataGrid.Move(-1);" />
<input type="button" id="btnDown" runat="server" value="Down" onclick="exp_editChkDataGrid.Move(1);" />
<asp:Button ID="ButtonViewColumns" runat="server" Text="Columns" CausesValidation="false" OnClick="ButtonViewColumns_Click" />
</asp:Panel>
</asp:Panel>
