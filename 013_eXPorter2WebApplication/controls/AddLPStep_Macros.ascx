<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.AddLPStep_Macros" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <asp:Label ID="lblFilePath" runat="server" Text="File:" />
    <ex:eTextBox ID="TextBoxFilePath" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorFilePath" runat="server" ControlToValidate="TextBoxFilePath" ValidationGroup="Macros" Display="Dynamic" ErrorMessage="Choose a file." />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFilePath" runat="server" TargetControlID="RequiredFieldValidatorFilePath" />
    <asp:Button ID="ButtonBrowse" runat="server" Text="Browse" OnClick="ButtonBrowse_Click" CausesValidation="false" />
    <asp:ImageButton ID="ButtonClear" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Clear" ToolTip="Clear" OnClick="ImageButtonClear_Click" CausesValidation="false" />
    <asp:Button ID="ButtonLoadMacros" runat="server" Text="Load macros" OnClick="ButtonLoadMacros_Click" CausesValidation="false" />
    <asp:Label ID="lblMacro" runat="server" Text="Macro:" />
    <ex:eDropDownList ID="ddlMacros" runat="server" EmptyItemText="(select)" EmptyItemValue="" />
    <asp:CustomValidator ID="CustomValidatorMacro" runat="server" ControlToValidate="ddlMacros" ValidateEmptyText="true" ClientValidationFunction="exp_validateChosen" ValidationGroup="Macros" Display="Dynamic" ErrorMessage="Choose a macro." />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderMacro" runat="server" TargetControlID="CustomValidatorMacro" />
    <asp:Label ID="LabelMessage" runat="server" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
