// Client side of the file manager control: lists a folder of the user's files (JsonFSContents.ashx), opens
// folders, and keeps the entry clicked last in the hidden field the server reads (GetSelectedRelPath).
// Unless the control is read-only, a tool bar acts on the clicked entry or the open folder through the
// handler's commands (new folder, rename, delete after its confirmation text, upload) and downloads a file
// through DownloadFile.aspx.
var exp_fileManager = {
  Init: function (id) {
    var el = function (n) { return document.getElementById(id + '_' + n); };
    var href = function (n) { return el(n).getAttribute('href'); };
    var text = function (n) { var e = el(n); return e ? e.innerHTML : ''; };
    var grid = el('grid'), selected = el('hfSelectedFsEntryId'), pager = el('pager');
    var url = href('lnkDirContentsGridUrl');
    var path = [text('lblInitFsEntryId')];
    var current = null; // { id, isDir, name } of the entry clicked last
    var dir = function () { return path[path.length - 1]; };
    var request = function (method, address, body, done) {
      var xhr = new XMLHttpRequest();
      xhr.open(method, address);
      xhr.onload = function () {
        var answer = {};
        try { answer = JSON.parse(xhr.responseText); } catch (e) { }
        var first = (answer.files && answer.files[0]) || {};
        if (first.errMsg) alert(first.errMsg);
        done(first, answer);
      };
      xhr.send(body);
    };
    var command = function (cmd, args, done) {
      var q = href('lnkCmd') + '&cmd=' + cmd + '&dirId=' + dir();
      for (var k in args) q += '&' + k + '=' + encodeURIComponent(args[k]);
      request('POST', q, null, done || function () { show(); });
    };
    var show = function () {
      current = null;
      selected.value = '';
      var xhr = new XMLHttpRequest();
      xhr.open('GET', url + dir() + '&page=1&rows=1000&sidx=name&sord=asc');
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
            current = { id: fsEntryId, isDir: isDir, name: name };
          };
          if (isDir) tr.ondblclick = function () { path.push(fsEntryId); show(); };
        });
        pager.innerHTML = rows.length + ' entries';
      };
      xhr.send();
    };
    if (text('lblReadOnly') != '1') {
      var bar = document.createElement('div');
      bar.className = 'exp_fileManagerTools';
      grid.parentNode.insertBefore(bar, grid);
      var tool = function (label, act) {
        var b = document.createElement('input');
        b.type = 'button'; b.value = label; b.onclick = act;
        bar.appendChild(b);
        return b;
      };
      var picked = function () { if (!current) alert('Click a file or folder first.'); return current; };
      var selection = function (e) { return { allSelected: '0', rowSelectionInfo: e.id + '\n1' }; };
      tool('Download', function () {
        var e = picked();
        if (e && e.isDir) alert('Choose a file to download.');
        else if (e) window.location = href('lnkDownloadUrl') + e.id;
      });
      tool('New folder', function () {
        var name = prompt('Name of the new folder:', '');
        if (name !== null) command('newFolder', { newFolderName: name });
      });
      tool('Rename', function () {
        var e = picked();
        if (!e) return;
        var name = prompt('New name:', e.name);
        if (name !== null) command('rename', { fsEntryId: e.id, newName: name, isDir: e.isDir ? '1' : '0' });
      });
      tool('Delete', function () {
        var e = picked();
        if (!e) return;
        command('confirmDelete', selection(e), function (answer) {
          if (answer.errMsg) return;
          var question = (answer.confirmText || '').replace(/<br \/>/g, '\n');
          if (confirm(question)) command('delete', selection(e));
        });
      });
      var file = document.createElement('input');
      file.type = 'file';
      file.style.display = 'none';
      file.onchange = function () {
        if (!file.files.length) return;
        var data = new FormData();
        data.append('file', file.files[0]);
        request('POST', href('lnkUpload') + '&fsEntryId=' + dir(), data, function () { file.value = ''; show(); });
      };
      bar.appendChild(file);
      tool('Upload', function () { file.click(); });
    }
    show();
  }
};
