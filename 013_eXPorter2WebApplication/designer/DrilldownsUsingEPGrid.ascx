<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DrilldownsUsingEPGrid" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<asp:HiddenField ID="hfRowSelectionInfo" runat="server" />
<asp:HiddenField ID="hfAllSelected" runat="server" />
<script type="text/javascript">
// cell: selection state (0 ticked, -1 not the user's), IDDrilldown, Name, Owner, DateCreated; the ticks go back in hfRowSelectionInfo ("id\n1\nid\n0")
$(function () {
    var $grid = $('#<%= grid.ClientID %>'), changed = {};
    var q = new RegExp('[?&](epName|dictName)=([^&]*)', 'g'), m, post = {};
    while ((m = q.exec(location.search)) !== null) post[m[1]] = decodeURIComponent(m[2].replace(/\+/g, ' '));
    function keep() {
        var lines = [];
        $.each(changed, function (id, on) { lines.push(id, on ? '1' : '0'); });
        $('#<%= hfRowSelectionInfo.ClientID %>').val(lines.join('\n'));
    }
    $grid.jqGrid({
        url: '<%= ResolveUrl("~/designer/JsonDrilldownsUsingEP.aspx") %>', datatype: 'json', postData: post,
        jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: 'Id' },
        colNames: ['Delete', 'Id', 'Name', 'Owner', 'Created'],
        colModel: [
            { name: 'sel', sortable: false, search: false, formatter: function (v, o, row) {
                if (v === -1 || v === '-1') return '';
                var id = row[1], on = changed.hasOwnProperty(id) ? changed[id] : false;
                return '<input type="checkbox" class="js_del" data-id="' + id + '"' + (on ? ' checked="checked"' : '') + ' />';
            } },
            { name: 'IDDrilldown', index: 'IDDrilldown', hidden: true },
            { name: 'Name', index: 'Name' }, { name: 'Owner', index: 'Owner' }, { name: 'DateCreated', index: 'DateCreated', search: false }
        ],
        rowNum: 20, pager: '#<%= pager.ClientID %>', sortname: 'Name', viewrecords: true, height: 'auto', autoencode: true
    });
    $grid.on('change', 'input.js_del', function () { changed[$(this).data('id')] = this.checked; keep(); });
});
</script>
