<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.Dashboard2Cols" %>
<table>
<tr id="TrHeader" runat="server">
<td><asp:Label ID="LabelHead1" runat="server" /></td>
<td id="TdHead2" runat="server"><asp:Label ID="LabelHead2" runat="server" /></td>
<td id="TdHead2Empty" runat="server" visible="false"></td>
</tr>
<tr>
<td><asp:Label ID="LabelSummary1" runat="server" /></td>
<td id="TdSummary2" runat="server"><asp:Label ID="LabelSummary2" runat="server" /></td>
<td id="TdSummary2Empty" runat="server" visible="false"></td>
</tr>
<tr>
<td><asp:ImageButton ID="ImageButton1" runat="server" OnClick="ImageButton1_Click" /><asp:Image ID="Image1" runat="server" /></td>
<td id="TdImage2" runat="server"><asp:ImageButton ID="ImageButton2" runat="server" OnClick="ImageButton2_Click" /><asp:Image ID="Image2" runat="server" /></td>
<td id="TdImage2Empty" runat="server" visible="false"></td>
</tr>
<tr>
<td><asp:Label ID="lblLastUpdated1" runat="server" Text="Last updated:" /> <asp:Label ID="LabelLastUpdated1" runat="server" /></td>
<td id="TdLastUpdated2" runat="server"><asp:Label ID="lblLastUpdated2" runat="server" Text="Last updated:" /> <asp:Label ID="LabelLastUpdated2" runat="server" /></td>
<td id="TdLastUpdated2Empty" runat="server" visible="false"></td>
</tr>
</table>
