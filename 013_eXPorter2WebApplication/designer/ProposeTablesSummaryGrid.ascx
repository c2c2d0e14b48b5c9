<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeTablesSummaryGrid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
