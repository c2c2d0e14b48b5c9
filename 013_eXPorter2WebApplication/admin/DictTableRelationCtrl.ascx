<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictTableRelationCtrl" %>
<asp:Label ID="lblSubTitle" runat="server" Text="Relations between the tables of the dictionary" />
<asp:Panel ID="pnltableRelation" runat="server">
<table>
<tr><td><asp:Label ID="lblPrimarySchema" runat="server" Text="Primary schema" /></td><td><ex:bDropDownList ID="ddlPrimarySchema" runat="server" /></td>
<td><asp:Label ID="lblPrimaryTable" runat="server" Text="Primary table" /></td><td><select id="ddlPrimaryTable" name="ddlPrimaryTable"></select></td></tr>
<tr><td><asp:Label ID="lblSecondarySchema" runat="server" Text="Secondary schema" /></td><td><ex:bDropDownList ID="ddlSecondarySchema" runat="server" /></td>
<td><asp:Label ID="lblSecondarytable" runat="server" Text="Secondary table" /></td><td><select id="ddlSecondaryTable" name="ddlSecondaryTable"></select></td></tr>
</table>
<asp:Label ID="lblJoin" runat="server" Text="Join" />
<asp:RadioButtonList ID="RadioListJoin" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="0" Text="Inner join" Selected="True" />
<asp:ListItem Value="1" Text="Left outer join" />
<asp:ListItem Value="2" Text="Right outer join" />
<asp:ListItem Value="3" Text="Full outer join" />
</asp:RadioButtonList>
<asp:Button ID="ButtonAddRelation" runat="server" Text="Add relation" OnClick="ButtonAddRelation_Click" />
</asp:Panel>
<ex:RadioGridView ID="GridViewRelations" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="TableSchemaPrimary" HeaderText="Primary schema" />
<asp:BoundField DataField="TableDescriptionPrimary" HeaderText="Primary table" />
<asp:BoundField DataField="Join" HeaderText="Join" />
<asp:BoundField DataField="TableSchemaSecondary" HeaderText="Secondary schema" />
<asp:BoundField DataField="TableDescriptionSecondary" HeaderText="Secondary table" />
</Columns>
</ex:RadioGridView>
<asp:Button ID="ButtonEdit" runat="server" Text="Edit" OnClick="ButtonEdit_Click" />
<asp:Button ID="ButtonRemove" runat="server" Text="Remove" OnClick="ButtonRemove_Click" />
<asp:Button ID="ButtonRemoveAll" runat="server" Text="Remove all" OnClick="ButtonRemoveAll_Click" />
<asp:Button ID="ButtonFetchRelations" runat="server" Text="Propose relations" OnClick="ButtonFetchRelations_Click" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonDone" runat="server" Text="Done" OnClick="ButtonDone_Click" />
