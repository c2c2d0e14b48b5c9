<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RunningLPCtrl" %>
<div id="processingDiv" runat="server">
  <asp:Literal ID="LiteralExporting" runat="server" />
  <span id="spanPercent" runat="server"></span><span id="spanDots" runat="server"></span>
</div>
<div id="divSteps" runat="server"></div>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <input type="button" id="RefreshTrigger" runat="server" style="display:none" onserverclick="RefreshTrigger_Click" />
    <input type="button" id="CancelTrigger" runat="server" value="Cancel" onserverclick="CancelTrigger_Click" />
  </ContentTemplate>
</asp:UpdatePanel>
<script type="text/javascript">
  exp_runningLP.RefreshTrigger_Id = '<%= RefreshTrigger.ClientID %>';
  exp_runningLP.CancelTrigger_Id = '<%= CancelTrigger.ClientID %>';
</script>
