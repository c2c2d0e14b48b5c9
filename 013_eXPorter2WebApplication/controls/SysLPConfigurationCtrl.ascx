<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SysLPConfigurationCtrl" %>
<table id="TableMain" runat="server">
  <tr><td colspan="2"><asp:Label ID="Label11" runat="server" Text="System LPs of the KPIs" /></td></tr>
  <tr><td><asp:Label ID="lbl1" runat="server" Text="Daily:" /></td><td><asp:HyperLink ID="lnkAddDaily" runat="server" Text="Add a daily LP" /></td></tr>
  <tr><td><asp:Label ID="Label3" runat="server" Text="Weekly:" /></td><td><asp:HyperLink ID="lnkAddWeekly" runat="server" Text="Add a weekly LP" /></td></tr>
  <tr><td><asp:Label ID="Label6" runat="server" Text="Monthly:" /></td><td><asp:HyperLink ID="lnkAddMonthly" runat="server" Text="Add a monthly LP" /></td></tr>
</table>
<asp:Label ID="lblDailyEditUrl" runat="server" style="display:none" />
<asp:Label ID="lblWeeklyEditUrl" runat="server" style="display:none" />
<asp:Label ID="lblMonthlyEditUrl" runat="server" style="display:none" />
<asp:Label ID="lblDailyEPsUrl" runat="server" style="display:none" />
<asp:Label ID="lblWeeklyEPsUrl" runat="server" style="display:none" />
<asp:Label ID="lblMonthlyEPsUrl" runat="server" style="display:none" />
