<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.KpiLPWeeklyDefGrid" %>
<table id="grid" runat="server" class="js_kpiLPGrid" data-kind="Weekly"></table>
<div id="pager" runat="server"></div>
