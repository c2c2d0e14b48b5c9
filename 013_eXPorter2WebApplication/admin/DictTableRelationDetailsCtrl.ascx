<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictTableRelationDetailsCtrl" %>
<asp:HiddenField ID="HiddenFieldItems" runat="server" />
<asp:Label ID="lblSubTitle" runat="server" Text="Columns that join the two tables" />
<asp:Panel ID="pnlTableRalationDetails" runat="server">
<table>
<tr><td><asp:Label ID="Label1" runat="server" Text="Primary table" /> <asp:Label ID="LabelPrimaryTable" runat="server" /></td><td></td>
<td><asp:Label ID="Label2" runat="server" Text="Secondary table" /> <asp:Label ID="LabelSecondaryTable" runat="server" /></td></tr>
<tr><td><ex:bDropDownList ID="ddlPrimaryColumn" runat="server" /> <span id="SpanPrimaryType" runat="server"></span></td>
<td><ex:bDropDownList ID="ddlOperator" runat="server">
<asp:ListItem Value="=" Text="=" />
<asp:ListItem Value="&lt;&gt;" Text="&lt;&gt;" />
<asp:ListItem Value="&lt;" Text="&lt;" />
<asp:ListItem Value="&lt;=" Text="&lt;=" />
<asp:ListItem Value="&gt;" Text="&gt;" />
<asp:ListItem Value="&gt;=" Text="&gt;=" />
</ex:bDropDownList></td>
<td><ex:bDropDownList ID="ddlSecondaryColumn" runat="server" /> <span id="SpanSecondaryType" runat="server"></span></td></tr>
</table>
<input type="button" value="Add" onclick="exp_dictTableRelationDetails.AddRelation();" />
<input type="button" value="Remove" onclick="exp_dictTableRelationDetails.RemoveRelation();" />
<asp:Label ID="lblRelationType" runat="server" Text="Join" />
<ex:bDropDownList ID="ddlRelationType" runat="server">
<asp:ListItem Value="0" Text="Inner join" />
<asp:ListItem Value="1" Text="Left outer join" />
<asp:ListItem Value="2" Text="Right outer join" />
<asp:ListItem Value="3" Text="Full outer join" />
</ex:bDropDownList>
<ex:bListBox ID="ListBoxRelations" runat="server" Rows="6" />
<img id="btnUp" runat="server" alt="Up" onclick="exp_dictTableRelationDetails.Move(-1);" />
<img id="btnDown" runat="server" alt="Down" onclick="exp_dictTableRelationDetails.Move(1);" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
