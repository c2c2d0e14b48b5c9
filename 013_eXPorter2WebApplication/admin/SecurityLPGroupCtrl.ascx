<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityLPGroupCtrl" %>
<%@ Register Src="~/controls/SecurityAddLPDashCtrl.ascx" TagName="SecurityAddLPDashCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/SecurityRemoveLPDashCtrl.ascx" TagName="SecurityRemoveLPDashCtrl" TagPrefix="uc" %>
<asp:Label ID="LabelTitle" runat="server" Text="LPs the user group may use" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<asp:Label ID="LabelGroup" runat="server" Text="User group:" /> <ex:eTextBox ID="TextBoxGroupName" runat="server" ReadOnly="true" />
<asp:Label ID="lblLPType" runat="server" Text="LP type:" /> <ex:eDropDownList ID="ddlLPType" runat="server" EmptyItemText="(all)" EmptyItemValue="" />
Search: <asp:TextBox ID="TextBoxSearch" runat="server" />
<input type="button" id="SearchTrigger" runat="server" value="Search" onserverclick="SearchTrigger_Click" />
<table><tr>
<td><asp:Label ID="LabelAvailable" runat="server" Text="Available LPs" />
<ex:CheckBoxGridView ID="GridViewLPsAvail" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="LPName" HeaderText="LP" SortExpression="LPName" /><ex:eBoundField DataField="LPTypeName" HeaderText="Type" SortExpression="LPTypeName" /><ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:CheckBoxGridView></td>
<td><asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" Text="Add" /><br />
<asp:Button ID="ButtonRemove" runat="server" OnClick="ButtonRemove_Click" Text="Remove" /></td>
<td><asp:Label ID="LabelSelected" runat="server" Text="LPs of the user group" />
<ex:CheckBoxGridView ID="GridViewLPsSel" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="LPName" HeaderText="LP" SortExpression="LPName" /><ex:eBoundField DataField="LPTypeName" HeaderText="Type" SortExpression="LPTypeName" /><ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:CheckBoxGridView></td>
</tr></table>
</div>
<uc:SecurityAddLPDashCtrl ID="SecurityAddLPDashCtrl1" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:UpdatePanel ID="UpdatePanelDep" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:Panel ID="PanelDependency" runat="server">
<asp:Repeater ID="RepeaterCannotRemove" runat="server"><ItemTemplate><uc:SecurityRemoveLPDashCtrl ID="SecurityRemoveLPDashCtrl1" runat="server" /></ItemTemplate></asp:Repeater>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
