<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.EditKpiCtrl" %>
<%@ Register Src="~/scorecards/GridPickBaseEP.ascx" TagName="GridPickBaseEP" TagPrefix="uc" %>
<%@ Register Src="~/scorecards/GridPickBaseNonKpiEP.ascx" TagName="GridPickBaseNonKpiEP" TagPrefix="uc" %>
<%@ Register Src="~/scorecards/GridPickBaseKpi.ascx" TagName="GridPickBaseKpi" TagPrefix="uc" %>
<%@ Register Src="~/scorecards/EditCharacteristicsCtrl.ascx" TagName="EditCharacteristicsCtrl" TagPrefix="uc" %>
<%@ Register Src="~/scorecards/EditThresholdsCtrl.ascx" TagName="EditThresholdsCtrl" TagPrefix="uc" %>
<%@ Register Src="~/scorecards/RuntimePropsKpiCtrl.ascx" TagName="KpiRelationsCtrl" TagPrefix="uc" %>
<asp:Label ID="lblError" runat="server" ForeColor="Red" style="display:none" CssClass="js_kpiError" />
<p><asp:Label ID="lblName" runat="server" Text="Name" /> <asp:TextBox ID="txtName" runat="server" Columns="40" /></p>
<p>
  <asp:RadioButton ID="rbEPBased" runat="server" GroupName="kpiBasis" Text="Based on an EP" />
  <asp:RadioButton ID="rbKpiBased" runat="server" GroupName="kpiBasis" Text="Based on another KPI" />
</p>
<div id="<%= ClientID %>_pnlEP">
  <h4>EPs run by a KPI LP</h4>
  <uc:GridPickBaseEP ID="GridPickBaseEP1" runat="server" />
  <h4>EPs not run by a KPI LP yet: <asp:Label ID="lblEPNewFreq" runat="server" Text="run by the KPI LP" />
    <asp:DropDownList ID="ddlEPNewFreq" runat="server">
      <asp:ListItem Value="1" Text="Daily" /><asp:ListItem Value="2" Text="Weekly" /><asp:ListItem Value="3" Text="Monthly" />
    </asp:DropDownList>
    <asp:Label ID="Label1234" runat="server" Text="" /></h4>
  <uc:GridPickBaseNonKpiEP ID="GridPickBaseNonKpiEP1" runat="server" />
  <p><asp:Label ID="Label2" runat="server" Text="EP" /> <asp:TextBox ID="txtBaseEPDisplay" runat="server" ReadOnly="true" Columns="80" /></p>
  <p><asp:Label ID="Label3" runat="server" Text="Value Column" /> <select name="ddlEPColumn"></select>
     <asp:Label ID="Label4" runat="server" Text="Date Column" /> <select name="ddlEPDateColumn"><option value="">(none)</option></select>
     <asp:Image ID="imgInfoHelp" runat="server" Visible="false" /></p>
  <div id="<%= ClientID %>_pnlWeekly" style="display:none">
    <asp:Image ID="Image1" runat="server" Visible="false" />
    <asp:CheckBox ID="chkAddKpiWeekly" runat="server" Text="Add a weekly KPI named" /> <asp:TextBox ID="txtNameWeekly" runat="server" />
  </div>
  <div id="<%= ClientID %>_pnlMonthly" style="display:none">
    <asp:CheckBox ID="chkAddKpiMonthly" runat="server" Text="Add a monthly KPI named" /> <asp:TextBox ID="txtNameMonthly" runat="server" />
  </div>
</div>
<div id="<%= ClientID %>_pnlKpi">
  <uc:GridPickBaseKpi ID="GridPickBaseKpi1" runat="server" />
  <p><asp:Label ID="Label6" runat="server" Text="Base KPI" /> <asp:TextBox ID="txtBaseKpiName" runat="server" ReadOnly="true" /></p>
  <p><asp:Label ID="Label7" runat="server" Text="Aggregation Frequency" /> <asp:Image ID="Image2" runat="server" Visible="false" />
     <asp:DropDownList ID="ddlProperAggrFreq" runat="server" /></p>
</div>
<h4>Characteristics</h4>
<uc:EditCharacteristicsCtrl ID="EditCharacteristicsCtrl1" runat="server" />
<p><asp:CheckBox ID="chkCopyCharacteristics" runat="server" Checked="true" Text="Weekly and monthly KPIs take these characteristics" /></p>
<div class="js_charWeekly"><h5>Weekly KPI</h5><uc:EditCharacteristicsCtrl ID="EditCharacteristicsCtrlWeekly" runat="server" /></div>
<div class="js_charMonthly"><h5>Monthly KPI</h5><uc:EditCharacteristicsCtrl ID="EditCharacteristicsCtrlMonthly" runat="server" /></div>
<h4>Thresholds</h4>
<uc:EditThresholdsCtrl ID="EditThresholdsCtrl1" runat="server" />
<p><asp:CheckBox ID="chkCopyThresholdDef" runat="server" Checked="true" Text="Weekly and monthly KPIs take these thresholds" /></p>
<div class="js_thrWeekly"><h5>Weekly KPI</h5><uc:EditThresholdsCtrl ID="EditThresholdsCtrlWeekly" runat="server" /></div>
<div class="js_thrMonthly"><h5>Monthly KPI</h5><uc:EditThresholdsCtrl ID="EditThresholdsCtrlMonthly" runat="server" /></div>
<p><asp:CheckBox ID="chkAllowModify" runat="server" Text="Others may modify this KPI" /></p>
<asp:Panel ID="pnlRelations" runat="server"><h4>Related KPIs</h4><uc:KpiRelationsCtrl ID="KpiRelationsCtrl1" runat="server" /></asp:Panel>
<asp:HiddenField ID="hfBaseKpiId" runat="server" />
<asp:HiddenField ID="hfBaseKpiName" runat="server" />
<asp:HiddenField ID="hfBaseEPReportId" runat="server" />
<asp:HiddenField ID="hfBaseEPSimpleTimePeriod" runat="server" />
<div style="display:none">
<asp:Repeater ID="RepeaterInitColumnDescs" runat="server"><ItemTemplate><span class="js_initColDesc"><%# Container.DataItem %></span></ItemTemplate></asp:Repeater>
<asp:Repeater ID="RepeaterInitColumnIds" runat="server"><ItemTemplate><span class="js_initColId"><%# Container.DataItem %></span></ItemTemplate></asp:Repeater>
<asp:Repeater ID="RepeaterInitColumnIsDates" runat="server"><ItemTemplate><span class="js_initColIsDate"><%# Container.DataItem %></span></ItemTemplate></asp:Repeater>
<asp:Label ID="txtInitSimpleTimePeriod" runat="server" />
<asp:Label ID="txtInitChkWeekly" runat="server" />
<asp:Label ID="txtInitChkMonthly" runat="server" />
<asp:Label ID="txtInitSelectedColumnId" runat="server" />
<asp:Label ID="txtInitSelectedDateColumnId" runat="server" />
</div>
<script type="text/javascript">
$(function () {
    sc_kpiForm({
        epGrid: '<%= GridPickBaseEP1.FindControl("grid").ClientID %>', epPager: '<%= GridPickBaseEP1.FindControl("pager").ClientID %>',
        depFormat: '<%= GridPickBaseEP1.FindControl("lblEPDependenciesUrlFormat").ClientID %>',
        nonKpiEpGrid: '<%= GridPickBaseNonKpiEP1.FindControl("grid").ClientID %>', nonKpiEpPager: '<%= GridPickBaseNonKpiEP1.FindControl("pager").ClientID %>',
        ddlNewFreq: '<%= ddlEPNewFreq.ClientID %>',
        kpiGrid: '<%= GridPickBaseKpi1.ClientID %>_grid', kpiPager: '<%= GridPickBaseKpi1.ClientID %>_pager',
        kpiJson: '<%= GridPickBaseKpi1.FindControl("lnkJsonGetBaseKpis").ClientID %>',
        kpiHistoryFormat: '<%= GridPickBaseKpi1.FindControl("lblKpiHistoryUrlFormat").ClientID %>',
        kpiPropsFormat: '<%= GridPickBaseKpi1.FindControl("lblKpiPropertiesUrlFormat").ClientID %>',
        hfKpiId: '<%= hfBaseKpiId.ClientID %>', hfKpiName: '<%= hfBaseKpiName.ClientID %>', txtKpiName: '<%= txtBaseKpiName.ClientID %>',
        hfReportId: '<%= hfBaseEPReportId.ClientID %>', hfPeriod: '<%= hfBaseEPSimpleTimePeriod.ClientID %>', txtDisplay: '<%= txtBaseEPDisplay.ClientID %>',
        dateOptional: true,
        rbEPBased: '<%= rbEPBased.ClientID %>', rbKpiBased: '<%= rbKpiBased.ClientID %>',
        pnlEP: '<%= ClientID %>_pnlEP', pnlKpi: '<%= ClientID %>_pnlKpi',
        pnlWeekly: '<%= ClientID %>_pnlWeekly', pnlMonthly: '<%= ClientID %>_pnlMonthly',
        chkWeekly: '<%= chkAddKpiWeekly.ClientID %>', chkMonthly: '<%= chkAddKpiMonthly.ClientID %>',
        chkCopyChar: '<%= chkCopyCharacteristics.ClientID %>', chkCopyThr: '<%= chkCopyThresholdDef.ClientID %>',
        initPeriod: '<%= txtInitSimpleTimePeriod.ClientID %>', initWeekly: '<%= txtInitChkWeekly.ClientID %>', initMonthly: '<%= txtInitChkMonthly.ClientID %>',
        initColumn: '<%= txtInitSelectedColumnId.ClientID %>', initDateColumn: '<%= txtInitSelectedDateColumnId.ClientID %>'
    });
});
</script>
