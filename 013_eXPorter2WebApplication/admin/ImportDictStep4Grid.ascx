<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDictStep4Grid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
jQuery(function () {
  EXP_ImportDictMappingGrid('<%= grid.ClientID %>', '<%= pager.ClientID %>', 'JsonImportDictStep4.aspx', 'dictName',
    ['Dictionary', 'Schema in the file', 'Schema here'],
    [{ name: 'dictName', index: 'dictName', width: 200 }, { name: 'tableSchemaOrg', index: 'tableSchemaOrg', width: 180 },
     { name: 'tableSchemaNew', index: 'tableSchemaNew', width: 180, editable: true }]);
});
</script>
