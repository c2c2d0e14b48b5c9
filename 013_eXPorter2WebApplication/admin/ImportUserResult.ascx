<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserResultCtrl" %>
<asp:Label ID="LabelTitle" runat="server" />
<asp:Label ID="LabelSuccess" runat="server" Text="The import finished." />
<asp:Label ID="LabelFailed" runat="server" ForeColor="Red" Text="These could not be imported:" />
<asp:GridView ID="GridViewUsers" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="OldUserName" HeaderText="User in the file" />
<asp:BoundField DataField="NewUserName" HeaderText="Imported as" />
<asp:BoundField DataField="Action" HeaderText="Action" />
<asp:BoundField DataField="Result" HeaderText="Result" />
</Columns>
</asp:GridView>
<asp:GridView ID="GridViewUsergroups" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="OldUsergroupName" HeaderText="User group in the file" />
<asp:BoundField DataField="NewUsergroupName" HeaderText="Imported as" />
<asp:BoundField DataField="Action" HeaderText="Action" />
<asp:BoundField DataField="Result" HeaderText="Result" />
</Columns>
</asp:GridView>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonDone" runat="server" OnClick="ButtonDone_Click" Text="Done" />
