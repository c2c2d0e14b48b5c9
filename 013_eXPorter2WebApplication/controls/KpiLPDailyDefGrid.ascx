<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.KpiLPDailyDefGrid" %>
<table id="grid" runat="server" class="js_kpiLPGrid" data-kind="Daily"></table>
<div id="pager" runat="server"></div>
