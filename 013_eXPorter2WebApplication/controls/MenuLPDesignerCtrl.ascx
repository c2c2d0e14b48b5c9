<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuLPDesignerCtrl" %>
<asp:Label ID="Label1" runat="server" Text="LP:" /> <asp:Label ID="LabelLPName" runat="server" />
<asp:LinkButton ID="LinkNew" runat="server" OnClick="LinkNew_Click" Text="New" />
<asp:LinkButton ID="LinkOpen" runat="server" OnClick="LinkOpen_Click" Text="Open" />
<asp:LinkButton ID="LinkSave" runat="server" OnClick="LinkSave_Click" Text="Save" />
<asp:LinkButton ID="LinkSaveAs" runat="server" OnClick="LinkSaveAs_Click" Text="Save As" />
<asp:LinkButton ID="LinkProperties" runat="server" OnClick="LinkProperties_Click" Text="Properties" />
<asp:LinkButton ID="LinkDelete" runat="server" OnClick="LinkDelete_Click" Text="Delete" />
<asp:LinkButton ID="LinkClose" runat="server" OnClick="LinkClose_Click" Text="Close" />
<asp:LinkButton ID="LinkDesigner" runat="server" OnClick="LinkDesigner_Click" Text="EP Designer" />
<asp:LinkButton ID="LinkFileManager" runat="server" OnClick="LinkFileManager_Click" Text="File Manager" />
<asp:LinkButton ID="LinkRun" runat="server" OnClick="LinkRun_Click" Text="Run" />
<asp:LinkButton ID="LinkRuntimeVariables" runat="server" OnClick="LinkRuntimeVariables_Click" Text="Runtime Variables" />
<asp:LinkButton ID="LinkPredefinedVariables" runat="server" OnClick="LinkPredefinedVariables_Click" Text="Predefined Variables" />
<asp:LinkButton ID="LinkScheduler" runat="server" OnClick="LinkScheduler_Click" Text="Scheduler" />
<asp:LinkButton ID="LinkMaintainSchedules" runat="server" OnClick="LinkMaintainSchedules_Click" Text="Maintain Schedules" />
<asp:LinkButton ID="LinkMaintainProcesses" runat="server" OnClick="LinkMaintainProcesses_Click" Text="Maintain Processes" />
<asp:HyperLink ID="LinkMainLog" runat="server" Text="Main Log" />
<asp:HyperLink ID="LinkDetailedLog" runat="server" Text="Detailed Log" />
<ajaxToolkit:ConfirmButtonExtender ID="LinkDeleteConfirm" runat="server" TargetControlID="LinkDelete" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="LinkDelete" PopupControlID="PanelConfirm"
  OkControlID="ButtonConfirmOK" CancelControlID="ButtonConfirmCancel" OnOkScript="__doPostBack('ctl00$cphMenu$MenuLPDesignerCtrl1$LinkDelete','');" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none;background:#fff;border:1px solid #999;padding:8px">
  <asp:Panel ID="PanelDrag" runat="server">Delete LP</asp:Panel>
  <asp:Panel ID="PanelConfirmBody" runat="server"><asp:Label ID="LabelConfirmDelete" runat="server" /></asp:Panel>
  <asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" />
  <asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" />
</asp:Panel>
