<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.DashboardCtrl" %>
<%@ Register Src="~/controls/Dashboard1Cols.ascx" TagName="Dashboard1Cols" TagPrefix="uc" %>
<%@ Register Src="~/controls/Dashboard2Cols.ascx" TagName="Dashboard2Cols" TagPrefix="uc" %>
<%@ Register Src="~/controls/Dashboard3Cols.ascx" TagName="Dashboard3Cols" TagPrefix="uc" %>
<asp:Panel ID="PanelHeader" runat="server">
<table>
<tr id="TrHeader" runat="server">
<td><asp:Label ID="LabelHeaderStart" runat="server" Text="Dashboard:" /> <asp:Label ID="LabelDashboardName" runat="server" /></td>
<td><asp:Panel ID="PanelHeaderRight" runat="server">
<asp:UpdatePanel ID="UpdatePanelRefresh" runat="server"><ContentTemplate>
<asp:ImageButton ID="ButtonRefresh" runat="server" OnClick="ButtonRefresh_Click" AlternateText="Refresh" ToolTip="Refresh" ImageUrl="~/images/blank.gif" />
<asp:Label ID="lblBar" runat="server" Text="|" />
<asp:ImageButton ID="ButtonSetDefault" runat="server" OnClick="ButtonSetDefault_Click" AlternateText="Set as default" ToolTip="Set as default" ImageUrl="~/images/blank.gif" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressRefresh" runat="server" AssociatedUpdatePanelID="UpdatePanelRefresh"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderRefresh" runat="server" TargetControlID="UpdateProgressRefresh" />
</asp:Panel></td>
</tr>
</table>
<asp:Label ID="LabelDashboardSummary" runat="server" />
</asp:Panel>
<asp:UpdatePanel ID="UpdatePanelData" runat="server"><ContentTemplate>
<asp:Repeater ID="Repeater1Col" runat="server" Visible="false">
<ItemTemplate>
<uc:Dashboard1Cols ID="Dashboard1Cols1" runat="server" />
</ItemTemplate>
</asp:Repeater>
<asp:Repeater ID="Repeater2Col" runat="server" Visible="false">
<ItemTemplate>
<uc:Dashboard2Cols ID="Dashboard2Cols1" runat="server" />
</ItemTemplate>
</asp:Repeater>
<asp:Repeater ID="Repeater3Col" runat="server" Visible="false">
<ItemTemplate>
<uc:Dashboard3Cols ID="Dashboard3Cols1" runat="server" />
</ItemTemplate>
</asp:Repeater>
</ContentTemplate></asp:UpdatePanel>
