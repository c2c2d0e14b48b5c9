// Add/Remove Tables page: keeps the report's table list on the client and writes it to the hidden fields the
// page reads on postback (6 lines per item: isView, idItem, name, index in the saved list or -1, idReportTable,
// dictionary table name; removed saved indexes one per line).
function EXP_ReportItem(index, description) {
    this.index = index;
    this.description = description;
    this.sortColumnIndices = [];
    this.subtotalsColumnIndices = [];
    this.groupColumnIndices = [];
    this.criteriaColumnIndices = [];
}

var exp_addTablesViews = {
    items: [], removedIndexes: [], removeImageIDs: [], removeLabelIDs: [], dependingViewNames: [], reportItems: [],
    pageIndex: 0, pageSize: 15,

    AddItem: function (isView, idItem, name, indexInList, idReportTable, removeError, dictTableName) {
        this.items.push({ isView: isView, idItem: idItem, name: name, indexInList: indexInList, idReportTable: idReportTable,
            removeError: removeError, dictTableName: dictTableName || '' });
        this.Show();
    },

    UsedInDesign: function (item) {
        // A saved item whose columns carry sorting, subtotals, grouping or criteria is worth a confirmation.
        for (var i = 0; i < this.reportItems.length; i++) {
            var r = this.reportItems[i];
            if (r.index == item.indexInList) {
                return r.sortColumnIndices.length + r.subtotalsColumnIndices.length + r.groupColumnIndices.length + r.criteriaColumnIndices.length > 0;
            }
        }
        return false;
    },

    RemoveItem: function (position) {
        var item = this.items[position];
        if (!item) return;
        if (item.removeError) { alert(item.removeError); return; }
        if (this.UsedInDesign(item) && !confirm('Columns of this table are used by sorting, subtotals, grouping or criteria. Remove it?')) return;
        if (item.indexInList >= 0) this.removedIndexes.push(item.indexInList);
        this.items.splice(position, 1);
        this.Show();
    },

    Show: function () {
        var first = this.pageIndex * this.pageSize;
        for (var i = 0; i < this.removeLabelIDs.length; i++) {
            var label = document.getElementById(this.removeLabelIDs[i]);
            var image = document.getElementById(this.removeImageIDs[i]);
            var item = this.items[first + i];
            if (!label) continue;
            label.innerHTML = '';
            label.onclick = null;
            if (item) {
                label.appendChild(document.createTextNode(item.name));
                label.style.cursor = 'pointer';
                label.onclick = (function (p) { return function () { exp_addTablesViews.RemoveItem(p); }; })(first + i);
                if (image) { image.src = item.isView ? this.viewSrc : this.dbSrc; image.style.visibility = 'visible'; }
            } else if (image) {
                image.style.visibility = 'hidden';
            }
        }
        var paging = document.getElementById(this.TDPaging_Id);
        if (paging) {
            paging.innerHTML = '';
            var pages = Math.ceil(this.items.length / this.pageSize);
            for (var p = 0; pages > 1 && p < pages; p++) {
                var a = document.createElement('a');
                a.href = 'javascript:void(0);';
                a.appendChild(document.createTextNode((p + 1) + ' '));
                a.onclick = (function (n) { return function () { exp_addTablesViews.pageIndex = n; exp_addTablesViews.Show(); }; })(p);
                paging.appendChild(a);
            }
        }
        this.Store();
    },

    Store: function () {
        var lines = [];
        for (var i = 0; i < this.items.length; i++) {
            var it = this.items[i];
            lines.push(it.isView ? 'true' : 'false', it.idItem, it.name, it.indexInList, it.idReportTable, it.dictTableName);
        }
        var selection = document.getElementById(this.HiddenFieldSelection_Id);
        if (selection) selection.value = lines.join('\r\n');
        var removed = document.getElementById(this.HiddenFieldRemovedIndexes_Id);
        if (removed) removed.value = this.removedIndexes.join('\r\n');
    }
};
