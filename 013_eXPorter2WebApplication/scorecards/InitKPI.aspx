<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.InitKPI" MasterPageFile="~/eXPorter2Scorecard.master" Title="Initialize KPI" %>
<%@ Register Src="~/scorecards/GridPickInitEP.ascx" TagName="GridPickInitEP" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitle" runat="server" Text="Initialize KPI" /> <asp:Label ID="lblName" runat="server" /></h2>
<asp:Panel ID="pnlNoInit" runat="server"><asp:Label ID="lblInitNotPossible" runat="server" /></asp:Panel>
<asp:Panel ID="pnlInitKpi" runat="server">
  <p>KPI <asp:Label ID="lblKpiName" runat="server" /> (<asp:HyperLink ID="lnkProperties" runat="server" Text="properties" />)</p>
  <asp:Panel ID="pnlInitKpiBasedKpi" runat="server">
    <p>The KPI's past scores are computed from the scores of KPI <asp:Label ID="lblBaseKpiName" runat="server" />.</p>
  </asp:Panel>
  <asp:Panel ID="pnlInitEPBasedKpi" runat="server">
    <p>The KPI's past scores are computed from the rows of an EP holding past data: pick the EP, its value column and its date column.</p>
    <uc:GridPickInitEP ID="GridPickInitEP1" runat="server" />
    <p><asp:Label ID="Label2" runat="server" Text="EP" /> <asp:TextBox ID="txtBaseEPDisplay" runat="server" ReadOnly="true" Columns="60" /></p>
    <p><asp:Label ID="Label3" runat="server" Text="Value Column" /> <select name="ddlEPColumn"></select>
       <asp:Label ID="Label4" runat="server" Text="Date Column" /> <select name="ddlEPDateColumn"></select>
       <asp:Image ID="imgInfoHelp" runat="server" Visible="false" /></p>
  </asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlError" runat="server"><asp:Label ID="lblError" runat="server" ForeColor="Red" /></asp:Panel>
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnInit" runat="server" Text="Initialize" OnClick="btnInit_Click" />
<asp:HiddenField ID="hfBaseEPReportId" runat="server" />
<script type="text/javascript">
$(function () {
    if (!$('#<%= GridPickInitEP1.FindControl("grid").ClientID %>').length) return;
    sc_initForm({ epGrid: '<%= GridPickInitEP1.FindControl("grid").ClientID %>', epPager: '<%= GridPickInitEP1.FindControl("pager").ClientID %>',
        hfReportId: '<%= hfBaseEPReportId.ClientID %>', txtDisplay: '<%= txtBaseEPDisplay.ClientID %>' });
});
</script>
</asp:Content>
