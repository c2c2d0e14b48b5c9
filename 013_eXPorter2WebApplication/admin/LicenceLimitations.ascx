<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LicenceLimitations" %>
<asp:Panel ID="pnlClientName" runat="server" Visible="false">Licensed to: <asp:Label ID="lblClientName" runat="server" /></asp:Panel>
<asp:Panel ID="pnlBuildVer" runat="server" Visible="false">Licensed version: <asp:Label ID="lblBuildVer" runat="server" /></asp:Panel>
<ex:EmptyGridView ID="GridViewLimits" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="UserType" HeaderText="Accounts" />
<asp:BoundField DataField="Existing" HeaderText="Existing" />
<asp:BoundField DataField="Licensed" HeaderText="Licensed" />
</Columns>
</ex:EmptyGridView>
