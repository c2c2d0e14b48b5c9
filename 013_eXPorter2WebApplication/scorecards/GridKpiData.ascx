<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.GridKpiData" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<div style="display:none">
<asp:Repeater ID="RepeaterColumnInitInfo" runat="server"><ItemTemplate><span class="js_colInfo" data-name='<%# Eval("name") %>' data-hidden='<%# Eval("hidden") %>' data-width='<%# Eval("width") %>' data-filter='<%# Eval("filter") %>'></span></ItemTemplate></asp:Repeater>
<asp:Label ID="lblSortColumn" runat="server" />
<asp:Label ID="lblSortOrder" runat="server" />
<asp:Label ID="lblPage" runat="server" />
<asp:Label ID="lblRowNum" runat="server" />
<asp:Label ID="lblKpiDetailsUrlFormat" runat="server" />
<asp:Label ID="lblKpiHistoryUrlFormat" runat="server" />
<asp:Label ID="lblKpiDrillUrlFormat" runat="server" />
<asp:Label ID="lblGridDataUrl" runat="server" />
<asp:Label ID="lblShrinkToFitIsOn" runat="server" />
</div>
<asp:HiddenField ID="hfGridColumns" runat="server" />
<asp:HiddenField ID="hfGridSortColumn" runat="server" />
<asp:HiddenField ID="hfGridSortOrder" runat="server" />
<asp:HiddenField ID="hfColumnFittingOn" runat="server" />
<span class="js_kpiData" style="display:none" data-grid="<%= grid.ClientID %>" data-pager="<%= pager.ClientID %>"
  data-sort-column="<%= lblSortColumn.ClientID %>" data-sort-order="<%= lblSortOrder.ClientID %>" data-page="<%= lblPage.ClientID %>"
  data-row-num="<%= lblRowNum.ClientID %>" data-details="<%= lblKpiDetailsUrlFormat.ClientID %>" data-history="<%= lblKpiHistoryUrlFormat.ClientID %>"
  data-drill="<%= lblKpiDrillUrlFormat.ClientID %>" data-url="<%= lblGridDataUrl.ClientID %>" data-shrink="<%= lblShrinkToFitIsOn.ClientID %>"
  data-hf-columns="<%= hfGridColumns.ClientID %>" data-hf-sort-column="<%= hfGridSortColumn.ClientID %>"
  data-hf-sort-order="<%= hfGridSortOrder.ClientID %>" data-hf-fitting="<%= hfColumnFittingOn.ClientID %>"></span>
