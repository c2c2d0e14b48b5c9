<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.GridPickBaseNonKpiEP" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
