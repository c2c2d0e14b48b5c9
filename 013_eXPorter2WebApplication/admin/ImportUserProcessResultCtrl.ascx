<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserProcessResultCtrl" %>
<asp:Label ID="LabelTitle" runat="server" Text="Import result: user processes" /><br />
<asp:Label ID="Label1" runat="server" Text="User processes that could not be imported:" />
<asp:GridView ID="GridViewUserProcess" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="OldProcessName" HeaderText="User process" />
    <asp:BoundField DataField="ProgramName" HeaderText="Program" />
    <asp:BoundField DataField="NewProcessName" HeaderText="Imported as" />
    <asp:BoundField DataField="Action" HeaderText="Action" />
    <asp:BoundField DataField="Result" HeaderText="Result" />
  </Columns>
</asp:GridView>
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
