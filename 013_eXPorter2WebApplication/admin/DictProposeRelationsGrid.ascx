<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictProposeRelationsGrid" %>
<asp:HiddenField ID="hfRowSelectionInfo" runat="server" />
<asp:HiddenField ID="hfAllSelected" runat="server" />
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<input type="button" value="Select all" onclick="window['g_<%= grid.ClientID %>'].all(true);" />
<input type="button" value="Select none" onclick="window['g_<%= grid.ClientID %>'].all(false);" />
<script type="text/javascript">
jQuery(function () {
  window['g_<%= grid.ClientID %>'] = expJqGridChk({
    grid: '<%= grid.ClientID %>', pager: '<%= pager.ClientID %>', url: '<%= ResolveUrl("~/admin/JsonProposedRelations.ashx") %>',
    hfAll: '<%= hfAllSelected.ClientID %>', hfRows: '<%= hfRowSelectionInfo.ClientID %>', sortname: 'primaryTableName',
    colNames: ['#', 'Primary schema', 'Primary table', 'Primary column', 'Secondary schema', 'Secondary table', 'Secondary column'],
    colModel: [{ name: 'index', index: 'index', width: 30, search: false },
      { name: 'primarySchemaName', index: 'primarySchemaName' }, { name: 'primaryTableName', index: 'primaryTableName' },
      { name: 'primaryColumnName', index: 'primaryColumnName' }, { name: 'secondarySchemaName', index: 'secondarySchemaName' },
      { name: 'secondaryTableName', index: 'secondaryTableName' }, { name: 'secondaryColumnName', index: 'secondaryColumnName' }]
  });
});
</script>
