<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportDictGrid" %>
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
    url: jQuery('.exp_dataUrl').text(), sortname: 'DictName',
    colNames: ['Dictionary', 'DSN', 'Owner'],
    colModel: [{ name: 'DictName', index: 'DictName', width: 220 },
      jQuery.extend({ name: 'DSN', index: 'DSN', width: 160 }, EXP_ExportGridChoices('exp_dsnChoices')),
      { name: 'OwnershipDict.UserName', index: 'OwnershipDict.UserName', width: 140 }]
  });
});
</script>
