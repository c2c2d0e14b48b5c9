<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.HistoryKPI" MasterPageFile="~/eXPorter2Scorecard.master" Title="KPI history" %>
<%@ Register Src="~/controls/GoBackCtrl.ascx" TagName="GoBackCtrl" TagPrefix="uc" %>
<%@ Register Src="~/scorecards/GridKpiData.ascx" TagName="GridKpiData" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:GoBackCtrl ID="GoBackCtrl1" runat="server" />
<h2><asp:Label ID="lblTitle" runat="server" Text="History of KPI" /> <asp:Label ID="lblName" runat="server" /></h2>
<p><asp:CheckBox ID="chkFilterDates" runat="server" Text="Only from" /> <asp:TextBox ID="txtDateFrom" runat="server" Columns="10" />
   to <asp:TextBox ID="txtDateTo" runat="server" Columns="10" /></p>
<uc:GridKpiData ID="GridKpiData1" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:HiddenField ID="hfIsKpiHistory" runat="server" Value="1" />
<asp:HiddenField ID="hfKpiId" runat="server" />
<asp:HiddenField ID="hfGraphType" runat="server" />
<div style="display:none">
<asp:Label ID="lblJsDrillKpiResultId" runat="server" />
<asp:Label ID="lblJsGoBackIdx" runat="server" />
<asp:TextBox ID="txtBgColor" runat="server" /><asp:TextBox ID="txtMargin" runat="server" /><asp:TextBox ID="txtBorderColor" runat="server" />
<asp:TextBox ID="txtBorder" runat="server" /><asp:TextBox ID="txtLineColor" runat="server" /><asp:TextBox ID="txtTargetLineColor" runat="server" />
<asp:TextBox ID="txtLine" runat="server" /><asp:TextBox ID="txtTargetLine" runat="server" /><asp:TextBox ID="txtFillColor" runat="server" />
<asp:TextBox ID="txtPointColor" runat="server" /><asp:TextBox ID="txtPointRadius" runat="server" /><asp:CheckBox ID="chkScaleForTarget" runat="server" />
</div>
<script type="text/javascript">
$(function () {
    var o = $('.js_kpiData').data();
    $.extend(o, { hfKpiId: '<%= hfKpiId.ClientID %>', drillId: '<%= lblJsDrillKpiResultId.ClientID %>', chkFilter: '<%= chkFilterDates.ClientID %>',
        dateFrom: '<%= txtDateFrom.ClientID %>', dateTo: '<%= txtDateTo.ClientID %>' });
    sc_history(o, { graphType: '<%= hfGraphType.ClientID %>', bg: '<%= txtBgColor.ClientID %>', border: '<%= txtBorderColor.ClientID %>',
        line: '<%= txtLineColor.ClientID %>', targetLine: '<%= txtTargetLineColor.ClientID %>', fill: '<%= txtFillColor.ClientID %>',
        point: '<%= txtPointColor.ClientID %>', margin: '<%= txtMargin.ClientID %>', borderPx: '<%= txtBorder.ClientID %>', linePx: '<%= txtLine.ClientID %>',
        targetLinePx: '<%= txtTargetLine.ClientID %>', pointRadius: '<%= txtPointRadius.ClientID %>', scale: '<%= chkScaleForTarget.ClientID %>' });
});
</script>
</asp:Content>
