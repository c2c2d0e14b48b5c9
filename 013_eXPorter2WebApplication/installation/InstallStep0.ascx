<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStep0Ctrl" %>
<%@ Register Src="~/controls/InstallModeReason.ascx" TagName="InstallModeReason" TagPrefix="uc" %>
<table ID="TableMain" runat="server"><tr><td></td></tr></table>
<asp:Label ID="lblChangeDefDict" runat="server" />
<asp:Label ID="LabelWelcome" runat="server" />
<asp:Label ID="LabelPressNext" runat="server" />
<asp:RadioButton ID="rbStandard" runat="server" GroupName="InstallType" Text="Standard" />
<asp:Image ID="imgInfoHelp" runat="server" />
<asp:RadioButton ID="rbCustom" runat="server" GroupName="InstallType" Text="Custom" />
<asp:Image ID="Image1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonNext" runat="server" OnClick="ButtonNext_Click" Text="Next" />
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
