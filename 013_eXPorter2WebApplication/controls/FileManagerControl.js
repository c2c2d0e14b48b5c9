// Client side of the file manager control: lists a folder of the user's files (JsonFSContents.ashx), opens
// folders, and keeps the entry clicked last in the hidden field the server reads (GetSelectedRelPath).
var exp_fileManager = {
  Init: function (id) {
    var el = function (n) { return document.getElementById(id + '_' + n); };
    var grid = el('grid'), selected = el('hfSelectedFsEntryId'), pager = el('pager');
    var url = el('lnkDirContentsGridUrl').getAttribute('href');
    var path = [el('lblInitFsEntryId').innerHTML];
    var show = function () {
      var xhr = new XMLHttpRequest();
      xhr.open('GET', url + path[path.length - 1] + '&page=1&rows=1000&sidx=name&sord=asc');
      xhr.onload = function () {
        var rows = JSON.parse(xhr.responseText).rows || [];
        while (grid.rows.length) grid.deleteRow(0);
        if (path.length > 1) {
          var up = grid.insertRow(-1).insertCell(0);
          up.innerHTML = '..';
          up.style.cursor = 'pointer';
          up.onclick = function () { path.pop(); show(); };
        }
        rows.forEach(function (r) {
          var fsEntryId = r.cell[1], isDir = r.cell[2] == '1', name = r.cell[5];
          var tr = grid.insertRow(-1);
          tr.insertCell(0).appendChild(document.createTextNode((isDir ? '[' + name + ']' : name)));
          tr.insertCell(1).appendChild(document.createTextNode(r.cell[6] || ''));
          tr.insertCell(2).appendChild(document.createTextNode(r.cell[8] || ''));
          tr.style.cursor = 'pointer';
          tr.onclick = function () {
            for (var i = 0; i < grid.rows.length; i++) grid.rows[i].style.background = '';
            tr.style.background = '#ddd';
            selected.value = fsEntryId;
          };
          if (isDir) tr.ondblclick = function () { path.push(fsEntryId); show(); };
        });
        pager.innerHTML = rows.length + ' entries';
      };
      xhr.send();
    };
    show();
  }
};
