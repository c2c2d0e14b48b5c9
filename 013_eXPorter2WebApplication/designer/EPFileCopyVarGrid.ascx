<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EPFileCopyVarGrid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
// The variables a file-copy name may use (JsonEPFileCopyVars.aspx answers the grid's requests).
if (window.jQuery && jQuery.fn.jqGrid) jQuery(function () {
  jQuery('#<%= grid.ClientID %>').jqGrid({
    url: 'JsonEPFileCopyVars.aspx', datatype: 'json', mtype: 'GET',
    colNames: ['Identifier', 'Description', 'Type', 'Kind'],
    colModel: [{ name: 'identifier', index: 'identifier', width: 200 }, { name: 'description', index: 'description', width: 260 },
               { name: 'columnType', index: 'columnType', width: 80 }, { name: 'varType', index: 'varType', width: 80 }],
    pager: '#<%= pager.ClientID %>', rowNum: 10, sortname: 'identifier', sortorder: 'asc', viewrecords: true, height: 'auto',
    caption: 'Variables for file copy names',
    onSelectRow: function (id) { var v = jQuery(this).jqGrid('getCell', id, 'identifier'); if (window.exp_saveEPManager) exp_saveEPManager.InsertVariable(v); }
  });
  jQuery('#<%= grid.ClientID %>').jqGrid('filterToolbar', { searchOnEnter: false });
});
</script>
