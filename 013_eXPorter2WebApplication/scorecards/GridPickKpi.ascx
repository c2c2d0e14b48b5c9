<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.GridPickKpi" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<asp:HiddenField ID="hfRowSelectionInfo" runat="server" />
<asp:HiddenField ID="hfAllSelected" runat="server" />
<asp:Label ID="lblGridPickKpiUrl" runat="server" style="display:none" />
