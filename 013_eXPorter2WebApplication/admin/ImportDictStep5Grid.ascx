<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDictStep5Grid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
jQuery(function () {
  EXP_ImportDictMappingGrid('<%= grid.ClientID %>', '<%= pager.ClientID %>', 'JsonImportDictStep5.aspx', 'tableNameOrg',
    ['Dictionary', 'Schema in the file', 'Table in the file', 'Schema here', 'Table here'],
    [{ name: 'dictName', index: 'dictName', width: 160 }, { name: 'tableSchemaOrg', index: 'tableSchemaOrg', width: 130 },
     { name: 'tableNameOrg', index: 'tableNameOrg', width: 160 }, { name: 'tableSchemaNew', index: 'tableSchemaNew', width: 130, editable: true },
     { name: 'tableNameNew', index: 'tableNameNew', width: 160, editable: true }]);
});
</script>
