// Client side of the scorecard pages: the jqGrid lists (scorecards, KPIs, EPs and KPIs to pick, the KPI
// data of a scorecard or of a KPI's history), the KPI and scorecard forms saved as JSON postbacks
// (btnSaveClick=1), the EP column lists of a KPI, the KPI images (GenArrow, GenGraph, GenSpeedo) and
// the KPI LP grids of the global settings.

function sc_text(id) {
    return $.trim($('#' + id).text());
}

function sc_fmt(format, a, b) {
    return format.replace('{0}', a).replace('{1}', b === undefined || b === null ? '' : b);
}

function sc_esc(s) {
    return $('<div/>').text(s === undefined || s === null ? '' : s).html();
}

function sc_link(text, href) {
    return '<a href="' + href + '">' + sc_esc(text) + '</a>';
}

function sc_tab(show, hide) {
    $('#' + show).show();
    $('#' + hide).hide();
    return false;
}

function sc_grid(gridId, pagerId, opts, toolbar) {
    var $grid = $('#' + gridId);
    $grid.jqGrid($.extend({
        datatype: 'json',
        mtype: 'GET',
        rowNum: 10,
        rowList: [10, 20, 50],
        pager: '#' + pagerId,
        viewrecords: true,
        height: 'auto',
        autoencode: false,
        jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: 'id' }
    }, opts));
    if (toolbar !== false) {
        $grid.jqGrid('filterToolbar', { searchOnEnter: false, stringResult: false });
    }
    return $grid;
}

// ---------------------------------------------------------------- main page

// JsonScorecards answers with tuples: Item1 total pages, Item2 page, Item3 records, Item4 rows of
// (Item1 id, Item2 cells: id, Name, KPI count, Owner, DateCreated, DateModified, canEdit, canDelete).
function sc_scorecardList(gridId, pagerId, openFormatId, jsonLinkId) {
    var openFormat = sc_text(openFormatId);
    sc_grid(gridId, pagerId, {
        url: $('#' + jsonLinkId).attr('href'),
        jsonReader: {
            root: 'Item4', page: 'Item2', total: 'Item1', records: 'Item3', repeatitems: true,
            cell: 'Item2', id: 'Item1'
        },
        colNames: ['Id', 'Name', 'KPIs', 'Owner', 'Created', 'Modified', ''],
        colModel: [
            { name: 'ScorecardId', index: 'ScorecardId', hidden: true, search: false },
            { name: 'Name', index: 'Name', formatter: function (v, o, row) { return sc_link(v, sc_fmt(openFormat, row[0])); } },
            { name: 'KpiCount', index: 'KpiCount', sortable: false, search: false, width: 50 },
            { name: 'Owner', index: 'Owner' },
            { name: 'DateCreated', index: 'DateCreated', search: false },
            { name: 'DateModified', index: 'DateModified', search: false },
            { name: 'actions', index: 'actions', sortable: false, search: false, formatter: function (v, o, row) {
                var s = sc_link('Open', sc_fmt(openFormat, row[0]));
                if (row[6] === '1') s += ' ' + sc_link('Edit', 'EditScorecard.aspx?scId=' + row[0]);
                if (row[7] === '1') s += ' ' + sc_link('Delete', 'DelScorecard.aspx?scId=' + row[0]);
                return s;
            } }
        ],
        sortname: 'Name',
        sortorder: 'asc'
    });
}

// cells: KpiId, Name, aggregation frequency, latest value, Owner, DateCreated, DateModified,
// initialisation possible, canEdit, canDelete
function sc_kpiList(gridId, pagerId, detailsFormatId, historyFormatId, jsonLinkId) {
    var detailsFormat = sc_text(detailsFormatId), historyFormat = sc_text(historyFormatId);
    sc_grid(gridId, pagerId, {
        url: $('#' + jsonLinkId).attr('href'),
        colNames: ['Id', 'Name', 'Aggregation Frequency', 'Latest Score', 'Owner', 'Created', 'Modified', ''],
        colModel: [
            { name: 'KpiId', index: 'KpiId', hidden: true, search: false },
            { name: 'Name', index: 'Name', formatter: function (v, o, row) { return sc_link(v, sc_fmt(detailsFormat, row[0], '')); } },
            { name: 'AggrFreq', index: 'AggrFreq', sortable: false, search: false },
            { name: 'LatestValue', index: 'LatestValue', sortable: false, search: false },
            { name: 'Owner', index: 'Owner' },
            { name: 'DateCreated', index: 'DateCreated', search: false },
            { name: 'DateModified', index: 'DateModified', search: false },
            { name: 'actions', index: 'actions', sortable: false, search: false, width: 220, formatter: function (v, o, row) {
                var s = sc_link('Details', sc_fmt(detailsFormat, row[0], '')) + ' ' + sc_link('History', sc_fmt(historyFormat, row[0], ''));
                if (row[8] === '1') s += ' ' + sc_link('Edit', 'EditKPI.aspx?kpiId=' + row[0]);
                if (row[8] === '1' && row[7] === '1') s += ' ' + sc_link('Initialize', 'InitKPI.aspx?kpiId=' + row[0]);
                if (row[9] === '1') s += ' ' + sc_link('Delete', 'DelKPI.aspx?kpiId=' + row[0]);
                return s;
            } }
        ],
        sortname: 'Name',
        sortorder: 'asc'
    });
}

// ---------------------------------------------------------------- KPI form

// The EP grids: cells IDReport, EPName, DictName, Owner, EPTypeName (and for EPs with a period the
// printed period and its number). The filters and sorting name the EP's own paths.
function sc_epColumns(withPeriod) {
    var cols = [
        { name: 'IDReport', index: 'IDReport', hidden: true, search: false },
        { name: 'EPName', index: 'EPName' },
        { name: 'Report.DictName', index: 'Report.DictName' },
        { name: 'Report.OwnershipEP.UserName', index: 'Report.OwnershipEP.UserName' },
        { name: 'EPTypeName', index: 'EPTypeName' }
    ];
    if (withPeriod) {
        cols.push({ name: 'period', index: 'period', sortable: false, search: false });
        cols.push({ name: 'SimpleTimePeriod', index: 'SimpleTimePeriod', hidden: true, search: false });
    }
    return cols;
}

// Fills the value and date column lists of the picked EP (numeric columns for the value, the others
// for the date) and selects the given ids.
function sc_loadEPColumns(reportId, selValue, selDate, dateOptional) {
    var $val = $('select[name=ddlEPColumn]'), $date = $('select[name=ddlEPDateColumn]');
    $val.empty();
    $date.empty();
    if (dateOptional) $date.append($('<option/>').val('').text('(none)'));
    if (!reportId) return;
    $.getJSON('JsonEPs.ashx', { getEPColumns: '1', reportId: reportId }, function (data) {
        $.each(data.cols, function (i, c) {
            var $o = $('<option/>').val(c.id).text(c.txt);
            (c.grp === 1 ? $val : $date).append($o);
        });
        if (selValue) $val.val(selValue);
        if (selDate) $date.val(selDate);
    });
}

var sc_periodNames = { '1': 'daily', '2': 'weekly', '3': 'monthly' };

function sc_pickEP(o, id, epName, dictName, period) {
    $('#' + o.hfReportId).val(id);
    $('#' + o.hfPeriod).val(period);
    $('#' + o.txtDisplay).val(epName + ' (Dictionary: ' + dictName + '), Aggregation Frequency: ' + (sc_periodNames[period] || 'none'));
    sc_loadEPColumns(id, null, null, o.dateOptional);
    sc_showAdditional(o, period);
}

// Weekly and monthly KPIs can be added to a KPI on a daily EP, a monthly one to a KPI on a weekly EP.
function sc_showAdditional(o, period) {
    if (!o.pnlWeekly) return;
    $('#' + o.pnlWeekly).toggle(period === '1');
    $('#' + o.pnlMonthly).toggle(period === '1' || period === '2');
}

// o: ids of the form's fields (see EditKpiCtrl.ascx)
function sc_kpiForm(o) {
    var depFormat = sc_text(o.depFormat);
    sc_grid(o.epGrid, o.epPager, {
        url: 'JsonEPs.ashx?pickBaseEP=1',
        colNames: ['Id', 'EP', 'Dictionary', 'Owner', 'Type', 'Aggregation Frequency', '', ''],
        colModel: sc_epColumns(true).concat([{ name: 'dep', index: 'dep', sortable: false, search: false, formatter: function (v, op, row) {
            return sc_link('Dependencies', sc_fmt(depFormat, row[0]));
        } }]),
        sortname: 'EPName',
        onSelectRow: function (id) {
            var r = $(this).jqGrid('getRowData', id);
            sc_pickEP(o, id, r.EPName, r['Report.DictName'], r.SimpleTimePeriod);
        }
    });
    sc_grid(o.nonKpiEpGrid, o.nonKpiEpPager, {
        url: 'JsonEPs.ashx?pickBaseNonKpiEP=1',
        colNames: ['Id', 'EP', 'Dictionary', 'Owner', 'Type'],
        colModel: sc_epColumns(false),
        sortname: 'EPName',
        onSelectRow: function (id) {
            var r = $(this).jqGrid('getRowData', id);
            sc_pickEP(o, id, r.EPName, r['Report.DictName'], $('#' + o.ddlNewFreq).val());
        }
    });
    var historyFormat = sc_text(o.kpiHistoryFormat), propsFormat = sc_text(o.kpiPropsFormat);
    sc_grid(o.kpiGrid, o.kpiPager, {
        url: $('#' + o.kpiJson).attr('href'),
        colNames: ['Id', 'Name', 'Aggregation Frequency', 'Owner', ''],
        colModel: [
            { name: 'KpiId', index: 'KpiId', hidden: true, search: false },
            { name: 'Name', index: 'Name' },
            { name: 'AggrFreq', index: 'AggrFreq', sortable: false, search: false },
            { name: 'Owner', index: 'Owner' },
            { name: 'links', index: 'links', sortable: false, search: false, formatter: function (v, op, row) {
                return sc_link('History', sc_fmt(historyFormat, row[0], '')) + ' ' + sc_link('Properties', sc_fmt(propsFormat, row[0]));
            } }
        ],
        sortname: 'Name',
        onSelectRow: function (id) {
            var r = $(this).jqGrid('getRowData', id);
            $('#' + o.hfKpiId).val(id);
            $('#' + o.hfKpiName).val(r.Name);
            $('#' + o.txtKpiName).val(r.Name);
        }
    });

    function basis() {
        var kpiBased = $('#' + o.rbKpiBased).is(':checked');
        $('#' + o.pnlEP).toggle(!kpiBased);
        $('#' + o.pnlKpi).toggle(kpiBased);
    }
    $('#' + o.rbEPBased + ', #' + o.rbKpiBased).on('click', basis);
    basis();

    function copies() {
        $('.js_charWeekly, .js_charMonthly').toggle(!$('#' + o.chkCopyChar).is(':checked'));
        $('.js_thrWeekly, .js_thrMonthly').toggle(!$('#' + o.chkCopyThr).is(':checked'));
    }
    $('#' + o.chkCopyChar + ', #' + o.chkCopyThr).on('click', copies);
    copies();

    // An edited KPI on an EP: the page gives the EP's columns, the chosen ones and the additional KPIs.
    var period = sc_text(o.initPeriod);
    if ($('#' + o.hfReportId).val()) {
        var $val = $('select[name=ddlEPColumn]'), $date = $('select[name=ddlEPDateColumn]');
        $date.append($('<option/>').val('').text('(none)'));
        var descs = $('.js_initColDesc'), ids = $('.js_initColId'), dates = $('.js_initColIsDate');
        ids.each(function (i) {
            var $o = $('<option/>').val($.trim($(this).text())).text($.trim($(descs[i]).text()));
            ($.trim($(dates[i]).text()) === '1' ? $date : $val).append($o);
        });
        $val.val(sc_text(o.initColumn));
        $date.val(sc_text(o.initDateColumn));
        if (sc_text(o.initWeekly) === '1') $('#' + o.chkWeekly).prop('checked', true);
        if (sc_text(o.initMonthly) === '1') $('#' + o.chkMonthly).prop('checked', true);
    }
    sc_showAdditional(o, period || $('#' + o.hfPeriod).val());
}

// Posts the whole form with btnSaveClick=1; the page answers with JSON. Create pages answer
// {ok, expr}, the KPI edit page {success, message}, the scorecard pages {ok, url, msg}.
function sc_save(errorId, before) {
    if (before) before();
    var data = $('form').serialize() + '&btnSaveClick=1';
    $.ajax({ url: $('form').attr('action'), type: 'POST', data: data, dataType: 'json' })
        .done(function (r) {
            var ok = r.ok === true || r.success === true;
            var text = r.expr || r.message || r.msg || r.url;
            if (ok) {
                window.location = r.url || text;
            } else {
                $('#' + errorId).text(text).show();
            }
        })
        .fail(function (x) { $('#' + errorId).text(x.responseText).show(); });
    return false;
}

// ---------------------------------------------------------------- init KPI

function sc_initForm(o) {
    sc_grid(o.epGrid, o.epPager, {
        url: 'JsonEPs.ashx',
        colNames: ['Id', 'EP', 'Dictionary', 'Owner', 'Type', 'Aggregation Frequency', ''],
        colModel: sc_epColumns(true),
        sortname: 'EPName',
        onSelectRow: function (id) {
            var r = $(this).jqGrid('getRowData', id);
            $('#' + o.hfReportId).val(id);
            $('#' + o.txtDisplay).val(r.EPName + ' (Dictionary: ' + r['Report.DictName'] + ')');
            sc_loadEPColumns(id, null, null, false);
        }
    });
}

// ---------------------------------------------------------------- KPI and scorecard data

// The KPI picker of a scorecard: ticks kept in hfRowSelectionInfo ("id\n1\nid\n0") and hfAllSelected.
// cells: on scorecard (1/0), KpiId, Name, period of time, latest value, Owner, DateCreated, DateModified
function sc_pickKpi(gridId, pagerId, urlId, hfRowsId, hfAllId, onChange) {
    var changed = {};
    function keep() {
        var lines = [];
        $.each(changed, function (id, on) { lines.push(id, on ? '1' : '0'); });
        $('#' + hfRowsId).val(lines.join('\n'));
        if (onChange) onChange();
    }
    var $grid = sc_grid(gridId, pagerId, {
        url: sc_text(urlId),
        colNames: ['', 'Id', 'Name', 'Period of Time', 'Latest Score', 'Owner', 'Created', 'Modified'],
        colModel: [
            { name: 'sel', index: 'sel', sortable: false, search: false, width: 30, formatter: function (v, o, row) {
                var id = row[1], on = changed.hasOwnProperty(id) ? changed[id] : v === '1';
                return '<input type="checkbox" class="js_pick" data-id="' + id + '"' + (on ? ' checked="checked"' : '') + ' />';
            } },
            { name: 'KpiId', index: 'KpiId', hidden: true, search: false },
            { name: 'Name', index: 'Name' },
            { name: 'POT', index: 'POT', sortable: false, search: false },
            { name: 'LatestValue', index: 'LatestValue', sortable: false, search: false },
            { name: 'Owner', index: 'Owner' },
            { name: 'DateCreated', index: 'DateCreated', search: false },
            { name: 'DateModified', index: 'DateModified', search: false }
        ],
        sortname: 'Name'
    });
    $grid.on('change', 'input.js_pick', function () { changed[$(this).data('id')] = this.checked; keep(); });
    return function () { return { rowSelectionInfo: $('#' + hfRowsId).val(), allSelected: $('#' + hfAllId).val() }; };
}

// JsonScorecardData cells: 0 KpiId, 1 KpiResultId, 2 diff colour, 3 smooth diff colour, 4 change
// colour, 5 can drill, 6 unit, 7 previous unit, 8 current target, 9 Name, 10 period of time, 11 diff,
// 12 smooth diff, 13 change, 14 change %, 15 (smoothed value), 16 previous date, 17 latest date,
// 18 previous score, 19 latest score, 20 target, 21 aggregation function, 22 date range.
// Each column type of the grid shows one of them; the sort index is the row model's own member.
var sc_cols = {
    artKpiName1: [9, 'kpi.Name', 'KPI', 'details'], artKpiName2: [9, 'kpi.Name', 'KPI', 'history'],
    Name: [9, 'kpi.Name', 'KPI'], KpiName: [9, 'kpi.Name', 'KPI'],
    POT: [10, 'POT', 'Period of Time'], ProperPot: [10, 'POT', 'Period of Time'], ftPer: [10, 'POT', 'Period of Time'],
    DiffValue: [11, 'DiffValueValue', 'Difference', 2], DiffNoColor: [11, 'DiffValueValue', 'Difference'],
    DiffPlusTarget: [11, 'DiffValueValue', 'Difference (Target)', 2, 20], ftRowLpVals: [11, 'DiffValueValue', 'Difference (Target)', 2, 20], EpbfName: [11, 'DiffValueValue', 'Difference (Target)', 2, 20],
    DiffPlusTargetNoColor: [11, 'DiffValueValue', 'Difference (Target)', null, 20],
    ftRowKpiDevMonth: [11, 'DiffValueValue', 'Difference', 2],
    DiffSmoothValue: [12, 'DiffSmoothValueValue', 'Current Difference', 3], DiffSmoothNoColor: [12, 'DiffSmoothValueValue', 'Current Difference'],
    DiffSmoothPlusTarget: [12, 'DiffSmoothValueValue', 'Current Difference (Target)', 3, 8], DiffSmoothPlusTargetNoColor: [12, 'DiffSmoothValueValue', 'Current Difference (Target)', null, 8],
    ChangeValue: [13, 'ChangeValueValue', 'Change', 4], ChangeNoColor: [13, 'ChangeValueValue', 'Change'],
    ChangePercValue: [14, 'ChangePercValueValue', 'Change %', 4], ChangePercNoColor: [14, 'ChangePercValueValue', 'Change %'],
    ftRowKpiCurrDevPer: [14, 'ChangePercValueValue', 'Change %', 4],
    ChangeWithArrow: [13, 'ChangeValueValue', 'Change', 4, null, 'arrow0'], ChangePercWithArrow: [14, 'ChangePercValueValue', 'Change %', 4, null, 'arrow0'],
    ChangeWithTriangle: [13, 'ChangeValueValue', 'Change', 4, null, 'arrow1'], ChangePercWithTriangle: [14, 'ChangePercValueValue', 'Change %', 4, null, 'arrow1'],
    ftRowIdxSymb1: [null, null, 'Trend', null, null, 'arrow0'], ftRowIdxSymb2: [null, null, 'Trend', null, null, 'arrow1'],
    ImprovementDirection: [null, null, 'Trend', null, null, 'arrow0'],
    TrendImg: [null, null, 'Graph', null, null, 'graph'], ftRowIdxFormulas1: [null, null, 'Graph', null, null, 'graph'],
    ChangeSpeedo: [null, null, 'Change', null, null, 'speedo0'], DiffSpeedo: [null, null, 'Difference', null, null, 'speedo1'],
    ftRowIdxFormulas2: [null, null, 'Change', null, null, 'speedo0'], ftRowIdxFormulas3: [null, null, 'Difference', null, null, 'speedo1'],
    DiffSmoothSpeedo: [null, null, 'Current Difference', null, null, 'speedo2'],
    PrevExecDate: [16, 'PrevExecDateDate', 'Previous Date'], LatestExecDate: [17, 'LatestExecDateDate', 'Latest Date'],
    LatestExecDateDate: [17, 'LatestExecDateDate', 'Latest Date'], ftRowKpiLastInit: [17, 'LatestExecDateDate', 'Latest Date'],
    PrevScore: [18, 'PrevScoreValue', 'Previous Score', null, 7], ftRowKpiCurrPrev: [18, 'PrevScoreValue', 'Previous Score', null, 7],
    LatestScore: [19, 'LatestScoreValue', 'Latest Score', null, 6], ResultValue: [19, 'LatestScoreValue', 'Score', null, 6],
    ResultValueMade: [19, 'LatestScoreValue', 'Score', null, 6], ftRowIdxVal: [19, 'LatestScoreValue', 'Score', null, 6],
    TargetScore: [20, 'TargetScoreValue', 'Target'], Target: [20, 'TargetScoreValue', 'Target'], ftRowKpiTargetMonth: [20, 'TargetScoreValue', 'Target'],
    AggrFun: [21, 'AggrFun', 'Aggregation Function'], AggregationType: [21, 'AggrFun', 'Aggregation Function'],
    DateRange: [22, 'DateRange', 'Date Range'], ftRowKpiPer1: [22, 'DateRange', 'Date Range'],
    Actions: [null, null, '', null, null, 'actions'], ftKpiDetails: [null, null, '', null, null, 'actions']
};

// Image of a row's KPI result: the scorecard's graph settings come from the page's fields.
function sc_image(kind, row, g) {
    var p = { kpiId: row[0], kpiResultId: row[1], bgColor: g.bg, borderColor: g.border, lineColor: g.line, margin: g.margin, border: g.borderPx, line: g.linePx };
    var page;
    if (kind.indexOf('arrow') === 0) { page = 'GenArrow.ashx'; p.arrowType = kind.substring(5); }
    else if (kind.indexOf('speedo') === 0) { page = 'GenSpeedo.ashx'; p.speedoType = kind.substring(6); }
    else {
        page = 'GenGraph.ashx';
        $.extend(p, { graphType: g.graphType, targetLineColor: g.targetLine, targetLine: g.targetLinePx, fillColor: g.fill, pointColor: g.point, pointRadius: g.pointRadius, scaleForTarget: g.scale });
    }
    return '<img src="' + page + '?' + $.param(p) + '" alt="" />';
}

// o: ids of GridKpiData's fields; data: extra request values (a function, read at each load);
// g: the ids of the graph settings fields.
function sc_kpiData(o, data, g) {
    var details = sc_text(o.details), history = sc_text(o.history), drill = sc_text(o.drill);
    function gv() {
        function v(id) { return $('#' + id).val(); }
        return { graphType: v(g.graphType), bg: v(g.bg), border: v(g.border), line: v(g.line), targetLine: v(g.targetLine), fill: v(g.fill), point: v(g.point),
            margin: v(g.margin), borderPx: v(g.borderPx), linePx: v(g.linePx), targetLinePx: v(g.targetLinePx), pointRadius: v(g.pointRadius),
            scale: $('#' + g.scale).is(':checked') ? '1' : '0' };
    }
    var names = ['Id'], model = [{ name: 'KpiId', index: 'KpiId', hidden: true, search: false }];
    var types = ['artKpiName1'];
    $('.js_colInfo').each(function () {
        var t = $(this).data('name');
        if (t !== 'artKpiName1') types.push({ t: t, hidden: $(this).data('hidden') === 'True', width: $(this).data('width'), filter: $(this).data('filter') });
    });
    names.push('KPI');
    model.push({ name: 'artKpiName1', index: 'artKpiName1', width: 200, formatter: function (v, op, row) {
        return sc_link(row[9], sc_fmt(details, row[0], row[1])) + ' ' + sc_link('(history)', sc_fmt(history, row[0], row[1]));
    } });
    $.each(types.slice(1), function (i, c) {
        var m = sc_cols[c.t] || [null, null, c.t];
        names.push(m[2]);
        model.push({ name: c.t, index: m[1] || c.t, sortable: !!m[1], search: c.t === 'artKpiName2', hidden: c.hidden, width: c.width,
            searchoptions: { defaultValue: c.filter || '' },
            formatter: function (v, op, row) {
                if (m[5] === 'actions') {
                    var s = sc_link('Details', sc_fmt(details, row[0], row[1])) + ' ' + sc_link('History', sc_fmt(history, row[0], row[1]));
                    if (row[5] === '1' && drill) s += ' ' + sc_link('Drill', sc_fmt(drill, row[0], row[1]));
                    return s;
                }
                if (m[5]) return row[1] ? sc_image(m[5], row, gv()) : '';
                if (m[0] === null) return '';
                var s = sc_esc(row[m[0]]);
                if (m[4] !== undefined && m[4] !== null && row[m[4]]) s += (m[4] > 5 && m[4] < 8 ? ' ' : ' (') + sc_esc(row[m[4]]) + (m[4] > 5 && m[4] < 8 ? '' : ')');
                if (m[3] && row[m[3]]) s = '<span style="color:' + row[m[3]] + '">' + s + '</span>';
                return s;
            } });
    });
    var sortname = sc_text(o.sortColumn) || 'artKpiName1';
    if (sortname === 'artKpiName2' && !sc_cols[sortname]) sortname = 'artKpiName1';
    var $grid = sc_grid(o.grid, o.pager, {
        url: sc_text(o.url),
        postData: data,
        jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: 'i' },
        colNames: names,
        colModel: model,
        sortname: sortname === 'LatestExecDateDate' ? 'LatestExecDateDate' : sortname,
        sortorder: sc_text(o.sortOrder) || 'asc',
        page: parseInt(sc_text(o.page), 10) || 1,
        rowNum: parseInt(sc_text(o.rowNum), 10) || 10,
        shrinkToFit: sc_text(o.shrink) === '1'
    });
    // The columns (name;hidden;width), sort and fitting go back with the form.
    function keep() {
        var lines = [], cm = $grid.jqGrid('getGridParam', 'colModel');
        $.each(cm, function (i, c) {
            if (i < 2 || c.name === 'rn' || c.name === 'cb') return;
            lines.push(c.name + ';' + (c.hidden ? '1' : '0') + ';' + Math.round(c.width));
        });
        $('#' + o.hfColumns).val(lines.join('\n'));
        $('#' + o.hfSortColumn).val($grid.jqGrid('getGridParam', 'sortname'));
        $('#' + o.hfSortOrder).val($grid.jqGrid('getGridParam', 'sortorder'));
        $('#' + o.hfFitting).val(sc_text(o.shrink) === '1' ? '1' : '0');
    }
    keep();
    $grid.on('jqGridAfterLoadComplete', keep);
    return $grid;
}

// The KPI history page: its grid asks for one KPI's results (or a drilled result's lower results)
// between the dates of the filter.
function sc_history(o, g) {
    var $grid = sc_kpiData(o, {
        isKpiHistory: '1',
        kpiId: function () { return $('#' + o.hfKpiId).val(); },
        drillKpiResultId: function () { return sc_text(o.drillId); },
        filterDates: function () { return $('#' + o.chkFilter).is(':checked') ? '1' : '0'; },
        dateFrom: function () { return $('#' + o.dateFrom).val(); },
        dateTo: function () { return $('#' + o.dateTo).val(); }
    }, g);
    $('#' + o.chkFilter + ', #' + o.dateFrom + ', #' + o.dateTo).on('change', function () { $grid.trigger('reloadGrid', [{ page: 1 }]); });
}

// The scorecard page: the KPIs of the scorecard, or the lower results of a drilled result.
function sc_openScorecard(o, g) {
    var drillId = $('#' + o.hfDrill).val();
    sc_kpiData(o, drillId ? { isDrill: '1', drillKpiResultId: drillId } : {}, g);
}

// The scorecard form: the picked KPIs' data is shown as the ticks change.
function sc_scorecardForm(o, g) {
    var $data;
    var pick = sc_pickKpi(o.pickGrid, o.pickPager, o.pickUrl, o.hfRows, o.hfAll, function () { if ($data) $data.trigger('reloadGrid'); });
    $data = sc_kpiData(o, {
        Checked: '1',
        rowSelectionInfo: function () { return pick().rowSelectionInfo; },
        allSelected: function () { return pick().allSelected; }
    }, g);
    $('#' + o.ddlGraphType).val($('#' + g.graphType).val()).on('change', function () { $('#' + g.graphType).val($(this).val()); });
}

// ---------------------------------------------------------------- KPI LPs (global settings)

var sc_days = ['Monday', 'Tuesday', 'Wednesday', 'Thursday', 'Friday', 'Saturday', 'Sunday'];

function sc_kpiLPDelete(kind, id, gridId) {
    if (!confirm('Delete this KPI LP?')) return false;
    $.getJSON('JsonKpiLPs.ashx', (function () { var p = {}; p['del' + kind] = id; return p; })(), function (r) {
        if (r.success) $('#' + gridId).trigger('reloadGrid'); else alert(r.message);
    });
    return false;
}

function sc_kpiLPGrid(kind, gridId, pagerId, editFormat, epsFormat, names, model) {
    var idIdx = 0, countIdx = names.length - 2, defIdx = names.length - 1;
    model.push({ name: 'actions', index: 'actions', sortable: false, search: false, width: 160, formatter: function (v, o, row) {
        return sc_link('Edit', sc_fmt(editFormat, row[idIdx])) + ' ' + sc_link('EPs', sc_fmt(epsFormat, row[idIdx])) +
            (row[defIdx] ? '' : ' <a href="#" onclick="return sc_kpiLPDelete(\'' + kind + '\', ' + row[idIdx] + ', \'' + gridId + '\');">Delete</a>');
    } });
    sc_grid(gridId, pagerId, {
        url: 'JsonKpiLPs.ashx?get' + kind + '=1',
        colNames: names.concat(['']),
        colModel: model,
        sortname: 'time'
    }, false);
}

// Builds the KPI LP grids of the global settings (KpiLPDailyDefGrid, KpiLPWeeklyDefGrid, KpiLPMonthlyDefGrid); the
// edit and EP page formats come from the labels of the tab (lblDailyEditUrl, lblDailyEPsUrl, ...).
function CreateKpiLPGrids() {
    var cols = {
        Daily: [['Id', 'Time', 'Mon', 'Tue', 'Wed', 'Thu', 'Fri', 'Sat', 'Sun', 'EPs', 'Default'],
            [{ name: 'kpiLPDailyDefId', index: 'kpiLPDailyDefId', hidden: true }, { name: 'time', index: 'time' },
             { name: 'mon', index: 'mon', width: 40 }, { name: 'tue', index: 'tue', width: 40 }, { name: 'wed', index: 'wed', width: 40 },
             { name: 'thu', index: 'thu', width: 40 }, { name: 'fri', index: 'fri', width: 40 }, { name: 'sat', index: 'sat', width: 40 },
             { name: 'sun', index: 'sun', width: 40 }, { name: 'epCount', index: 'epCount', width: 50 }, { name: 'isDefault', index: 'isDefault', width: 60 }]],
        Weekly: [['Id', 'Day', 'Time', 'EPs', 'Default'],
            [{ name: 'kpiLPWeeklyDefId', index: 'kpiLPWeeklyDefId', hidden: true }, { name: 'day', index: 'day' }, { name: 'time', index: 'time' },
             { name: 'epCount', index: 'epCount', width: 50 }, { name: 'isDefault', index: 'isDefault', width: 60 }]],
        Monthly: [['Id', 'Day of Month', 'Time', 'EPs', 'Default'],
            [{ name: 'kpiLPMonthlyDefId', index: 'kpiLPMonthlyDefId', hidden: true }, { name: 'dayOfMonth', index: 'dayOfMonth' }, { name: 'time', index: 'time' },
             { name: 'epCount', index: 'epCount', width: 50 }, { name: 'isDefault', index: 'isDefault', width: 60 }]]
    };
    $('table.js_kpiLPGrid').each(function () {
        var kind = $(this).data('kind');
        if ($(this).closest('.ui-jqgrid').length) return;
        sc_kpiLPGrid(kind, this.id, $(this).next('div').attr('id'), $.trim($('[id$=lbl' + kind + 'EditUrl]').text()),
            $.trim($('[id$=lbl' + kind + 'EPsUrl]').text()), cols[kind][0], cols[kind][1]);
    });
}

// The EPs of a KPI LP: ticked EPs are moved into the KPI LP chosen in the list.
// cells: selection, IDReport, EP, Dictionary, Owner, KPI LP
function sc_kpiLPEPs(o) {
    var changed = {};
    function keep() {
        var lines = [];
        $.each(changed, function (id, on) { lines.push(id, on ? '1' : '0'); });
        $('#' + o.hfData).val(lines.join('\n'));
    }
    var $grid = sc_grid(o.grid, o.pager, {
        url: sc_text(o.url),
        postData: { kpiLPId: function () { return $('#' + o.filter).is(':checked') ? sc_text(o.kpiLPId) : ''; } },
        colNames: ['', 'Id', 'EP', 'Dictionary', 'Owner', 'KPI LP'],
        colModel: [
            { name: 'sel', index: 'sel', sortable: false, search: false, width: 30, formatter: function (v, op, row) {
                var id = row[1], on = changed.hasOwnProperty(id) ? changed[id] : false;
                return '<input type="checkbox" class="js_pickEP" data-id="' + id + '"' + (on ? ' checked="checked"' : '') + ' />';
            } },
            { name: 'idReport', index: 'idReport', hidden: true, search: false },
            { name: 'epName', index: 'epName' },
            { name: 'dictName', index: 'dictName' },
            { name: 'owner', index: 'owner' },
            { name: 'kpiLPDisplay', index: 'kpiLPDisplay', search: false }
        ],
        sortname: 'epName'
    });
    $grid.on('change', 'input.js_pickEP', function () { changed[$(this).data('id')] = this.checked; keep(); });
    $('#' + o.filter).on('click', function () { $grid.trigger('reloadGrid', [{ page: 1 }]); });
    $('#' + o.assign).on('click', function () {
        var url = sc_fmt(sc_text(o.assignUrl), $('#' + o.ddl).val());
        $.post(url, { allSelected: '', rowSelectionInfo: $('#' + o.hfData).val() }, function (r) {
            if (r.success) { changed = {}; keep(); $grid.trigger('reloadGrid'); $('#' + o.msg).text('The EPs were moved.'); }
            else $('#' + o.msg).text(r.message);
        }, 'json');
        return false;
    });
}
