<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityDashUserCtrl" %>
<%@ Register Src="~/controls/SecurityAddLPDashCtrl.ascx" TagName="SecurityAddLPDashCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/SecurityAddDashCtrl.ascx" TagName="SecurityAddDashCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/SecurityRemoveLPDashCtrl.ascx" TagName="SecurityRemoveLPDashCtrl" TagPrefix="uc" %>
<asp:Label ID="LabelTitle" runat="server" Text="Dashboards the user may use" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
User: <ex:eTextBox ID="TextBoxUserName" runat="server" ReadOnly="true" />
Full name: <ex:eTextBox ID="TextBoxFullName" runat="server" ReadOnly="true" />
<table><tr>
<td><asp:Label ID="LabelAvailable" runat="server" Text="Available dashboards" />
<ex:CheckBoxGridView ID="GridViewDashAvail" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="DashboardName" HeaderText="Dashboard" SortExpression="DashboardName" /><ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:CheckBoxGridView></td>
<td><asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" Text="Add" /><br />
<asp:Button ID="ButtonRemove" runat="server" OnClick="ButtonRemove_Click" Text="Remove" /></td>
<td><asp:Label ID="LabelSelected" runat="server" Text="Dashboards of the user" />
<ex:CheckBoxGridView ID="GridViewDashSel" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="DashboardName" HeaderText="Dashboard" SortExpression="DashboardName" /><ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:CheckBoxGridView></td>
</tr></table>
</div>
<uc:SecurityAddLPDashCtrl ID="SecurityAddLPDashCtrl1" runat="server" />
<uc:SecurityAddDashCtrl ID="SecurityAddDashCtrl1" runat="server" />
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
<asp:Label ID="lblUserGroupDict" runat="server" Text="Dashboards the user may use through the user group" />
<asp:UpdatePanel ID="UpdatePanelDashAssignedByGroup" runat="server"><ContentTemplate>
<div id="Div_ajax_DashAssignedByGroup" runat="server">
<ex:ArrowGridView ID="GridViewDashAssignedByGroup" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns><ex:eBoundField DataField="DashboardName" HeaderText="Dashboard" SortExpression="DashboardName" /><ex:eBoundField DataField="UsergroupName" HeaderText="User group" SortExpression="UsergroupName" /></Columns>
</ex:ArrowGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressDashAssignedByGroup" runat="server" AssociatedUpdatePanelID="UpdatePanelDashAssignedByGroup"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderDashAssignedByGroup" runat="server" TargetControlID="UpdateProgressDashAssignedByGroup" />
