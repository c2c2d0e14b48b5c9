<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.GridScorecardList" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<asp:Label ID="lblScOpenUrlFormat" runat="server" style="display:none" />
<asp:HyperLink ID="lnkJsonScorecardsUrl" runat="server" style="display:none" />
<script type="text/javascript">
$(function () { sc_scorecardList('<%= grid.ClientID %>', '<%= pager.ClientID %>', '<%= lblScOpenUrlFormat.ClientID %>', '<%= lnkJsonScorecardsUrl.ClientID %>'); });
</script>
