<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStep3Ctrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<div ID="Div_ajax" runat="server"></div>
<asp:Label ID="lblChangeDefDict" runat="server" />
<asp:Label ID="Label11" runat="server" />
<asp:CheckBox ID="chkDefault" runat="server" Text="Default" />
<asp:Label ID="sqllblSecurity" runat="server" />
<asp:RadioButton ID="rbUseeXant" runat="server" GroupName="Security" Text="Usee Xant" />
<asp:Panel ID="PanelCollapseHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelCollapsePanel" runat="server" />
<asp:Label ID="LabelShowDetails" runat="server" />
<asp:ImageButton ID="ImageCollapse" runat="server" AlternateText="Image Collapse" ToolTip="Collapse" ImageUrl="~/images/blank.gif" />
<asp:Panel ID="PanelCollapseBody" runat="server"></asp:Panel>
<asp:RadioButton ID="rbDefUser" runat="server" GroupName="Security" Text="Def User" />
<asp:RadioButton ID="rbLocalUser" runat="server" GroupName="Security" Text="Local User" />
<asp:Label ID="sqllblUserID" runat="server" />
<ex:eTextBox ID="TextBoxUserID" runat="server" />
<asp:CustomValidator ID="CustomValidatorUserID" runat="server" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderUserID" runat="server" TargetControlID="CustomValidatorUserID" />
<asp:Label ID="sqllblPassword" runat="server" />
<ex:eTextBox ID="TextBoxPassword" runat="server" TextMode="Password" />
<ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExt" runat="server" TargetControlID="PanelCollapseBody" ExpandControlID="PanelCollapseHeader" CollapseControlID="PanelCollapseHeader" Collapsed="true" />
<asp:Label ID="Label2" runat="server" />
<asp:RadioButton ID="rbDBSelect" runat="server" GroupName="Database" Text="DBSelect" />
<ex:eDropDownList ID="ddlDatabase" runat="server" EmptyItemText="(select)" EmptyItemValue="" />
<asp:CustomValidator ID="CustomValidatorDatabase" runat="server" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSelectDatabase" runat="server" TargetControlID="CustomValidatorDatabase" />
<asp:RadioButton ID="rbDBSpecify" runat="server" GroupName="Database" Text="DBSpecify" />
<ex:eTextBox ID="TextBoxDBSpecify" runat="server" />
<asp:CustomValidator ID="CustomValidatorDatabase2" runat="server" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSpecifyDatabase" runat="server" TargetControlID="CustomValidatorDatabase2" />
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
