<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.UsersTableCtrl" %>
<asp:Label ID="lblSelectTables" runat="server" Text="Users" />
<asp:Label ID="lblSelectUserState" runat="server" Text="Show:" />
<asp:DropDownList ID="ddlSelectUserState" runat="server" onchange="document.getElementById(this.id.replace('ddlSelectUserState','SearchTrigger')).click();">
<asp:ListItem Value="1" Text="Active users" />
<asp:ListItem Value="0" Text="Inactive users" />
<asp:ListItem Value="2" Text="All users" />
</asp:DropDownList>
<asp:Label ID="LblSearch" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<input type="button" id="SearchTrigger" runat="server" value="Show" onserverclick="SearchTrigger_Click" />
<div id="Div_ajax" runat="server">
<ex:ArrowGridView ID="GridViewUsers" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15" OnRowCommand="GridViewUsers_RowCommand">
<Columns>
<asp:TemplateField HeaderText="User name" SortExpression="UserName"><ItemTemplate><asp:LinkButton ID="LinkButtonUser" runat="server" CommandName="Next" CommandArgument='<%# Eval("UserName") %>' Text='<%# Server.HtmlEncode(Eval("UserName").ToString()) %>' /></ItemTemplate></asp:TemplateField>
<ex:eBoundField DataField="FullName" HeaderText="Full name" SortExpression="FullName" />
<ex:eBoundField DataField="UsergroupName" HeaderText="User group" SortExpression="UsergroupName" />
<ex:eBoundField DataField="Email" HeaderText="E-mail" SortExpression="Email" />
<asp:CheckBoxField DataField="IsAdmin" HeaderText="Administrator" SortExpression="IsAdmin" />
<asp:CheckBoxField DataField="IsDesigner" HeaderText="EP designer" SortExpression="IsDesigner" />
<asp:CheckBoxField DataField="IsNonDesigner" HeaderText="EP user" SortExpression="IsNonDesigner" />
<asp:CheckBoxField DataField="IsDashDesigner" HeaderText="Dashboard designer" SortExpression="IsDashDesigner" />
<asp:CheckBoxField DataField="IsDashUser" HeaderText="Dashboard user" SortExpression="IsDashUser" />
<asp:CheckBoxField DataField="Active" HeaderText="Active" SortExpression="Active" />
</Columns>
</ex:ArrowGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonNewUser" runat="server" OnClick="ButtonNewUser_Click" Text="New user" />
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
