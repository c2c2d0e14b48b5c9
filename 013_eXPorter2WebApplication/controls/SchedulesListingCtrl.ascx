<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SchedulesListingCtrl" %>
<%@ Register Src="~/controls/SchedulesListingGrid.ascx" TagName="SchedulesListingGrid" TagPrefix="uc" %>
<asp:Label ID="lblTitle" runat="server" Text="Scheduled runs" /><br />
<asp:Label ID="lblSearchParams" runat="server" /><br />
<div style="display:none">
  <asp:Label ID="lblSearchLPName" runat="server" CssClass="expSearchLPName" />
  <asp:Label ID="lblSearchMinDate" runat="server" CssClass="expSearchMinDate" />
  <asp:Label ID="lblSearchMaxDate" runat="server" CssClass="expSearchMaxDate" />
</div>
<input type="hidden" id="hfIDScheduleInst" runat="server" class="expIDScheduleInst" />
<uc:SchedulesListingGrid ID="SchedulesListingGrid1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
  <ContentTemplate>
    <asp:Button ID="ButtonRefresh" runat="server" Text="Refresh" OnClientClick="EXP_ReloadSchedulesListingGrid(); return false;" />
    <asp:Button ID="ButtonEnable" runat="server" Text="Enable" OnClick="ButtonEnable_Click" />
    <asp:Button ID="ButtonDisable" runat="server" Text="Disable" OnClick="ButtonDisable_Click" />
    <asp:Button ID="ButtonEdit" runat="server" Text="Edit variables" OnClick="ButtonEdit_Click" />
    <asp:Button ID="ButtonShowDetails" runat="server" Text="Show results" OnClick="ButtonShowDetails_Click" />
    <asp:Button ID="ButtonClose" runat="server" Text="Close" OnClick="ButtonClose_Click" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="pnlCriteriaPanel" runat="server">
  <asp:Label ID="lblRunMsg" runat="server" CssClass="expStatus1" Text="To be run" />
  <asp:Label ID="lblnotexecuted" runat="server" CssClass="expStatus2" Text="Not executed" />
  <asp:Label ID="lblSuccExe" runat="server" CssClass="expStatus3" Text="Executed successfully" />
  <asp:Label ID="lblExeErr" runat="server" CssClass="expStatus4" Text="Executed with errors" />
  <asp:Label ID="lblDisabled" runat="server" CssClass="expStatus0" Text="Disabled" />
</asp:Panel>
