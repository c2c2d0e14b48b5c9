// Dashboard details: shows the chosen dashlet background and text colours next to their lists.
var exp_dashboardDetailsManager = {
    ddlBGColour_Id: null,
    ddlFGColour_Id: null,
    LabelBGColour_Id: null,
    LabelFGColour_Id: null,

    ShowColour: function (ddlId, labelId) {
        var ddl = document.getElementById(ddlId), label = document.getElementById(labelId);
        if (!ddl || !label) return;
        var value = ddl.selectedIndex > 0 ? ddl.options[ddl.selectedIndex].value : '';
        label.style.backgroundColor = value;
        label.innerHTML = value ? '&nbsp;&nbsp;&nbsp;&nbsp;' : '';
    },

    OnLoad: function () {
        var m = exp_dashboardDetailsManager;
        var pairs = [[m.ddlBGColour_Id, m.LabelBGColour_Id], [m.ddlFGColour_Id, m.LabelFGColour_Id]];
        for (var i = 0; i < pairs.length; i++) {
            (function (ddlId, labelId) {
                var ddl = document.getElementById(ddlId);
                if (!ddl) return;
                ddl.onchange = function () { m.ShowColour(ddlId, labelId); };
                m.ShowColour(ddlId, labelId);
            })(pairs[i][0], pairs[i][1]);
        }
    }
};
