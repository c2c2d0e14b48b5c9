<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.OpenScorecard" MasterPageFile="~/eXPorter2Scorecard.master" Title="Scorecard" %>
<%@ Register Src="~/controls/GoBackCtrl.ascx" TagName="GoBackCtrl" TagPrefix="uc" %>
<%@ Register Src="~/scorecards/GridKpiData.ascx" TagName="GridKpiData" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:GoBackCtrl ID="GoBackCtrl1" runat="server" />
<h2><asp:Label ID="Label2" runat="server" Text="Scorecard" /> <asp:Label ID="lblName" runat="server" /></h2>
<uc:GridKpiData ID="GridKpiData1" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:HiddenField ID="hfGraphType" runat="server" />
<asp:HiddenField ID="hfDrillKpiResultId" runat="server" />
<div style="display:none">
<asp:Label ID="jsIsDrill" runat="server" Visible="false" Text="1" />
<asp:Label ID="lblJsGoBackIdx" runat="server" />
<asp:TextBox ID="txtBgColor" runat="server" /><asp:TextBox ID="txtMargin" runat="server" /><asp:TextBox ID="txtBorderColor" runat="server" />
<asp:TextBox ID="txtBorder" runat="server" /><asp:TextBox ID="txtLineColor" runat="server" /><asp:TextBox ID="txtTargetLineColor" runat="server" />
<asp:TextBox ID="txtLine" runat="server" /><asp:TextBox ID="txtTargetLine" runat="server" /><asp:TextBox ID="txtFillColor" runat="server" />
<asp:TextBox ID="txtPointColor" runat="server" /><asp:TextBox ID="txtPointRadius" runat="server" /><asp:CheckBox ID="chkScaleForTarget" runat="server" />
</div>
<script type="text/javascript">
$(function () {
    var o = $('.js_kpiData').data();
    o.hfDrill = '<%= hfDrillKpiResultId.ClientID %>';
    sc_openScorecard(o, { graphType: '<%= hfGraphType.ClientID %>', bg: '<%= txtBgColor.ClientID %>', border: '<%= txtBorderColor.ClientID %>',
        line: '<%= txtLineColor.ClientID %>', targetLine: '<%= txtTargetLineColor.ClientID %>', fill: '<%= txtFillColor.ClientID %>',
        point: '<%= txtPointColor.ClientID %>', margin: '<%= txtMargin.ClientID %>', borderPx: '<%= txtBorder.ClientID %>', linePx: '<%= txtLine.ClientID %>',
        targetLinePx: '<%= txtTargetLine.ClientID %>', pointRadius: '<%= txtPointRadius.ClientID %>', scale: '<%= chkScaleForTarget.ClientID %>' });
});
</script>
</asp:Content>
