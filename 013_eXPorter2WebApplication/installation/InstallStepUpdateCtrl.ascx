<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStepUpdateCtrl" %>
<%@ Register Src="~/controls/InstallModeReason.ascx" TagName="InstallModeReason" TagPrefix="uc" %>
<asp:Image ID="ImageActivityInd" runat="server" />
<asp:Label ID="lblProcessing" runat="server" />
<asp:Button ID="btnAutoNext" runat="server" OnClick="btnAutoNext_Click" Text="Auto Next" />
<table ID="TableMain" runat="server"><tr><td></td></tr></table>
<asp:Label ID="lblChangeDefDict" runat="server" />
<asp:Label ID="LabelUpdated" runat="server" />
<asp:Label ID="Label11" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonProceed" runat="server" OnClick="ButtonProceed_Click" Text="Proceed" />
<ajaxToolkit:ConfirmButtonExtender ID="ButtonCancelConfirm" runat="server" TargetControlID="ButtonCancel" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonCancel" PopupControlID="PanelConfirm" OkControlID="ButtonConfirmOK" CancelControlID="ButtonConfirmCancel" />
<asp:Panel ID="PanelConfirm" runat="server"></asp:Panel>
<asp:Panel ID="PanelDrag" runat="server"></asp:Panel>
<asp:Panel ID="PanelConfirmBody" runat="server"></asp:Panel>
<asp:Label ID="LabelConfirmCancel" runat="server" />
<asp:Button ID="ButtonConfirmCancel" runat="server" Text="Confirm Cancel" />
<asp:Button ID="ButtonConfirmOK" runat="server" Text="Confirm OK" />
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<uc:InstallModeReason ID="InstallModeReason1" runat="server" />
