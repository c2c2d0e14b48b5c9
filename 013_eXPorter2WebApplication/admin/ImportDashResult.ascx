<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDashResultCtrl" %>
<asp:Label ID="LabelTitle" runat="server" />
<asp:Label ID="LabelSuccess" runat="server" Text="The import finished." />
<asp:Label ID="LabelFailed" runat="server" ForeColor="Red" Text="These could not be imported:" />
<asp:GridView ID="GridViewDash" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="OldDashName" HeaderText="Dashboard in the file" />
<asp:BoundField DataField="NewDashName" HeaderText="Imported as" />
<asp:BoundField DataField="Action" HeaderText="Action" />
<asp:BoundField DataField="Result" HeaderText="Result" HtmlEncode="false" />
</Columns>
</asp:GridView>
<table>
<tr id="TrLabelWarning1" runat="server"><td><asp:Label ID="LabelWarning" runat="server" /></td></tr>
<tr id="TrLabelWarning2" runat="server"><td>&nbsp;</td></tr>
</table>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonDone" runat="server" OnClick="ButtonDone_Click" Text="Done" />
