<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityEPGroupCtrl" %>
<asp:Label ID="LabelTitle" runat="server" Text="EPs of the dictionary the user group may use" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
User group: <ex:eTextBox ID="TextBoxGroupName" runat="server" ReadOnly="true" />
Dictionary: <ex:eTextBox ID="TextBoxDictName" runat="server" ReadOnly="true" />
EP type: <ex:eDropDownList ID="ddlEPType" runat="server" EmptyItemText="(all)" EmptyItemValue="" />
Search: <asp:TextBox ID="TextBoxSearch" runat="server" />
<input type="button" id="SearchTrigger" runat="server" value="Search" onserverclick="SearchTrigger_Click" />
<table><tr>
<td><asp:Label ID="LabelAvailable" runat="server" Text="Available EPs" />
<ex:CheckBoxGridView ID="GridViewEPsAvail" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="EPName" HeaderText="EP" SortExpression="EPName" /><ex:eBoundField DataField="EPTypeName" HeaderText="Type" SortExpression="EPTypeName" /><ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:CheckBoxGridView></td>
<td><asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" Text="Add" /><br />
<asp:Button ID="ButtonRemove" runat="server" OnClick="ButtonRemove_Click" Text="Remove" /></td>
<td><asp:Label ID="LabelSelected" runat="server" Text="EPs of the user group" />
<ex:CheckBoxGridView ID="GridViewEPsSel" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="EPName" HeaderText="EP" SortExpression="EPName" /><ex:eBoundField DataField="EPTypeName" HeaderText="Type" SortExpression="EPTypeName" /><ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:CheckBoxGridView></td>
</tr></table>
</div>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
