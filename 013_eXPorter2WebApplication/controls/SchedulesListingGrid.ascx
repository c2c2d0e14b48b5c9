<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SchedulesListingGrid" %>
<link rel="stylesheet" type="text/css" href="<%= ResolveUrl("~/scripts/jqgrid/ui.jqgrid.min.css") %>" />
<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jquery/jquery.min.js") %>"></script>
<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jqgrid/jquery.jqgrid.min.js") %>"></script>
<script type="text/javascript">var EXP_SchedulesJsonUrl = '<%= ResolveUrl("~/lpDesigner/JsonSchedules.aspx") %>';</script>
<table id="grid" runat="server" class="expSchedulesGrid"></table>
<div id="pager" runat="server" class="expSchedulesPager"></div>
