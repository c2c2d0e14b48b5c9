<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportSubReportResultCtrl" %>
<asp:Label ID="LabelTitle" runat="server" />
<asp:Label ID="Label1" runat="server" ForeColor="Red" Text="These could not be imported; go back to change the choices:" />
<asp:GridView ID="GridViewSubReports" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="OldReportName" HeaderText="Sub-report in the file" />
<asp:BoundField DataField="NewReportName" HeaderText="Imported as" />
<asp:BoundField DataField="Action" HeaderText="Action" />
<asp:BoundField DataField="Result" HeaderText="Result" HtmlEncode="false" />
</Columns>
</asp:GridView>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
