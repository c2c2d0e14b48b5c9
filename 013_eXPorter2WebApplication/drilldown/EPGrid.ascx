<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.EPGrid" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">$(function () { dd_epGrid('<%= grid.ClientID %>', '<%= pager.ClientID %>'); });</script>
