<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashboardListCtrl" %>
Dashboard type:
<ex:eDropDownList ID="ddlSelectDashType" runat="server" EmptyItemValue="" AutoPostBack="true" OnSelectedIndexChanged="ddlSelectDashType_SelectedIndexChanged" />
Your dashboards: <asp:Label ID="LabelCount" runat="server" />
<ex:RadioGridView ID="GridViewEditDash" runat="server" AutoGenerateColumns="false" IDFieldName="DashboardName" OnRowCommand="GridViewEditDash_RowCommand">
<Columns>
<asp:TemplateField HeaderText="Dashboard name"><ItemTemplate><asp:LinkButton ID="LinkEditDash" runat="server" CommandName="EditDash" CommandArgument='<%# Eval("DashboardName") %>' Text='<%# Eval("DashboardName") %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="DashTypeName" HeaderText="Dashboard type" />
</Columns>
</ex:RadioGridView>
<asp:Button ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" Text="New" />
<asp:Button ID="ButtonNewBasedOn" runat="server" OnClick="ButtonNewBasedOn_Click" Text="New based on" />
<asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" Text="Edit" />
<asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" Text="Delete" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
