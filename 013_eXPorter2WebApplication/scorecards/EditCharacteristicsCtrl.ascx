<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.EditCharacteristicsCtrl" %>
<table>
<tr><td><asp:Label ID="Label1" runat="server" Text="Period of Time" /> <asp:Image ID="Image2" runat="server" Visible="false" /></td>
  <td><asp:DropDownList ID="ddlProperPot" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="Aggregation Function" /></td>
  <td><asp:DropDownList ID="ddlAggrFun" runat="server">
    <asp:ListItem Value="4" Text="Sum" Selected="True" />
    <asp:ListItem Value="0" Text="Average" />
    <asp:ListItem Value="1" Text="Count" />
    <asp:ListItem Value="2" Text="Maximum" />
    <asp:ListItem Value="3" Text="Minimum" />
  </asp:DropDownList></td></tr>
<tr><td><asp:Label ID="Label5" runat="server" Text="Unit of Measure" /></td>
  <td><asp:TextBox ID="txtUnitOfMeasure" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label8" runat="server" Text="Target Score" /></td>
  <td><asp:CheckBox ID="chkTargetScore" runat="server" /> <asp:TextBox ID="txtTargetScore" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label11" runat="server" Text="Decimal Places" /></td>
  <td><asp:TextBox ID="txtDecimalPlaces" runat="server" /></td></tr>
</table>
