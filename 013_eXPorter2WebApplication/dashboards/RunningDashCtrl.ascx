<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RunningDashCtrl" %>
<div id="processingDiv" runat="server">
<asp:Literal ID="LiteralExporting" runat="server" /> <span id="spanPercent" runat="server"></span> <span id="spanDots" runat="server"></span>
</div>
<div id="divSteps" runat="server"></div>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<input id="RefreshTrigger" runat="server" type="button" value="Refresh" style="display:none" onserverclick="RefreshTrigger_Click" />
<input id="CancelTrigger" runat="server" type="button" value="Cancel" onserverclick="CancelTrigger_Click" />
</ContentTemplate></asp:UpdatePanel>
<script type="text/javascript">
// Runs the related LPs of the dashboard: each refresh posts the hidden trigger back, and the
// server answers with the steps done so far and the next refresh.
var exp_runningDash = {
    spanDots_Id: null, divSteps_Id: null, spanPercent_Id: null, processingDiv_Id: null,
    Refresh: function () {
        var dots = document.getElementById(exp_runningDash.spanDots_Id);
        if (dots) dots.innerHTML = dots.innerHTML.length >= 10 ? '' : dots.innerHTML + '.';
        document.getElementById('<%= RefreshTrigger.ClientID %>').click();
    },
    AddLine: function (text) {
        var div = document.createElement('div');
        div.appendChild(document.createTextNode(text));
        document.getElementById(exp_runningDash.divSteps_Id).appendChild(div);
    },
    UpdatePercent: function (percent) {
        document.getElementById(exp_runningDash.spanPercent_Id).innerHTML = percent === null ? '' : percent + '%';
    }
};
</script>
