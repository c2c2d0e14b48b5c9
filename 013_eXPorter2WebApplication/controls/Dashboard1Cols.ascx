<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.Dashboard1Cols" %>
<table>
<tr id="TrHeader" runat="server"><td><asp:Label ID="LabelHead1" runat="server" /></td></tr>
<tr><td><asp:Label ID="LabelSummary1" runat="server" /></td></tr>
<tr><td><asp:ImageButton ID="ImageButton1" runat="server" OnClick="ImageButton1_Click" /><asp:Image ID="Image1" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblLastUpdated1" runat="server" Text="Last updated:" /> <asp:Label ID="LabelLastUpdated1" runat="server" /></td></tr>
</table>
