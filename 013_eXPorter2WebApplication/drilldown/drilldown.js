// Client side of the drilldown pages: the jqGrid lists (drilldowns, drilldown sets, reports), the
// drill path steps (sequence, levels, preview), the drilldown set items, and the charts of
// DisplayDrilldown drawn with Highcharts from GetChartOptions.aspx (drilling, customisation, themes).

function dd_showTab(idx) {
    $('.js_tab').hide();
    $('.js_tab_' + idx).show();
    return false;
}

function dd_url(page) {
    return page;
}

// ---------------------------------------------------------------- grids

function dd_gridBase(gridId, pagerId, opts) {
    var $grid = $('#' + gridId);
    $grid.jqGrid($.extend({
        datatype: 'json',
        mtype: 'GET',
        rowNum: 10,
        rowList: [10, 20, 50],
        pager: '#' + pagerId,
        viewrecords: true,
        height: 'auto',
        autoencode: true
    }, opts));
    $grid.jqGrid('filterToolbar', { searchOnEnter: false });
    return $grid;
}

function dd_flagLink(flag, text, href) {
    return flag === '1' ? '<a href="' + href + '">' + text + '</a>' : '';
}

// cell: Name, Owner, DateCreated, DateModified, canEdit, canDelete, IDDrilldown
function dd_drilldownGrid(gridId, pagerId) {
    dd_gridBase(gridId, pagerId, {
        url: dd_url('jsonDrilldowns.aspx'),
        jsonReader: { root: 'data', page: 'page', total: 'total', records: 'count', repeatitems: true, cell: 'cell', id: 'i' },
        colNames: ['Name', 'Owner', 'Created', 'Modified', '', '', ''],
        colModel: [
            { name: 'Name', index: 'Name' },
            { name: 'Owner', index: 'Owner' },
            { name: 'DateCreated', index: 'DateCreated', search: false },
            { name: 'DateModified', index: 'DateModified', search: false },
            { name: 'canEdit', index: 'canEdit', sortable: false, search: false, formatter: function (v, o, row) {
                var id = row[6];
                return '<a href="ViewDrilldown.aspx?id=' + id + '">View</a> <a href="CustDrilldown.aspx?id=' + id + '">Customise</a> ' +
                    dd_flagLink(v, 'Edit', 'EditDrilldown.aspx?id=' + id);
            } },
            { name: 'canDelete', index: 'canDelete', sortable: false, search: false, formatter: function (v, o, row) {
                return dd_flagLink(v, 'Delete', 'DeleteDrilldown.aspx?id=' + row[6]);
            } },
            { name: 'IDDrilldown', index: 'IDDrilldown', hidden: true, search: false }
        ],
        sortname: 'Name',
        sortorder: 'asc'
    });
}

// cell: Name, Owner, DateCreated, DateModified, item count, canEdit, canDelete, IDDrilldownSet
function dd_drilldownSetGrid(gridId, pagerId) {
    dd_gridBase(gridId, pagerId, {
        url: dd_url('JsonDrilldownSets.aspx'),
        jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: 'i' },
        colNames: ['Name', 'Owner', 'Created', 'Modified', 'Drilldowns', '', '', ''],
        colModel: [
            { name: 'Name', index: 'Name' },
            { name: 'Owner', index: 'Owner' },
            { name: 'DateCreated', index: 'DateCreated', search: false },
            { name: 'DateModified', index: 'DateModified', search: false },
            { name: 'count', index: 'count', sortable: false, search: false },
            { name: 'canEdit', index: 'canEdit', sortable: false, search: false, formatter: function (v, o, row) {
                var id = row[7];
                return '<a href="ViewDrilldown.aspx?idSet=' + id + '">View</a> <a href="CustDrilldownSet.aspx?id=' + id + '">Customise</a> ' +
                    dd_flagLink(v, 'Edit', 'EditDrilldownSet.aspx?id=' + id);
            } },
            { name: 'canDelete', index: 'canDelete', sortable: false, search: false, formatter: function (v, o, row) {
                return dd_flagLink(v, 'Delete', 'DeleteDrilldownSet.aspx?id=' + row[7]);
            } },
            { name: 'IDDrilldownSet', index: 'IDDrilldownSet', hidden: true, search: false }
        ],
        sortname: 'Name',
        sortorder: 'asc'
    });
}

// cell: EPName, DictName, CreatorName, DateCreated, DateModified, IDReport; a click on a row starts the drilldown
function dd_epGrid(gridId, pagerId) {
    dd_gridBase(gridId, pagerId, {
        url: dd_url('DrillDownJson.aspx'),
        jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: 'id' },
        colNames: ['Report', 'Dictionary', 'Creator', 'Created', 'Modified', ''],
        colModel: [
            { name: 'EPName', index: 'EPName' },
            { name: 'Report.DictName', index: 'Report.DictName' },
            { name: 'Report.CreatorName', index: 'Report.CreatorName' },
            { name: 'DateCreated', index: 'Report.DateCreated', search: false },
            { name: 'DateModified', index: 'Report.DateModified', search: false },
            { name: 'IDReport', index: 'IDReport', search: false, sortable: false, formatter: function (v) {
                return '<a href="NewDrilldown.aspx?idReport=' + v + '">Select</a>';
            } }
        ],
        sortname: 'EPName',
        sortorder: 'asc'
    });
}

// the drilldowns of jsonDrilldowns.aspx; a click on a row adds the drilldown to the set's items
function dd_addDrilldownGrid(gridId, pagerId) {
    dd_gridBase(gridId, pagerId, {
        url: dd_url('jsonDrilldowns.aspx'),
        jsonReader: { root: 'data', page: 'page', total: 'total', records: 'count', repeatitems: true, cell: 'cell', id: 'i' },
        colNames: ['Name', 'Owner', 'Created', 'Modified', '', '', ''],
        colModel: [
            { name: 'Name', index: 'Name' },
            { name: 'Owner', index: 'Owner' },
            { name: 'DateCreated', index: 'DateCreated', search: false },
            { name: 'DateModified', index: 'DateModified', search: false },
            { name: 'canEdit', hidden: true, search: false },
            { name: 'canDelete', hidden: true, search: false },
            { name: 'IDDrilldown', index: 'IDDrilldown', search: false, sortable: false, formatter: function (v, o, row) {
                return '<a href="#" onclick="return dd_addSetItem(\'' + v + '\', \'' + String(row[0]).replace(/[\\'"<>&]/g, '') + '\');">Add</a>';
            } }
        ],
        sortname: 'Name',
        sortorder: 'asc'
    });
}

// ---------------------------------------------------------------- ordered lists (drill path, set items)

function dd_itemLinks($li, added, allowDeleting) {
    $li.find('.js_links').remove();
    var $links = $('<span class="js_links"> </span>');
    if (added) {
        $links.append($('<a href="#">Up</a>').click(function () { var $p = $li.prev(); if ($p.length) $li.insertBefore($p); return false; }));
        if (allowDeleting) {
            $links.append(' ').append($('<a href="#">Remove</a>').click(function () { dd_moveItem($li, false); return false; }));
        }
    } else {
        $links.append($('<a href="#">Add</a>').click(function () { dd_moveItem($li, true); return false; }));
    }
    $li.append($links);
}

function dd_moveItem($li, toAdded) {
    var $list = $li.closest('ul');
    var target = null;
    if ($list.hasClass('js_grpAvail')) target = '.js_grpAdded';
    else if ($list.hasClass('js_grpAdded')) target = '.js_grpAvail';
    else if ($list.hasClass('js_valAvail')) target = '.js_valAdded';
    else if ($list.hasClass('js_valAdded')) target = '.js_valAvail';
    if (target) {
        $(target).append($li);
        dd_itemLinks($li, toAdded, true);
    } else {
        $li.remove();
    }
}

function dd_initSequence() {
    $('.js_grpAvail > li, .js_valAvail > li').each(function () { dd_itemLinks($(this), false, true); });
    $('.js_grpAdded > li, .js_valAdded > li').each(function () { dd_itemLinks($(this), true, true); });
}

function dd_fetchSequence(listClass, hfId) {
    var idx = [];
    $('.' + listClass + ' > li .js_seqIdx').each(function () { idx.push($.trim($(this).text())); });
    $('#' + hfId).val(idx.join(';'));
}

function dd_initSetItems() {
    $('.js_setItems > li').each(function () { dd_itemLinks($(this), true, dd_allowDeleting); });
}

function dd_addSetItem(id, name) {
    var exists = false;
    $('.js_setItems .js_setItemId').each(function () { if ($.trim($(this).text()) === String(id)) exists = true; });
    if (!exists) {
        var $li = $('<li class="js_setItem"><span class="js_setItemId" style="display:none"></span><span class="js_setItemName"></span></li>');
        $li.find('.js_setItemId').text(id);
        $li.find('.js_setItemName').text(name);
        $('.js_setItems').append($li);
        dd_itemLinks($li, true, true);
    }
    return false;
}

function dd_fetchSetItems() {
    var ids = [];
    $('.js_setItems .js_setItemId').each(function () { ids.push($.trim($(this).text())); });
    $('#' + dd_hfItems).val(ids.join(';'));
    return true;
}

// ---------------------------------------------------------------- drill path levels

function dd_initLevels() {
    // each init pair names a source value (js_chartType_3, js_rotation_45, js_legend_1, js_dataLabels_0)
    // and the level it belongs to (js_level_0)
    $('.js_init').each(function () {
        var src = $.trim($(this).find('.js_src').text());
        var $level = $('.' + $.trim($(this).find('.js_dest').text()));
        var m = /^js_(chartType|rotation|legend|dataLabels)_(-?\d+)$/.exec(src);
        if (!m) return;
        if (m[1] === 'chartType' || m[1] === 'rotation') $level.find('select.js_' + m[1]).val(m[2]);
        else $level.find('input.js_' + m[1]).prop('checked', m[2] === '1');
    });
}

function dd_levelString($level) {
    return [$.trim($level.find('.js_levelIndex').text()),
        $level.find('select.js_chartType').val(),
        $level.find('select.js_rotation').val(),
        $level.find('input.js_legend').prop('checked') ? 1 : 0,
        $level.find('input.js_dataLabels').prop('checked') ? 1 : 0].join('_');
}

function dd_fetchLevels() {
    var levels = [];
    $('.js_level').each(function () { levels.push(dd_levelString($(this))); });
    $('#' + dd_hfLevels).val(levels.join(';'));
    return true;
}

// opens the chart of one level, as it is set on the page, through PreviewDrilldown.aspx
function dd_preview(link) {
    var $level = $(link).closest('.js_level');
    var q = { index: dd_stateIndex, value: dd_levelString($level), title: $level.find('.js_title').val(),
        xTitle: $level.find('.js_xTitle').val(), yTitle: $level.find('.js_yTitle').val(),
        decPlaces: $('.js_decPlaces').val(), thousandSep: $('.js_thousandSep').val() };
    var setColors = $('.js_setColors input').prop('checked');
    $('.js_valueColumn').each(function (i) {
        q['valCol' + i] = $(this).find('.js_valCaption').val();
        q['valColIsVis' + i] = $(this).find('.js_valVisible input').prop('checked') ? '1' : '0';
        if (setColors) q['valColColor' + i] = $(this).find('.js_valColor').val();
    });
    window.open('PreviewDrilldown.aspx?' + $.param(q), '_blank');
    return false;
}

// ---------------------------------------------------------------- charts (DisplayDrilldown)

var dd_themeFiles = ['', 'highchartsTheme_grid.js', 'highchartsTheme_gray.js', 'highchartsTheme_darkBlue.js', 'highchartsTheme_darkGreen.js'];
var dd_charts = [];

function dd_text(cls) {
    return $.trim($('.' + cls).first().text());
}

function dd_display() {
    var theme = parseInt($('.js_theme').val(), 10) || 0;
    if (dd_text('js_idDrilldownSet') === '') $('.js_displayGridMenu').hide();
    else dd_layout();
    var start = function () {
        $('.js_wholeChart').each(function () {
            var $panel = $(this);
            var m = /EXP_wholeChartIdx_(\d+)/.exec($panel.attr('class'));
            var c = { $panel: $panel, baseUrl: $.trim($panel.find('.js_chartDataUrl').text()),
                idDrilldown: $.trim($panel.find('.js_idDrilldown').text()), chartIdx: m ? m[1] : '0',
                seq: parseInt($.trim($panel.find('.js_orderSeq').text()), 10), path: [], chart: null, data: null };
            $panel.data('dd', c);
            dd_charts.push(c);
            $panel.find('.js_chartTypeMenu').change(function () { if (this.value) dd_load(c, { forceChartType: this.value }); });
            dd_load(c);
        });
    };
    if (theme > 0) $.getScript('../scripts/' + dd_themeFiles[theme]).always(start);
    else start();
}

// the customisation urls of the page, with chartIdx for a chart of a set
function dd_custUrl(c, cls) {
    var url = dd_text(cls);
    if (url === '') return null;
    if (url.indexOf('idSet=') >= 0) url += '&chartIdx=' + c.chartIdx;
    return url;
}

function dd_load(c, extra) {
    var q = {};
    for (var i = 0; i < c.path.length; i++) {
        q['a' + (i + 1)] = c.path[i].rank;
        q['n' + (i + 1)] = c.path[i].name;
    }
    $.extend(q, extra || {});
    var url = c.baseUrl + ($.isEmptyObject(q) ? '' : '&' + $.param(q));
    $.ajax({ url: url, dataType: 'json', cache: false }).done(function (data) {
        dd_draw(c, data);
    }).fail(function (x) {
        c.$panel.find('.js_message').text('The chart data could not be read: ' + x.status);
    });
}

function dd_format(v, common) {
    if (typeof v !== 'number') return v;
    var sep = ['', ' ', ','][common.thousandSep] || '';
    return Highcharts.numberFormat(v, common.decimalPlaces >= 0 ? common.decimalPlaces : -1, '.', sep);
}

function dd_draw(c, data) {
    var $msg = c.$panel.find('.js_message').empty();
    if (data.error) {
        $msg.text(data.error.message);
        return;
    }
    c.data = data;
    var common = data.common;
    var options = $.extend(true, {}, data);
    delete options.common;
    options.chart.renderTo = c.$panel.find('.js_chart')[0];
    options.credits = { enabled: false };
    var categories = data.xAxis.categories, ranks = data.xAxis.idx;
    $.each(options.series, function (i, s) {
        if ($.inArray(i, common.hiddenValueColumnIdxList) >= 0) s.visible = false;
        if (s.color === null) delete s.color;
    });
    options.tooltip = { formatter: function () {
        var v = this.point && this.point.options && this.point.options.name !== undefined && options.chart.type === 'pie' ? this.point.options.name : this.y;
        return (this.point.category || this.key) + '<br/>' + this.series.name + ': ' + dd_format(v, common);
    } };
    options.plotOptions = options.plotOptions || {};
    options.plotOptions.series = {
        cursor: common.hasBreadcrumb ? 'pointer' : 'default',
        point: { events: { click: function () {
            if (!common.hasBreadcrumb || !ranks) return;
            var idx = this.x !== undefined && options.chart.type !== 'pie' ? this.x : this.index;
            c.path.push({ rank: ranks[idx], name: categories[idx] });
            dd_load(c);
        } } },
        // a series shown or hidden from the legend is saved with its new visibility
        events: { show: function () { dd_saveVisibility(c, this); }, hide: function () { dd_saveVisibility(c, this); } }
    };
    if (c.chart) c.chart.destroy();
    c.chart = new Highcharts.Chart(options);
    c.$panel.find('.js_up').toggle(c.path.length > 0);
    var legendOn = options.legend ? options.legend.enabled !== false : true;
    c.$panel.find('.js_legendToggle').text(legendOn ? 'Hide legend' : 'Show legend').data('on', legendOn);
    if (common.rowsSkipped > 0) $msg.text(common.rowsSkipped + ' rows are not shown.');
}

function dd_saveVisibility(c, series) {
    var url = dd_custUrl(c, 'js_saveSerieVisibilityUrl');
    if (url) $.get(url + '&serieIdx=' + series.index + '&visible=' + (series.visible ? '1' : '0'));
}

function dd_chartOf(el) {
    return $(el).closest('.js_wholeChart').data('dd');
}

function dd_up(link) {
    var c = dd_chartOf(link);
    c.path.pop();
    dd_load(c);
    return false;
}

function dd_toggleLegend(link) {
    var c = dd_chartOf(link);
    var url = dd_custUrl(c, 'js_saveLegendVisibilityUrl');
    if (url && c.data) {
        $.get(url + '&itemLevelIndex=' + c.data.common.idx + '&showLegend=' + ($(link).data('on') ? '0' : '1')).always(function () { dd_load(c); });
    }
    return false;
}

// colours of the series, comma separated; an empty answer goes back to the default colours
function dd_editColors(link) {
    var c = dd_chartOf(link);
    var url = dd_custUrl(c, 'js_saveSerieColorUrl');
    if (!url || !c.data) return false;
    var current = $.map(c.chart.series, function (s) { return s.color; }).join(',');
    var answer = window.prompt('Series colours (comma separated, empty for the default colours)', current);
    if (answer === null) return false;
    answer = $.trim(answer);
    if (answer === '') {
        url += '&useDefaultColors=1';
    } else {
        var colors = answer.split(',');
        url += '&serieCount=' + colors.length;
        $.each(colors, function (i, col) { url += '&color' + i + '=' + encodeURIComponent($.trim(col)); });
    }
    $.get(url).always(function () { dd_load(c); });
    return false;
}

function dd_resetCust(link) {
    var c = dd_chartOf(link);
    var url = dd_custUrl(c, 'js_resetCustUrl');
    if (url) $.get(url).always(function () { dd_load(c); });
    return false;
}

function dd_changeTheme(idTheme) {
    var idSet = dd_text('js_idDrilldownSet');
    var q = { idTheme: idTheme };
    if (idSet !== '') q.idSet = idSet;
    else if (dd_charts.length > 0 && dd_charts[0].idDrilldown !== '') q.id = dd_charts[0].idDrilldown;
    $.ajax({ url: 'jsonTheme.aspx?' + $.param(q), dataType: 'text', cache: false }).done(function (script) {
        // the default theme is Highcharts' own options: the page starts again without a theme
        if ($.trim(script) === '') { location.reload(); return; }
        $.globalEval(script);
        $.each(dd_charts, function (i, c) { if (c.data) dd_draw(c, c.data); });
    });
}

// ---------------------------------------------------------------- drilldown set layout

function dd_layout() {
    // EDisplayGrid: h1v1 .. h4v4, four values per row of the list (index / 4 + 1 charts side by side)
    var grid = parseInt($('.js_displayGrid').val(), 10) || 0;
    var perRow = Math.floor(grid / 4) + 1;
    var cells = $('.js_chartCell').get().sort(function (a, b) {
        return dd_seqOf(a) - dd_seqOf(b);
    });
    $.each(cells, function (i, cell) {
        $('.js_charts').append(cell);
        $(cell).toggle(dd_seqOf(cell) >= 0);
    });
    $('.js_chartCell').css({ display: 'inline-block', width: (Math.floor(100 / perRow) - 1) + '%', 'vertical-align': 'top' });
    $('.js_chartCell').filter(function () { return dd_seqOf(this) < 0; }).hide();
}

function dd_seqOf(cell) {
    var s = parseInt($.trim($(cell).find('.js_orderSeq').text()), 10);
    return isNaN(s) ? 0 : s;
}

function dd_moveChart(link, step) {
    var $cell = $(link).closest('.js_chartCell');
    if (step < 0) $cell.insertBefore($cell.prevAll('.js_chartCell:visible').first());
    else $cell.insertAfter($cell.nextAll('.js_chartCell:visible').first());
    return false;
}

function dd_closeChart(link) {
    $(link).closest('.js_chartCell').hide();
    return false;
}

// saves the order of the visible charts (hidden ones get -1) and the display grid of the set
function dd_saveSetLayout() {
    var url = dd_text('js_saveCustUrl');
    if (url === '') return false;
    var pos = [], seq = 0;
    $('.js_chartCell').each(function () {
        var id = $.trim($(this).find('.js_idDrilldown').text());
        pos.push(id + ':' + ($(this).is(':visible') ? seq++ : -1));
    });
    $.get(url + '&pos=' + encodeURIComponent(pos.join(',')) + '&displayGridIdx=' + $('.js_displayGrid').val()).always(function () { location.reload(); });
    return false;
}
