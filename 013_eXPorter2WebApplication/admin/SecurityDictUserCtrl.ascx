<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityDictUserCtrl" %>
<%@ Register Src="~/controls/SecurityRemoveDictCtrl.ascx" TagName="SecurityRemoveDictCtrl" TagPrefix="uc" %>
<asp:Label ID="LabelTitle" runat="server" Text="Dictionaries the user may use" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
User name: <ex:eTextBox ID="TextBoxUserName" runat="server" ReadOnly="true" />
Full name: <ex:eTextBox ID="TextBoxFullName" runat="server" ReadOnly="true" />
<table><tr>
<td><asp:Label ID="LabelAvailable" runat="server" Text="Available dictionaries" />
<ex:CheckBoxGridView ID="GridViewDictAvail" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="DictName" HeaderText="Dictionary" SortExpression="DictName" /><ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:CheckBoxGridView></td>
<td><asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" Text="Add" /><br />
<asp:Button ID="ButtonRemove" runat="server" OnClick="ButtonRemove_Click" Text="Remove" /></td>
<td><asp:Label ID="LabelSelected" runat="server" Text="Dictionaries of the user" />
<ex:CheckBoxGridView ID="GridViewDictSel" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="DictName" HeaderText="Dictionary" SortExpression="DictName" /><ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:CheckBoxGridView></td>
</tr></table>
</div>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:UpdatePanel ID="UpdatePanelDep" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:Repeater ID="RepeaterSecurity" runat="server"><ItemTemplate><uc:SecurityRemoveDictCtrl ID="SecurityRemoveDictCtrl1" runat="server" IsUsedInGroup="false" /></ItemTemplate></asp:Repeater>
</ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lblUserGroupDict" runat="server" Text="Dictionaries the user may use through the user group" />
<asp:UpdatePanel ID="UpdatePanelDictAssignedByGroup" runat="server"><ContentTemplate>
<div id="Div_ajax_DictAssignedByGroup" runat="server">
<ex:ArrowGridView ID="GridViewDictAssignedByGroup" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="DictName" HeaderText="Dictionary" SortExpression="DictName" /><ex:eBoundField DataField="UsergroupName" HeaderText="User group" SortExpression="UsergroupName" /></Columns>
</ex:ArrowGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressDictAssignedByGroup" runat="server" AssociatedUpdatePanelID="UpdatePanelDictAssignedByGroup"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderDictAssignedByGroup" runat="server" TargetControlID="UpdateProgressDictAssignedByGroup" />
