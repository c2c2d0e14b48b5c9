<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ADIntegrationSyncResult" MasterPageFile="~/eXPorter2Admin.Master" Title="Active Directory synchronization result" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="lblTitle" runat="server" Text="Active Directory synchronization result" />
<asp:Label ID="lblSuccess" runat="server" Text="The synchronization succeeded." />
<asp:Label ID="lblFailure" runat="server" Text="The synchronization failed: nothing was added. The users below could not be added." />
<asp:Label ID="lblUsers" runat="server" Text="Users" />
<ex:EmptyGridView ID="GridViewUsers" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="UserName" HeaderText="Name" />
    <asp:BoundField DataField="Email" HeaderText="E-mail" />
    <asp:BoundField DataField="Message" HeaderText="Message" />
  </Columns>
</ex:EmptyGridView>
<asp:Label ID="Label1" runat="server" Text="Groups" />
<ex:EmptyGridView ID="GridViewGroups" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="UsergroupName" HeaderText="Group" />
    <asp:BoundField DataField="Message" HeaderText="Message" />
  </Columns>
</ex:EmptyGridView>
<asp:Button ID="btnDone" runat="server" Text="Done" OnClick="btnDone_Click" />
</asp:Content>
