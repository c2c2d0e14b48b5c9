<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.EditThresholdsCtrl" %>
<table>
<tr><td colspan="9">Thresholds for changes (colour, limit, colour, ...) <asp:Image ID="Image2" runat="server" Visible="false" /></td></tr>
<tr>
  <td><asp:TextBox ID="txtThresholdChColor1" runat="server" Text="#CC0000" Columns="8" /></td>
  <td><asp:TextBox ID="txtThresholdChValue_1_2" runat="server" Text="-10" Columns="6" /></td>
  <td><asp:TextBox ID="txtThresholdChColor2" runat="server" Text="#FF9900" Columns="8" /></td>
  <td><asp:TextBox ID="txtThresholdChValue_2_3" runat="server" Text="-1" Columns="6" /></td>
  <td><asp:TextBox ID="txtThresholdChColor3" runat="server" Text="#808080" Columns="8" /></td>
  <td><asp:TextBox ID="txtThresholdChValue_3_4" runat="server" Text="1" Columns="6" /></td>
  <td><asp:TextBox ID="txtThresholdChColor4" runat="server" Text="#99CC00" Columns="8" /></td>
  <td><asp:TextBox ID="txtThresholdChValue_4_5" runat="server" Text="10" Columns="6" /></td>
  <td><asp:TextBox ID="txtThresholdChColor5" runat="server" Text="#009900" Columns="8" /></td>
</tr>
<tr><td colspan="9">Thresholds for differences from the target <asp:Image ID="Image1" runat="server" Visible="false" /></td></tr>
<tr>
  <td><asp:TextBox ID="txtThresholdDiColor1" runat="server" Text="#CC0000" Columns="8" /></td>
  <td><asp:TextBox ID="txtThresholdDiValue_1_2" runat="server" Text="-10" Columns="6" /></td>
  <td><asp:TextBox ID="txtThresholdDiColor2" runat="server" Text="#FF9900" Columns="8" /></td>
  <td><asp:TextBox ID="txtThresholdDiValue_2_3" runat="server" Text="-1" Columns="6" /></td>
  <td><asp:TextBox ID="txtThresholdDiColor3" runat="server" Text="#808080" Columns="8" /></td>
  <td><asp:TextBox ID="txtThresholdDiValue_3_4" runat="server" Text="1" Columns="6" /></td>
  <td><asp:TextBox ID="txtThresholdDiColor4" runat="server" Text="#99CC00" Columns="8" /></td>
  <td><asp:TextBox ID="txtThresholdDiValue_4_5" runat="server" Text="10" Columns="6" /></td>
  <td><asp:TextBox ID="txtThresholdDiColor5" runat="server" Text="#009900" Columns="8" /></td>
</tr>
</table>
