<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OwnershipDashboardCtrl" %>
<%@ Register Src="~/controls/SecurityAddLPDashCtrl.ascx" TagName="SecurityAddLPDashCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/SecurityAddDashCtrl.ascx" TagName="SecurityAddDashCtrl" TagPrefix="uc" %>
<asp:Label ID="lblManageDictOwner" runat="server" Text="Choose the new owner of each dashboard (dashboard designers), then press OK." />
<asp:Label ID="LblSearch" runat="server" Text="Search:" />
Dashboard <asp:TextBox ID="txtDashName" runat="server" /> Creator <asp:TextBox ID="txtCreator" runat="server" /> Owner <asp:TextBox ID="txtOwner" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<input type="button" id="SearchTrigger" runat="server" value="Search" onserverclick="SearchTrigger_Click" />
<div id="Div_ajax" runat="server">
<ex:ArrowGridView ID="GridViewDash" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15" OnRowDataBound="GridViewDash_RowDataBound">
<Columns>
<ex:eBoundField DataField="DashboardName" HeaderText="Dashboard" SortExpression="DashboardName" />
<ex:eBoundField DataField="CreatorName" HeaderText="Creator" SortExpression="CreatorName" />
<ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" />
<asp:TemplateField HeaderText="New owner"><ItemTemplate> <asp:DropDownList ID="ddlOwner" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</ex:ArrowGridView>
<asp:Label ID="LabelEmpty" runat="server" Text="There are no dashboards." />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
<asp:Button ID="ButtonInvisible" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonInvisible" PopupControlID="PanelConfirm" OkControlID="ButtonConfirmOK" CancelControlID="ButtonConfirmCancel" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none">
<asp:Panel ID="PanelTitle" runat="server"><asp:Label ID="LabelSecurityConfirmation" runat="server" Text="Confirm the change of owners" /></asp:Panel>
<asp:Panel ID="PanelBody" runat="server">
<asp:Label ID="LabelConfirmHead" runat="server" Text="The new owners are given what the dashboards use, as listed. Go on?" />
<asp:UpdatePanel ID="UpdatePanelConfirm" runat="server"><ContentTemplate>
<input type="button" id="ButtonConfirmTrigger" runat="server" style="display:none" onserverclick="ButtonConfirmTrigger_Click" />
<asp:Panel ID="PanelConfirmContents" runat="server">
<asp:Repeater ID="RepeaterSecurityEP" runat="server"><ItemTemplate><uc:SecurityAddLPDashCtrl ID="SecurityAddLPDashCtrl1" runat="server" /></ItemTemplate></asp:Repeater>
<asp:Repeater ID="RepeaterSecurityLP" runat="server"><ItemTemplate><uc:SecurityAddDashCtrl ID="SecurityAddDashCtrl1" runat="server" /></ItemTemplate></asp:Repeater>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressConfirm" runat="server" AssociatedUpdatePanelID="UpdatePanelConfirm"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderConfirm" runat="server" TargetControlID="UpdateProgressConfirm" />
<asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" />
<asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" />
</asp:Panel>
</asp:Panel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
