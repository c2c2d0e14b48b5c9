<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.GridPickBaseEP" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<asp:Label ID="lblEPDependenciesUrlFormat" runat="server" style="display:none" />
