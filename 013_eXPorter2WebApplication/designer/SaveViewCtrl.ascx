<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveViewCtrl" %>
<asp:Label ID="lblInputViewName" runat="server" />
<table id="TableMain" runat="server">
  <tr><td><asp:Label ID="lblViewName" runat="server" /></td>
    <td><ex:eTextBox ID="TextBoxViewName" runat="server" MaxLength="200" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxViewName" ValidationGroup="SaveView" Display="Dynamic" ErrorMessage="Enter a name for the view." />
      <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" />
      <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxViewName" ValidationGroup="SaveView" Display="Dynamic"
          ValidationExpression="<%$ Resources:RegexStrings, ValidObjectName %>" ErrorMessage="The view name may hold only letters, digits and underscores, and must not start with a digit." />
      <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RegularExpressionValidator1" />
      <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="TextBoxViewName" ValidationGroup="SaveView" Display="Dynamic" OnServerValidate="CustomValidator1_ServerValidate" ErrorMessage="A view of this name already exists in the dictionary." />
      <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="CustomValidator1" />
    </td></tr>
  <tr><td></td><td><asp:CheckBox ID="chkAllowModify" runat="server" Text="Other users may modify this view" /></td></tr>
  <tr><td><asp:Label ID="LabelOptions" runat="server" Text="Options:" /></td>
    <td><asp:CheckBox ID="chkReplaceNullColumns" runat="server" Text="Replace null columns" /><br />
      <asp:CheckBox ID="chkTrimColumns" runat="server" Text="Trim columns" /><br />
      <asp:CheckBox ID="chkCriteriasCI" runat="server" Text="Criteria ignore case" /><br />
      <asp:CheckBox ID="chkTrimCriterias" runat="server" Text="Trim criteria" /></td></tr>
</table>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <asp:Button ID="ButtonCancel" runat="server" CausesValidation="false" OnClick="ButtonCancel_Click" />
    <asp:Button ID="ButtonDelete" runat="server" Text="Delete" Visible="false" CausesValidation="false" OnClick="ButtonDelete_Click" />
    <asp:Button ID="ButtonOK" runat="server" Text="OK" ValidationGroup="SaveView" OnClick="ButtonOK_Click" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<ajaxToolkit:ConfirmButtonExtender ID="ButtonDeleteConfirm" runat="server" TargetControlID="ButtonDelete" ConfirmText="Delete this view?" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="LabelConfirmDelete" PopupControlID="PanelConfirm" CancelControlID="ButtonConfirmCancel" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none">
  <asp:Panel ID="PanelDrag" runat="server">Delete view</asp:Panel>
  <asp:Panel ID="PanelConfirmBody" runat="server"><asp:Label ID="LabelConfirmDelete" runat="server" /></asp:Panel>
  <asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" CausesValidation="false" />
  <asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" CausesValidation="false" OnClick="ButtonDelete_Click" />
</asp:Panel>
