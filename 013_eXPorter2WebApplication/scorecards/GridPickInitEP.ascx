<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.GridPickInitEP" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
