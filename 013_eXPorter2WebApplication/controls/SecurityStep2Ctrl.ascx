<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SecurityStep2Ctrl" %>
<asp:Label ID="LabelTitle" runat="server" Text="Choose the user whose {0} rights to set." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<ex:ArrowGridView ID="GridViewUsers" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15" OnRowCommand="GridViewUsers_RowCommand">
<Columns>
<asp:TemplateField HeaderText="User name" SortExpression="UserName"><ItemTemplate><asp:LinkButton ID="LinkButtonUser" runat="server" CommandName="Next" CommandArgument='<%# Eval("UserName") %>' Text='<%# Server.HtmlEncode(Eval("UserName").ToString()) %>' /></ItemTemplate></asp:TemplateField>
<ex:eBoundField DataField="FullName" HeaderText="Full name" SortExpression="FullName" />
<ex:eBoundField DataField="ARTReportRole" HeaderText="Role" SortExpression="ARTReportRole" />
<ex:eBoundField DataField="ARTDashboardUserType" HeaderText="Dashboard role" SortExpression="ARTDashboardUserType" Visible="false" />
<ex:eBoundField DataField="UsergroupName" HeaderText="User group" SortExpression="UsergroupName" />
</Columns>
</ex:ArrowGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" CausesValidation="false" Text="Back" />
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
