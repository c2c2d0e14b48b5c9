<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStep2Ctrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<div ID="Div_ajax" runat="server"></div>
<asp:Label ID="lblChangeDefDict" runat="server" />
<asp:Label ID="Label11" runat="server" />
<asp:CheckBox ID="chkDefault" runat="server" Text="Default" />
<asp:Label ID="Label1" runat="server" />
<asp:RadioButton ID="rbSelect" runat="server" GroupName="ServerType" Text="Select" />
<ex:eDropDownList ID="ddlServer" runat="server" EmptyItemText="(select)" EmptyItemValue="" />
<asp:ImageButton ID="ImgButtonRefreshServers" runat="server" OnClick="ImgButtonRefreshServers_Click" AlternateText="Refresh Servers" ToolTip="Refresh servers" ImageUrl="~/images/blank.gif" />
<asp:CustomValidator ID="CustomValidatorSelectServer" runat="server" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSelectServer" runat="server" TargetControlID="CustomValidatorSelectServer" />
<asp:RadioButton ID="rbSpecify" runat="server" GroupName="ServerType" Text="Specify" />
<ex:eTextBox ID="TextBoxSpecify" runat="server" />
<asp:CustomValidator ID="CustomValidatorSpecifyServer" runat="server" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSpecifyServer" runat="server" TargetControlID="CustomValidatorSpecifyServer" />
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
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
