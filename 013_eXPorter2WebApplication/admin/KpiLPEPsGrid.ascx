<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.KpiLPEPsGrid" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<asp:HiddenField ID="hfData" runat="server" />
