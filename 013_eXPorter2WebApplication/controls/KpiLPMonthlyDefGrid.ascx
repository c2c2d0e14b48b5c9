<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.KpiLPMonthlyDefGrid" %>
<table id="grid" runat="server" class="js_kpiLPGrid" data-kind="Monthly"></table>
<div id="pager" runat="server"></div>
