<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPSchedulerCtrl" %>
<asp:Label ID="lblTitle" runat="server" Text="Schedules of the LP" />
<asp:Panel ID="pnlSimpleSchedules" runat="server">
  <asp:Label ID="lblLPName" runat="server" Text="LP:" AssociatedControlID="TextBoxLPName" />
  <ex:eTextBox ID="TextBoxLPName" runat="server" ReadOnly="true" />
</asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <div id="Div_ajax" runat="server">
      <ex:RadioGridView ID="GridViewSchedule" runat="server" AutoGenerateColumns="false" IDFieldName="IDSchedule" EmptyDataText="The LP has no schedules.">
        <Columns>
          <asp:BoundField DataField="Summary" HeaderText="Schedule" />
          <asp:BoundField DataField="NextRunDate" HeaderText="Next run" />
          <asp:BoundField DataField="LastRunDate" HeaderText="Last run" />
          <asp:BoundField DataField="Status" HeaderText="Status" />
          <asp:BoundField DataField="Creator" HeaderText="Created by" />
        </Columns>
      </ex:RadioGridView>
      <asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
      <asp:Button ID="ButtonRefresh" runat="server" Text="Refresh" OnClick="ButtonRefresh_Click" />
      <asp:Button ID="ButtonDelete" runat="server" Text="Delete" OnClick="ButtonDelete_Click" />
      <asp:Button ID="ButtonAdd" runat="server" Text="Add" OnClick="ButtonAdd_Click" />
      <asp:Button ID="ButtonUpdate" runat="server" Text="Edit" OnClick="ButtonUpdate_Click" />
      <ajaxToolkit:ConfirmButtonExtender ID="ButtonDeleteConfirm" runat="server" TargetControlID="ButtonDelete" ConfirmText="Delete the selected schedule?" />
      <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonDelete" PopupControlID="PanelConfirm"
        OkControlID="ButtonConfirmOK" CancelControlID="ButtonConfirmCancel" OnOkScript="__doPostBack(document.querySelector('[id$=LPSchedulerCtrl1_ButtonDelete]').name,'');" />
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none;background:#fff;border:1px solid #999;padding:8px">
  <asp:Panel ID="PanelDrag" runat="server">Delete schedule</asp:Panel>
  <asp:Panel ID="PanelConfirmBody" runat="server"><asp:Label ID="LabelConfirmDelete" runat="server" Text="Delete the selected schedule? Its task is removed from the Task Scheduler." /></asp:Panel>
  <asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" />
  <asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" />
</asp:Panel>
