<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep3EPGroupCtrl" %>
<asp:Label ID="lblUserDictEdit" runat="server" Text="Choose the dictionary whose EPs to give the user group." />
<asp:Panel ID="pnlEPSecurity" runat="server">
<asp:Panel ID="pnlSearch" runat="server">
<asp:Label ID="lblGroup" runat="server" Text="User group:" /> <asp:TextBox ID="TextBoxUserGroup" runat="server" ReadOnly="true" />
</asp:Panel>
<asp:Label ID="lblSelectedDictionaries" runat="server" Text="Dictionaries of the user group:" />
<ex:RadioGridView ID="GridViewDict" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15" OnRowCommand="GridViewDict_RowCommand">
<Columns>
<asp:TemplateField HeaderText="Dictionary" SortExpression="DictName"><ItemTemplate><asp:LinkButton ID="LinkButtonDict" runat="server" CommandName="SelectDict" CommandArgument='<%# Eval("DictName") %>' Text='<%# Server.HtmlEncode(Eval("DictName").ToString()) %>' /></ItemTemplate></asp:TemplateField>
<ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" />
</Columns>
</ex:RadioGridView>
<asp:Label ID="LabelNoDictsAssigned" runat="server" Text="The user group has no dictionaries: give it a dictionary first (Dictionary security)." />
</asp:Panel>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonShowEPs" runat="server" OnClick="ButtonShowEPs_Click" Text="Show EPs" />
