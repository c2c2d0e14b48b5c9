<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportEPGrid" %>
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
    url: jQuery('.exp_dataUrl').text(), sortname: 'EPName',
    colNames: ['Id', 'EP', 'Dictionary', 'Owner', 'Type'],
    colModel: [{ name: 'IDReport', index: 'IDReport', width: 50, search: false }, { name: 'EPName', index: 'EPName', width: 200 },
      { name: 'Report.DictName', index: 'Report.DictName', width: 160 }, { name: 'Report.OwnershipEP.UserName', index: 'Report.OwnershipEP.UserName', width: 120 },
      jQuery.extend({ name: 'EPTypeName', index: 'EPTypeName', width: 120 }, EXP_ExportGridChoices('exp_typeChoices'))]
  });
});
</script>
