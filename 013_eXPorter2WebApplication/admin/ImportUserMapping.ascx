<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserMappingCtrl" %>
<asp:Label ID="LabelTitle" runat="server" />
<table>
<tr id="TrWarning1" runat="server" visible="false"><td><asp:Label ID="LabelWarning" runat="server" /></td></tr>
<tr id="TrWarning2" runat="server" visible="false"><td>&nbsp;</td></tr>
</table>
<asp:Label ID="Label1" runat="server" Text="Choose the user (user group) of this repository that each user (user group) of the file stands for." />
<asp:Label ID="LabelErrorLoading" runat="server" Visible="false" ForeColor="Red" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:CheckBoxGridView ID="GridViewUsers" runat="server" AutoGenerateColumns="false" ShowCheckboxColumn="false" OnRowDataBound="GridViewUsers_RowDataBound">
<Columns>
<ex:eBoundField DataField="UserName" HeaderText="User in the file" />
<ex:eBoundField DataField="UsergroupName" HeaderText="User group" />
<asp:TemplateField HeaderText="User here"><ItemTemplate><ex:eDropDownList ID="ddlUser" runat="server" EmptyItemText="(choose)" EmptyItemValue="" /></ItemTemplate></asp:TemplateField>
</Columns>
</ex:CheckBoxGridView>
<ex:CheckBoxGridView ID="GridViewUsergroups" runat="server" AutoGenerateColumns="false" ShowCheckboxColumn="false" OnRowDataBound="GridViewUsergroups_RowDataBound">
<Columns>
<ex:eBoundField DataField="UsergroupName" HeaderText="User group in the file" />
<asp:TemplateField HeaderText="User group here"><ItemTemplate><ex:eDropDownList ID="ddlUserGroup" runat="server" EmptyItemText="(choose)" EmptyItemValue="" /></ItemTemplate></asp:TemplateField>
</Columns>
</ex:CheckBoxGridView>
</div>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" Text="Next" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
