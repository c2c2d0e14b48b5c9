<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveLPCtrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <table id="tableMain" runat="server">
      <tr><td colspan="2"><asp:Label ID="lblInputLPName" runat="server" Text="Save the LP" /></td></tr>
      <tr><td><asp:Label ID="lblLPName" runat="server" /></td>
        <td><ex:eTextBox ID="TextBoxName" runat="server" MaxLength="200" />
          <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxName" Display="Dynamic" ErrorMessage="Enter the LP name." />
          <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" />
          <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxName" Display="Dynamic" ValidationExpression="^[\s\S]{1,200}$" ErrorMessage="The LP name can have up to 200 characters." />
          <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RegularExpressionValidator1" />
          <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="TextBoxName" Display="Dynamic" OnServerValidate="CustomValidator1_ServerValidate" ErrorMessage="An LP of this name exists already." />
          <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="CustomValidator1" />
          <asp:CustomValidator ID="CustomValidator2" runat="server" ControlToValidate="TextBoxName" Display="Dynamic" OnServerValidate="CustomValidator2_ServerValidate" ErrorMessage="The LP has no steps." />
          <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="CustomValidator2" />
        </td></tr>
      <tr><td><asp:Label ID="lblLPDescription" runat="server" /></td><td><asp:TextBox ID="TextBoxDescription" runat="server" TextMode="MultiLine" /></td></tr>
      <tr><td><asp:Label ID="lblLPType" runat="server" /></td>
        <td><ex:eDropDownList ID="ddlLPType" runat="server" EmptyItemValue="" />
          <asp:LinkButton ID="ButtonLPTypes" runat="server" OnClick="ButtonLPTypes_Click" CausesValidation="false" /></td></tr>
      <tr><td colspan="2"><asp:CheckBox ID="chkAllowModifyLP" runat="server" /></td></tr>
    </table>
    <asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" />
    <asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" />
    <asp:LinkButton ID="LinkCopy" runat="server" Visible="false" CausesValidation="false" Text="Copy" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
