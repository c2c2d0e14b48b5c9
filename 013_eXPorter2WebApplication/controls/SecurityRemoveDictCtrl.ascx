<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SecurityRemoveDictCtrl" %>
<table>
<tr><td><asp:Image ID="ImageWarning" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Warning" />
<asp:Label ID="LabelDependencyEPs" runat="server" Visible="false" Text="The dictionary {0} can't be taken from the {2} {1}: these EPs of the {2} use it. Remove the {2}'s rights to them first." />
<asp:Label ID="LabelDependencyOwner" runat="server" Visible="false" Text="The dictionary {0} can't be taken from the {2} {1}: the {2} owns it." /></td></tr>
<tr id="Tr1" runat="server"><td>EPs:</td></tr>
<tr id="Tr2" runat="server"><td><asp:GridView ID="GridViewDep" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="EPName" HeaderText="EP" /></Columns></asp:GridView></td></tr>
</table>
