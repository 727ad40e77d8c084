/*
 * Client script of the web viewer (AlraLios.Web.RaltaNixViewer), in its plainest working form.
 * The server describes the viewer as a tree of JSON nodes {cons, args, children}; writeWidget turns
 * each node into HTML through the builder named by its constructor ("bobj.crv.newToolbar" ->
 * builders.newToolbar). A user action posts back to the viewer as one JSON event (__doPostBack).
 */
var bobj = window.bobj || {};
bobj.crv = bobj.crv || {};
bobj.crv.params = bobj.crv.params || {};
var bratevia = bobj;

bobj.crv._viewers = {};   // viewer id -> postback target (the control's UniqueID)
bobj.crv._pages = {};     // viewer id -> page shown

bobj.crv.esc = function (s) {
    return String(s === undefined || s === null ? '' : s).replace(/&/g, '&amp;').replace(/</g, '&lt;')
        .replace(/>/g, '&gt;').replace(/"/g, '&quot;').replace(/'/g, '&#39;');
};

/** Sends one event of the viewer to the server. */
bobj.crv.post = function (id, evt) {
    __doPostBack(bobj.crv._viewers[id] || id, JSON.stringify(evt));
};

/** Called by the links of the report page: drill-downs into groups and subreports, charts. */
bobj.crv.viewerEvent = function (id, type) {
    if (type === 'drilldownGraph') {
        // (event, object name, group path, x, y, page number, report part, twips per pixel)
        bobj.crv.post(id, { coord: arguments[5] + '-' + arguments[6], pageNumber: String(arguments[7]) });
    } else {
        var evt = {};
        evt[type] = arguments[2];
        bobj.crv.post(id, evt);
    }
    return false;
};

/** The prompting pages' buttons: sends the fields of the page (element arg) with the prompt topic, or the prompt engine's answer. */
bobj.event = bobj.event || {
    publish: function (topic, id, arg) {
        if (topic === 'crprompt_pmtEngine') {
            // the prompt engine's page wrote its answer and context into the fields ValueID<id>, ContextID<id>
            bobj.crv.post(id, { crprompt: 'pmtEngine', isFullPrompt: arg === 'true',
                ValueID: encodeURIComponent(document.getElementById('ValueID' + id).value),
                ContextID: encodeURIComponent(document.getElementById('ContextID' + id).value) });
            return;
        }
        var evt = { crprompt: topic.replace('crprompt_', ''), arg: arg };
        var page = document.getElementById(arg), inputs = page ? page.getElementsByTagName('input') : [];
        for (var i = 0; i < inputs.length; i++)
            if (inputs[i].name && (inputs[i].type !== 'checkbox' || inputs[i].checked))
                evt[inputs[i].name] = inputs[i].type === 'checkbox' ? 'on' : inputs[i].value;
        bobj.crv.post(id, evt);
    }
};

bobj.crv.writeWidget = function (json, element, uniqueId) {
    var id = (json.args && json.args.id) || element.id.replace('__widget', '');
    bobj.crv._viewers[id] = uniqueId;
    element.innerHTML = bobj.crv.html(json, id);
};

bobj.crv.html = function (node, id) {
    if (!node) return '';
    var name = String(node.cons || '').replace(/^.*\./, '');
    var build = bobj.crv.builders[name] || bobj.crv.builders.container;
    return build(node.args || {}, node.children || [], id);
};

bobj.crv.kids = function (children, id) {
    var h = '';
    for (var i = 0; i < children.length; i++) h += bobj.crv.html(children[i], id);
    return h;
};

bobj.crv.button = function (id, cls, label, evt) {
    return '<button type="button" class="crvButton ' + cls + '" title="' + bobj.crv.esc(label) +
        '" onclick=\'bobj.crv.post("' + id + '",' + bobj.crv.esc(JSON.stringify(evt)) + ');return false;\'>' +
        bobj.crv.esc(label) + '</button>';
};

bobj.crv.goToPage = function (id, delta) {
    bobj.crv.post(id, { getPage: String((bobj.crv._pages[id] || 1) + delta) });
};

bobj.crv.builders = {
    container: function (a, c, id) { return '<div>' + bobj.crv.kids(c, id) + '</div>'; },
    newRaltaNixViewer: function (a, c, id) { return '<div class="crvViewer" id="' + bobj.crv.esc(a.id) + '">' + bobj.crv.kids(c, id) + '</div>'; },
    newToolbar: function (a, c, id) {
        return a.isVisible === false ? '' : '<div class="crvToolbar">' + bobj.crv.kids(c, id) + '</div>';
    },
    newToolbarButtonGroup: function (a, c, id) { return '<span class="crvButtonGroup">' + bobj.crv.kids(c, id) + '</span>'; },
    newToolbarSeparator: function () { return '<span class="crvSeparator"></span>'; },
    newToolbarButtonGroupSeparator: function () { return '<span class="crvSeparator"></span>'; },
    newLogoIcon: function () { return ''; },
    newFirstPageButton: function (a, c, id) { return bobj.crv.button(id, 'crvFirst', '|<', { getPage: '1' }); },
    newLastPageButton: function (a, c, id) { return bobj.crv.button(id, 'crvLast', '>|', { getPage: '-1' }); },
    newPrevPageButton: function (a, c, id) {
        return '<button type="button" class="crvButton crvPrev" onclick="bobj.crv.goToPage(\'' + id + '\',-1);return false;">&lt;</button>';
    },
    newNextPageButton: function (a, c, id) {
        return '<button type="button" class="crvButton crvNext" onclick="bobj.crv.goToPage(\'' + id + '\',1);return false;">&gt;</button>';
    },
    newSelectPageControl: function (a, c, id) {
        bobj.crv._pages[id] = parseInt(a.curPage, 10) || 1;
        return '<span class="crvPageControl"><input type="text" size="3" class="crvPageNumber" value="' + bobj.crv.esc(a.curPage) +
            '" onkeydown="if(event.keyCode==13){bobj.crv.post(\'' + id + '\',{getPage:this.value});return false;}" /> / ' +
            bobj.crv.esc(a.numPages) + '</span>';
    },
    newZoomControl: function (a, c, id) {
        var h = '<select class="crvZoom" onchange="bobj.crv.post(\'' + id + '\',{tb:\'zoom\',value:this.value})">';
        var zooms = [25, 50, 75, 100, 125, 150, 200, 400];
        for (var i = 0; i < zooms.length; i++)
            h += '<option value="' + zooms[i] + '"' + (zooms[i] == a.initialZoom ? ' selected="selected"' : '') + '>' + zooms[i] + '%</option>';
        return h + '</select>';
    },
    newSearchTextControl: function (a, c, id) {
        return '<input type="text" class="crvSearch" value="' + bobj.crv.esc(a.searchText) +
            '" onkeydown="if(event.keyCode==13){bobj.crv.post(\'' + id + '\',{tb:\'search\',text:encodeURIComponent(this.value)});return false;}" />';
    },
    newExportButton: function (a, c, id) {
        return '<button type="button" class="crvButton crvExport" onclick="var e=document.getElementById(\'' + id +
            '_exportUI\');if(e)e.style.display=\'block\';return false;">Export</button>';
    },
    newPrintButton: function (a, c, id) { return bobj.crv.button(id, 'crvPrint', 'Print', { tb: 'crpdfprint' }); },
    newRefreshButton: function (a, c, id) { return bobj.crv.button(id, 'crvRefresh', 'Refresh', { tb: 'refresh' }); },
    newDrillUpButton: function (a, c, id) { return bobj.crv.button(id, 'crvDrillUp', 'Up', { tb: 'drillUp' }); },
    newBackNavigationButton: function (a, c, id) { return bobj.crv.button(id, 'crvBack', '<<', { tb: 'selectHistory', histPos: '-1' }); },
    newForwardNavigationButton: function (a, c, id) { return bobj.crv.button(id, 'crvForward', '>>', { tb: 'selectHistory', histPos: '1' }); },
    newHistoryButton: function () { return ''; },
    newExportUI: function (a, c, id) {
        var f = a.availableFormats || [], h = '<div class="crvExportUI" id="' + id + '_exportUI" style="display:none"><select id="' + id + '_exportFormat">';
        for (var i = 0; i < f.length; i++) h += '<option value="' + bobj.crv.esc(f[i].value) + '">' + bobj.crv.esc(f[i].name) + '</option>';
        // pages from-to (PDF, RTF, Word); both empty exports every page
        return h + '</select> <input type="text" size="3" id="' + id + '_exportFrom" /> - <input type="text" size="3" id="' + id + '_exportTo" />' +
            '<button type="button" onclick="bobj.crv.exportReport(\'' + id + '\');return false;">OK</button></div>';
    },
    newLeftPanel: function (a, c, id) {
        return a.isVisible === false ? '' : '<div class="crvLeftPanel">' + bobj.crv.kids(c, id) + '</div>';
    },
    newToolPanel: function (a, c, id) { return '<div class="crvToolPanel">' + bobj.crv.kids(c, id) + '</div>'; },
    newGroupTree: function (a, c, id) {
        bobj.crv._tree = a;
        return a.isVisible === false ? '' : '<div class="crvGroupTree"><div class="crvPanelLabel">' + bobj.crv.esc(a.label) + '</div>' + bobj.crv.kids(c, id) + '</div>';
    },
    /** A click on a node goes to the group's page (grp), or drills into it (brch) when the tree only drills; the drill link beside a group drills into it. */
    newGroupTreeNode: function (a, c, id) {
        var tree = bobj.crv._tree || {}, nav = tree.enableNavigation !== false, drill = tree.enableDrilldown !== false && a.type === 'group';
        var go = nav ? { grp: a.groupPath, drillname: a.groupName, type: a.type } : drill ? { brch: a.groupPath, drillname: a.groupName } : null;
        var link = function (evt, cls, text) {
            return '<a href="#" class="' + cls + '" onclick=\'bobj.crv.post("' + id + '",' + bobj.crv.esc(JSON.stringify(evt)) + ');return false;\'>' + text + '</a>';
        };
        return '<div class="crvTreeNode">' + (go ? link(go, 'crvTreeLabel', bobj.crv.esc(a.groupName)) : bobj.crv.esc(a.groupName)) +
            (nav && drill ? ' ' + link({ brch: a.groupPath, drillname: a.groupName }, 'crvTreeDrill', tree.icns ?
                '<img src="' + bobj.crv.esc(tree.icns) + '" alt="drill down" />' : '&raquo;') : '') + bobj.crv.kids(c, id) + '</div>';
    },
    newSearchPanel: function (a, c, id) { return ''; },
    newParameterPanel: function (a, c, id) {
        var state = document.getElementById(id + '__state'), common = {};
        try { common = (JSON.parse(state.value).vs || {}).common || {}; } catch (e) { common = {}; }
        var fields = common.parameterFields || [];
        bobj.crv.params._opts = common.paramOpts || {};
        var h = '<div class="crvParamPanel"><div class="crvPanelLabel">' + bobj.crv.esc(a.label) + '</div>';
        for (var i = 0; i < fields.length; i++) {
            // a discrete value comes as {value, desc}; a date, time or date-time value as {y, m, d, h, min, s, ms}
            var v = fields[i].value && fields[i].value.length ? fields[i].value[0] : '', fmt = bobj.crv.params.format(fields[i]);
            v = v !== null && typeof v === 'object' && 'value' in v ? v.value : v;
            h += '<div>' + bobj.crv.esc(fields[i].description || fields[i].paramName) + ' <input type="text" class="crvParam" data-i="' + i + '" value="' +
                bobj.crv.esc(v !== null && typeof v === 'object' ? (fmt ? bobj.crv.params.toText(v, fmt) : '') : v) + '" /></div>';
        }
        bobj.crv.params._fields = fields;
        return h + '<button type="button" onclick="bobj.crv.params.apply(\'' + id + '\');return false;">OK</button></div>';
    },
    newReportAlbum: function (a, c, id) { return '<div class="crvReportAlbum">' + bobj.crv.kids(c, id) + '</div>'; },
    newReportView: function (a, c, id) { return '<div class="crvReportView">' + bobj.crv.kids(c, id) + '</div>'; },
    newScrollingReportView: function (a, c, id) { return '<div class="crvReportView">' + bobj.crv.kids(c, id) + '</div>'; },
    newReportPage: function (a, c, id) {
        bobj.crv._pages[id] = parseInt(a.pageNum, 10) || bobj.crv._pages[id] || 1;
        return '<div class="crvReportPage">' + (a.content || '') + '</div>';
    },
    newScrollingReportPage: function (a, c, id) { return '<div class="crvReportPage">' + (a.content || '') + '</div>'; },
    newReportBreadcrumb: function (a, c, id) {
        var v = a.values || [], h = '<div class="crvBreadcrumb">';
        for (var i = 0; i < v.length; i++)
            h += (i ? ' &gt; ' : '') + '<a href="#" onclick=\'bobj.crv.post("' + id + '",' + bobj.crv.esc(JSON.stringify(v[i])) + ');return false;\'>' +
                bobj.crv.esc(v[i].drillname) + '</a>';
        return h + '</div>';
    },
    newStatusbar: function (a, c, id) { return '<div class="crvStatusbar">' + bobj.crv.kids(c, id) + '</div>'; },
    newStatusbarBreadcrumb: function (a) { return '<span>' + bobj.crv.esc((a.values || []).join(' > ')) + '</span>'; },
    newStatusbarVersionIndicator: function (a) { return '<span class="crvVersion">' + bobj.crv.esc(a.value) + '</span>'; },
    newPromptPage: function (a, c, id) { return '<div class="crvPromptPage">' + (a.content || '') + bobj.crv.kids(c, id) + '</div>'; },
    newReportProcessingUI: function () { return ''; }
};

/** Exports in the format chosen, the pages typed (from-to) or all of them. */
bobj.crv.exportReport = function (id) {
    var v = function (s) { return document.getElementById(id + s).value; }, from = v('_exportFrom'), to = v('_exportTo');
    var range = from.length > 0 || to.length > 0;
    bobj.crv.post(id, { tb: 'crexport', text: v('_exportFormat'), range: String(range), from: range ? from || to : '0', to: range ? to || from : '0' });
};

/** Sends the values typed in the parameter panel. */
bobj.crv.params.apply = function (id) {
    var inputs = document.getElementsByClassName('crvParam'), list = [];
    for (var i = 0; i < inputs.length; i++) {
        var f = bobj.crv.params._fields[inputs[i].getAttribute('data-i')];
        var fmt = bobj.crv.params.format(f), typed = inputs[i].value;
        f.value = typed.length ? [fmt && /\d/.test(typed) ? bobj.crv.params.toValue(typed, fmt) : typed] : [];
        list.push(f);
    }
    bobj.crv.post(id, { crprompt: 'paramPanel', paramList: list });
};

/** The format (paramOpts: the viewing culture's) in which a date (d), date-time (dt) or time (t) parameter is typed; none for other types. */
bobj.crv.params.format = function (f) {
    var o = bobj.crv.params._opts || {};
    return { d: o.dateFormat, dt: o.dateTimeFormat, t: o.timeFormat }[f.valueDataType];
};

/** The value's key of each letter of a format; the month runs from 0 (January) as the server sends it. */
bobj.crv.params._keys = { y: 'y', M: 'm', d: 'd', H: 'h', m: 'min', s: 's' };

/** A value {y, m, d, h, min, s} written in the format ("dd.MM.yyyy" gives "15.06.2021"). */
bobj.crv.params.toText = function (v, fmt) {
    return fmt.replace(/y+|M+|d+|H+|m+|s+/g, function (t) {
        var n = String((v[bobj.crv.params._keys[t.charAt(0)]] || 0) + (t.charAt(0) === 'M' ? 1 : 0));
        while (n.length < t.length) n = '0' + n;
        return n;
    });
};

/** The numbers typed, in the order of the format (or year, month, day when the text begins with a year: 2021-06-15), as a value {y, m, d, h, min, s}. */
bobj.crv.params.toValue = function (text, fmt) {
    var nums = text.match(/\d+/g), order = nums[0].length === 4 ? ['y', 'M', 'd', 'H', 'm', 's'] : fmt.match(/y+|M+|d+|H+|m+|s+/g), v = {};
    for (var i = 0; i < order.length && i < nums.length; i++)
        v[bobj.crv.params._keys[order[i].charAt(0)]] = parseInt(nums[i], 10) - (order[i].charAt(0) === 'M' ? 1 : 0);
    return v;
};
