<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportLPGrid" %>
<asp:HiddenField ID="hfRowSelectionInfo" runat="server" />
<asp:HiddenField ID="hfAllSelected" runat="server" />
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<input type="button" value="Select all" onclick="window['g_<%= grid.ClientID %>'].all(true);" />
<input type="button" value="Select none" onclick="window['g_<%= grid.ClientID %>'].all(false);" />
<script type="text/javascript">
jQuery(function () {
  window['g_<%= grid.ClientID %>'] = EXP_ExportGrid({
    grid: '<%= grid.ClientID %>', pager: '<%= pager.ClientID %>', hfAll: '<%= hfAllSelected.ClientID %>', hfRows: '<%= hfRowSelectionInfo.ClientID %>',
    url: jQuery('.exp_dataUrl').text(), sortname: 'LPName',
    colNames: ['LP', 'Owner', 'Type'],
    colModel: [{ name: 'LPName', index: 'LPName', width: 220 }, { name: 'OwnershipLP.UserName', index: 'OwnershipLP.UserName', width: 140 },
      jQuery.extend({ name: 'LPTypeName', index: 'LPTypeName', width: 140 }, EXP_ExportGridChoices('exp_typeChoices'))]
  });
});
</script>
