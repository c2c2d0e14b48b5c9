<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.EditScorecardCtrl" %>
<%@ Register Src="~/scorecards/GridPickKpi.ascx" TagName="GridPickKpi" TagPrefix="uc" %>
<%@ Register Src="~/scorecards/GridKpiData.ascx" TagName="GridKpiData" TagPrefix="uc" %>
<asp:Label ID="lblError" runat="server" ForeColor="Red" style="display:none" CssClass="js_scError" />
<p><asp:Label ID="lblName" runat="server" Text="Name" /> <asp:TextBox ID="txtName" runat="server" Columns="40" />
   <asp:Label ID="lblNote" runat="server" Text="" /></p>
<h4>KPIs of the scorecard</h4>
<uc:GridPickKpi ID="GridPickKpi1" runat="server" />
<h4>Graphs</h4>
<table>
<tr><td>Graph Type</td><td><select id="<%= ClientID %>_graphType">
  <option value="0">Line with points</option><option value="1">Line</option><option value="2">Area</option>
  <option value="3">Smooth line with points</option><option value="4">Smooth line</option><option value="5">Smooth area</option>
  <option value="6">Bars</option><option value="7">Bars (top)</option></select></td></tr>
<tr><td>Background Colour</td><td><asp:TextBox ID="txtBgColor" runat="server" /> (default <asp:Label ID="lblDefBgColor" runat="server" />)</td></tr>
<tr><td>Margin</td><td><asp:TextBox ID="txtMargin" runat="server" /> (default <asp:Label ID="lblDefMarginPx" runat="server" />)</td></tr>
<tr><td>Border Colour</td><td><asp:TextBox ID="txtBorderColor" runat="server" /> (default <asp:Label ID="lblDefBorderColor" runat="server" />)</td></tr>
<tr><td>Border</td><td><asp:TextBox ID="txtBorder" runat="server" /> (default <asp:Label ID="lblDefBorderPx" runat="server" />)</td></tr>
<tr><td>Line Colour</td><td><asp:TextBox ID="txtLineColor" runat="server" /> (default <asp:Label ID="lblDefLineColor" runat="server" />)</td></tr>
<tr><td>Line</td><td><asp:TextBox ID="txtLine" runat="server" /> (default <asp:Label ID="lblDefLinePx" runat="server" />)</td></tr>
<tr><td>Target Line Colour</td><td><asp:TextBox ID="txtTargetLineColor" runat="server" /> (default <asp:Label ID="lblDefTargetLineColor" runat="server" />)</td></tr>
<tr><td>Target Line</td><td><asp:TextBox ID="txtTargetLine" runat="server" /> (default <asp:Label ID="lblDefTargetLinePx" runat="server" />)</td></tr>
<tr><td>Fill Colour</td><td><asp:TextBox ID="txtFillColor" runat="server" /> (default <asp:Label ID="lblDefFillColor" runat="server" />)</td></tr>
<tr><td>Point Colour</td><td><asp:TextBox ID="txtPointColor" runat="server" /> (default <asp:Label ID="lblDefPointColor" runat="server" />)</td></tr>
<tr><td>Point Radius</td><td><asp:TextBox ID="txtPointRadius" runat="server" /> (default <asp:Label ID="lblDefPointRadius" runat="server" />)</td></tr>
<tr><td>Scale for Target</td><td><asp:CheckBox ID="chkScaleForTarget" runat="server" /> (default <asp:Label ID="lblDefScaleForTarget" runat="server" />)</td></tr>
</table>
<h4><asp:Label ID="Label1" runat="server" Text="Preview" /></h4>
<uc:GridKpiData ID="GridKpiData1" runat="server" />
<p><asp:CheckBox ID="chkAllowModify" runat="server" Text="Others may modify this scorecard" /></p>
<asp:HiddenField ID="hfGraphType" runat="server" />
<script type="text/javascript">
$(function () {
    var o = $('.js_kpiData').data();
    $.extend(o, { pickGrid: '<%= GridPickKpi1.FindControl("grid").ClientID %>', pickPager: '<%= GridPickKpi1.FindControl("pager").ClientID %>',
        pickUrl: '<%= GridPickKpi1.FindControl("lblGridPickKpiUrl").ClientID %>', hfRows: '<%= GridPickKpi1.FindControl("hfRowSelectionInfo").ClientID %>',
        hfAll: '<%= GridPickKpi1.FindControl("hfAllSelected").ClientID %>', ddlGraphType: '<%= ClientID %>_graphType' });
    sc_scorecardForm(o, { graphType: '<%= hfGraphType.ClientID %>', bg: '<%= txtBgColor.ClientID %>', border: '<%= txtBorderColor.ClientID %>',
        line: '<%= txtLineColor.ClientID %>', targetLine: '<%= txtTargetLineColor.ClientID %>', fill: '<%= txtFillColor.ClientID %>',
        point: '<%= txtPointColor.ClientID %>', margin: '<%= txtMargin.ClientID %>', borderPx: '<%= txtBorder.ClientID %>', linePx: '<%= txtLine.ClientID %>',
        targetLinePx: '<%= txtTargetLine.ClientID %>', pointRadius: '<%= txtPointRadius.ClientID %>', scale: '<%= chkScaleForTarget.ClientID %>' });
});
</script>
