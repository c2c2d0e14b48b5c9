<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrilldownSetGrid" %>
<table id="grid" runat="server" class="js_ddSetGrid"></table>
<div id="pager" runat="server" class="js_ddSetPager"></div>
<script type="text/javascript">$(function () { dd_drilldownSetGrid('<%= grid.ClientID %>', '<%= pager.ClientID %>'); });</script>
