// Client side of the file manager control (controls/FileManagerControl.ascx): the folder tree (JsonFSDirs.ashx),
// the open folder's contents (JsonFSContents.ashx) with paging, sorting and the name/type search, the toolbar
// commands (new folder, upload, download, rename, delete, copy, cut, paste, zip, unzip) and the entry chosen last,
// kept in the hidden field the server reads (FileManagerControl.GetSelectedRelPath).
var exp_fileManager = {
  Init: function (id) {
    var el = function (n) { return document.getElementById(id + '_' + n); };
    var text = function (n) { var e = el(n); return e ? (e.textContent || '').trim() : ''; };
    var href = function (n) { return el(n).getAttribute('href'); };
    var grid = el('grid'), pager = el('pager'), treeDiv = el('tree'), dirDiv = el('dir'), toolbar = el('toolbar');
    if (!grid || !treeDiv) return;
    var selected = el('hfSelectedFsEntryId'), ddlType = el('ddlFileType'), nameBox = el('name'), fileBox = el('file');
    var readOnly = text('lblReadOnly') == '1', isDirFilter = text('lblFilterIsDir') == '1';
    var docTypeValidate = text('lblDocTypeFilterValidate'), extValidate = text('lblCustomExtFilterValidate');
    if (text('lblOpenFilter') == '1') ddlType.value = text('lblDocTypeFilterValue');

    var nodes = {}, order = [], dirId = text('lblInitFsEntryId');
    var page = 1, rowsPerPage = 20, sidx = 'name', sord = 'asc', rows = [], checked = {}, current = null;

    var request = function (method, url, body, done) {
      var xhr = new XMLHttpRequest();
      xhr.open(method, url);
      xhr.onload = function () {
        var answer = null;
        try { answer = JSON.parse(xhr.responseText); } catch (e) { }
        var first = answer && answer.files && answer.files[0];
        if (xhr.status == 419 || (first && first.sessionExpired)) {
          alert('Session expired');
          window.location.reload();
          return;
        }
        if (done) done(answer, first || {});
      };
      xhr.send(body || null);
    };
    var q = function (v) { return encodeURIComponent(v == null ? '' : v); };

    // Folder tree: rows [fsEntryId, name, address, level, parentDirId, isLeaf, isExpanded] in tree order.
    var toNode = function (d) {
      return { id: d[0], name: d[1], address: d[2], level: +d[3], parent: d[4] == 'null' ? null : d[4], isLeaf: d[5] == 'true', expanded: d[6] == 'true' };
    };
    var loadTree = function (done) {
      var expanded = order.filter(function (i) { return nodes[i].expanded; }).join(';');
      var url = href('lnkInitDirTreeGridUrl') + q(dirId) + (expanded ? '&expandedDirIds=' + q(expanded) : '');
      request('GET', url, null, function (answer) {
        nodes = {}; order = [];
        ((answer && answer.rows) || []).forEach(function (r) { var n = toNode(r.d); nodes[n.id] = n; order.push(n.id); });
        drawTree();
        if (done) done();
      });
    };
    var shown = function (n) {
      for (var p = n.parent; p != null && nodes[p]; p = nodes[p].parent) if (!nodes[p].expanded) return false;
      return true;
    };
    var drawTree = function () {
      treeDiv.innerHTML = '';
      order.forEach(function (i) {
        var n = nodes[i];
        if (!shown(n)) return;
        var line = document.createElement('div');
        line.style.paddingLeft = (n.level * 16) + 'px';
        var toggle = document.createElement('span');
        toggle.style.cursor = 'pointer';
        toggle.appendChild(document.createTextNode(n.isLeaf ? '\u00a0\u00a0 ' : (n.expanded ? '[-] ' : '[+] ')));
        toggle.onclick = function () { if (!n.isLeaf) expand(n); };
        var name = document.createElement('a');
        name.href = 'javascript:void(0)';
        name.appendChild(document.createTextNode(n.name));
        if (n.id == dirId) name.style.fontWeight = 'bold';
        name.onclick = function () { openDir(n.id); };
        line.appendChild(toggle); line.appendChild(name);
        treeDiv.appendChild(line);
      });
      var cur = nodes[dirId];
      dirDiv.innerHTML = '';
      dirDiv.appendChild(document.createTextNode(cur ? cur.address : ''));
    };
    var expand = function (n) {
      if (n.expanded) { n.expanded = false; drawTree(); return; }
      var loaded = order.some(function (i) { return nodes[i].parent == n.id; });
      if (loaded) { n.expanded = true; drawTree(); return; }
      request('GET', href('lnkDirTreeGridUrl') + '&nodeid=' + q(n.id), null, function (answer) {
        var at = order.indexOf(n.id) + 1;
        ((answer && answer.rows) || []).forEach(function (r) {
          var c = toNode(r.d);
          if (nodes[c.id]) return;
          nodes[c.id] = c; order.splice(at++, 0, c.id);
        });
        n.expanded = true;
        drawTree();
      });
    };
    var openDir = function (fsEntryId) {
      // The open folder and the folders above it stay expanded, so a subfolder opened from the contents shows.
      for (var n = nodes[dirId]; n; n = n.parent != null ? nodes[n.parent] : null) n.expanded = true;
      dirId = fsEntryId; page = 1; checked = {};
      if (isDirFilter) choose({ id: fsEntryId, isDir: true });
      loadTree(loadContents);
    };

    // Contents of the open folder: cells [checked, fsEntryId, isDir, isZip, icon, name, size, type, modified].
    var searchParams = function () { return '&name=' + q(nameBox.value) + '&docType=' + q(ddlType.value); };
    var loadContents = function () {
      var url = href('lnkDirContentsGridUrl') + q(dirId) + '&page=' + page + '&rows=' + rowsPerPage +
        '&sidx=' + q(sidx) + '&sord=' + q(sord) + searchParams();
      request('GET', url, null, function (answer) {
        answer = answer || {};
        rows = (answer.rows || []).map(function (r) {
          var c = r.cell;
          return { id: c[1], isDir: c[2] == '1', isZip: c[3] == '1', name: c[5], size: c[6], docType: c[7], date: c[8] };
        });
        drawContents(answer.page || 1, answer.total || 1, answer.records || 0);
      });
    };
    var header = function (tr, label, field) {
      var th = document.createElement('th');
      th.appendChild(document.createTextNode(label + (sidx == field ? (sord == 'asc' ? ' \u25b2' : ' \u25bc') : '')));
      th.style.cursor = 'pointer';
      th.onclick = function () { sord = (sidx == field && sord == 'asc') ? 'desc' : 'asc'; sidx = field; loadContents(); };
      tr.appendChild(th);
    };
    var drawContents = function (pageNo, pages, records) {
      while (grid.rows.length) grid.deleteRow(0);
      var head = grid.insertRow(-1);
      head.appendChild(document.createElement('th'));
      header(head, 'Name', 'name'); header(head, 'Size', 'size'); header(head, 'Type', 'docType'); header(head, 'Modified', 'dateModified');
      rows.forEach(function (r) {
        var tr = grid.insertRow(-1);
        var box = document.createElement('input');
        box.type = 'checkbox'; box.checked = !!checked[r.id];
        box.onclick = function (e) { e.stopPropagation(); if (box.checked) checked[r.id] = true; else delete checked[r.id]; };
        tr.insertCell(-1).appendChild(box);
        [r.isDir ? '[' + r.name + ']' : r.name, r.size, r.docType, r.date].forEach(function (v) {
          tr.insertCell(-1).appendChild(document.createTextNode(v || ''));
        });
        tr.style.cursor = 'pointer';
        if (current && current.id == r.id) tr.style.background = '#ddd';
        tr.onclick = function () { current = r; choose(r); drawContents(pageNo, pages, records); };
        tr.ondblclick = function () { if (r.isDir) openDir(r.id); else download(r); };
      });
      pager.innerHTML = '';
      var nav = function (label, to) {
        var b = document.createElement('input');
        b.type = 'button'; b.value = label; b.disabled = to < 1 || to > pages;
        b.onclick = function () { page = to; loadContents(); };
        pager.appendChild(b);
      };
      nav('<', pageNo - 1);
      pager.appendChild(document.createTextNode(' Page ' + pageNo + ' of ' + Math.max(pages, 1) + ' (' + records + ' entries) '));
      nav('>', pageNo + 1);
    };

    // The entry chosen for the page's OK: a folder where folders are asked for, else a file of the asked type.
    var choose = function (r) {
      if (r.isDir != isDirFilter) { if (!isDirFilter) selected.value = ''; return; }
      if (!r.isDir && docTypeValidate && r.docType != docTypeValidate) {
        selected.value = '';
        alert('Select a file of type: ' + docTypeValidate);
        return;
      }
      if (!r.isDir && extValidate) {
        request('GET', href('lnkCmd') + '&cmd=chooseFile&dirId=' + q(dirId) + '&fsEntryId=' + q(r.id) +
          '&customExtFilterValidate=' + q(extValidate), null, function (answer, first) {
            if (first.errMsg) { selected.value = ''; alert(first.errMsg); }
          });
      }
      selected.value = r.id;
    };

    // Toolbar: commands act on the ticked entries, or else on the one clicked last.
    var selection = function () {
      var ids = Object.keys(checked);
      if (!ids.length && current) ids = [current.id];
      return ids;
    };
    var selectionParams = function (ids) {
      return '&allSelected=0&rowSelectionInfo=' + q(ids.map(function (i) { return i + '\n1'; }).join('\n')) + searchParams();
    };
    var cmd = function (name, extra, done) {
      request('GET', href('lnkCmd') + '&cmd=' + name + '&dirId=' + q(dirId) + (extra || ''), null, function (answer, first) {
        if (first.errMsg) alert(first.errMsg);
        if (done) done(first);
      });
    };
    var refresh = function () { checked = {}; current = null; loadTree(loadContents); };
    var download = function (r) {
      if (!r || r.isDir) { alert('Select a file.'); return; }
      window.location.href = href('lnkDownloadUrl') + q(r.id);
    };
    var actions = {
      search: function () { page = 1; loadContents(); },
      newFolder: function () {
        var name = prompt('New folder name:', '');
        if (name != null) cmd('newFolder', '&newFolderName=' + q(name), refresh);
      },
      upload: function () {
        if (!fileBox.files || !fileBox.files.length) { alert('Choose a file to upload.'); return; }
        var data = new FormData();
        data.append('file', fileBox.files[0]);
        request('POST', href('lnkUpload') + '&fsEntryId=' + q(dirId), data, function () { fileBox.value = ''; loadContents(); });
      },
      download: function () { download(current); },
      rename: function () {
        if (!current) { alert('Select an entry.'); return; }
        var name = prompt('New name:', current.name);
        if (name != null) cmd('rename', '&fsEntryId=' + q(current.id) + '&isDir=' + (current.isDir ? 1 : 0) + '&newName=' + q(name), refresh);
      },
      'delete': function () {
        var ids = selection();
        if (!ids.length) { alert('Select an entry.'); return; }
        cmd('confirmDelete', selectionParams(ids), function (first) {
          if (!first.errMsg && confirm((first.confirmText || '').replace(/<br \/>/g, '\n'))) cmd('delete', selectionParams(ids), refresh);
        });
      },
      copy: function () { var ids = selection(); if (ids.length) cmd('copy', selectionParams(ids)); },
      cut: function () { var ids = selection(); if (ids.length) cmd('cut', selectionParams(ids)); },
      paste: function () { cmd('paste', '', refresh); },
      zip: function () {
        var ids = selection();
        if (!ids.length) { alert('Select an entry.'); return; }
        cmd('suggestZipFileName', selectionParams(ids), function (first) {
          if (first.errMsg) return;
          var name = prompt('Zip file name:', first.zipFileName || '');
          if (name != null) cmd('zip', selectionParams(ids) + '&zipFileName=' + q(name), refresh);
        });
      },
      unzip: function () {
        if (!current || !current.isZip) { alert('Select a zip file.'); return; }
        cmd('unzip', selectionParams([current.id]), refresh);
      }
    };
    Array.prototype.forEach.call(toolbar.parentNode.querySelectorAll('input[data-cmd]'), function (b) {
      if (readOnly && !b.getAttribute('data-readonly')) { b.style.display = 'none'; return; }
      b.onclick = function () { actions[b.getAttribute('data-cmd')](); };
    });
    if (readOnly) fileBox.style.display = 'none';
    ddlType.onchange = actions.search;
    nameBox.onkeydown = function (e) { if (e.keyCode == 13) { e.preventDefault(); actions.search(); } };

    loadTree(loadContents);
  }
};
