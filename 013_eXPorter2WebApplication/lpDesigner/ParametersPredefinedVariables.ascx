<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.lpDesigner.PredefinedVariablesGrid" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
// Rows from JsonForEditVariables.aspx (cells: name, description, owner, type, value, editable 1/0, id);
// the name of an editable variable opens its details page.
$(function () {
    var storeIdx = $('span[id$="lblStoreIdx"]').text(), details = $('span[id$="lblDetailsLink"]').text();
    $('#<%= grid.ClientID %>').jqGrid({
        url: '<%= ResolveUrl("~/lpDesigner/JsonForEditVariables.aspx") %>', datatype: 'json', postData: { storeIdx: storeIdx },
        jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: 'id' },
        colNames: ['Name', 'Description', 'Owner', 'Type', 'Value', 'Editable', 'Id'],
        colModel: [
            { name: 'nameDisplay', index: 'nameDisplay', formatter: function (v, o, row) {
                var t = $('<div/>').text(v).html();
                return row[5] == '1' ? '<a href="' + details + encodeURIComponent(row[6]) + '">' + t + '</a>' : t;
            } },
            { name: 'description', index: 'description' }, { name: 'owner', index: 'owner' },
            { name: 'columnTypeStr', index: 'columnTypeStr', search: false }, { name: 'value', index: 'value' },
            { name: 'canEdit', index: 'canEdit', hidden: true }, { name: 'idVarPredefined', index: 'idVarPredefined', hidden: true }
        ],
        rowNum: 20, pager: '#<%= pager.ClientID %>', sortname: 'nameDisplay', viewrecords: true, height: 'auto', autoencode: true
    });
});
</script>
