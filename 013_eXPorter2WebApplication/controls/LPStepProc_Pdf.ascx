<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPStepProc_Pdf" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<div id="div_Ajax" runat="server">
<asp:Label ID="lblCEConvertType" runat="server" Text="Conversion:" />
<ex:bDropDownList ID="ddlConvertType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlConvertType_SelectedIndexChanged">
  <asp:ListItem Value="0" Text="The whole workbook" />
  <asp:ListItem Value="1" Text="A range of a sheet" />
  <asp:ListItem Value="2" Text="A sheet" />
</ex:bDropDownList>
<asp:Panel ID="PanelFileToPdf" runat="server">
<asp:Label ID="Label4" runat="server" Text="Excel file:" />
<ex:eTextBox ID="TextBoxSrc_FTH" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxSrc_FTH" runat="server" ControlToValidate="TextBoxSrc_FTH" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxSrc_FTH" runat="server" TargetControlID="RequiredFieldValidatorTextBoxSrc_FTH" />
<asp:Button ID="ButtonBrowse_FTH" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:Label ID="Label6" runat="server" Text="Destination folder:" />
<ex:eTextBox ID="TextBoxDest_FTH" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxDest_FTH" runat="server" ControlToValidate="TextBoxDest_FTH" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxDest_FTH" runat="server" TargetControlID="RequiredFieldValidatorTextBoxDest_FTH" />
<asp:Button ID="ButtonBrowseDestFolder_FTH" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowseDestFolder_Click" />
<asp:Label ID="Label20" runat="server" Text="File name:" />
<ex:eTextBox ID="TextBoxFilename_FTH" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxFilename_FTH" runat="server" ControlToValidate="TextBoxFilename_FTH" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxFilename_FTH" runat="server" TargetControlID="RequiredFieldValidatorTextBoxFilename_FTH" />
<asp:Button ID="ButtonBrowseDestFile_FTH" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowseDestFile_Click" />
</asp:Panel>
<asp:Panel ID="PanelRangeToPdf" runat="server">
<asp:Label ID="Label5" runat="server" Text="Excel file:" />
<ex:eTextBox ID="TextBoxSrc_RTH" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxSrc_RTH" runat="server" ControlToValidate="TextBoxSrc_RTH" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxSrc_RTH" runat="server" TargetControlID="RequiredFieldValidatorTextBoxSrc_RTH" />
<asp:Button ID="ButtonBrowse_RTH" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:Label ID="Label7" runat="server" Text="Sheet:" />
<ex:eDropDownList ID="ddlSheets_RTH" runat="server" EmptyItemText="(select)" EmptyItemValue="" AutoPostBack="true" OnSelectedIndexChanged="ddlSheet_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorddlSheets_RTH" runat="server" ControlToValidate="ddlSheets_RTH" ValidateEmptyText="true" ClientValidationFunction="exp_validateChosen" Display="Dynamic" ErrorMessage="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderddlSheets_RTH" runat="server" TargetControlID="CustomValidatorddlSheets_RTH" />
<asp:Label ID="Label8" runat="server" Text="Destination folder:" />
<ex:eTextBox ID="TextBoxDest_RTH" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxDest_RTH" runat="server" ControlToValidate="TextBoxDest_RTH" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxDest_RTH" runat="server" TargetControlID="RequiredFieldValidatorTextBoxDest_RTH" />
<asp:Button ID="ButtonBrowseDestFolder_RTH" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowseDestFolder_Click" />
<asp:Label ID="Label21" runat="server" Text="File name:" />
<ex:eTextBox ID="TextBoxFilename_RTH" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxFilename_RTH" runat="server" ControlToValidate="TextBoxFilename_RTH" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxFilename_RTH" runat="server" TargetControlID="RequiredFieldValidatorTextBoxFilename_RTH" />
<asp:Button ID="ButtonBrowseDestFile_RTH" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowseDestFile_Click" />
<asp:Label ID="Label9" runat="server" Text="Range" />
<asp:Label ID="Label10" runat="server" Text="From cell" />
<asp:Label ID="Label11" runat="server" Text="From column:" />
<ex:bDropDownList ID="ddlRangeFromColumn_RTH" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRangeFromColumn_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorddlRangeFromColumn_RTH" runat="server" ControlToValidate="ddlRangeFromColumn_RTH" ValidateEmptyText="true" ClientValidationFunction="exp_validateChosen" Display="Dynamic" ErrorMessage="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderddlRangeFromColumn_RTH" runat="server" TargetControlID="CustomValidatorddlRangeFromColumn_RTH" />
<asp:Label ID="Label12" runat="server" Text="From row:" />
<ex:bDropDownList ID="ddlRangeFromRow_RTH" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRangeFromRow_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorddlRangeFromRow_RTH" runat="server" ControlToValidate="ddlRangeFromRow_RTH" ValidateEmptyText="true" ClientValidationFunction="exp_validateChosen" Display="Dynamic" ErrorMessage="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderddlRangeFromRow_RTH" runat="server" TargetControlID="CustomValidatorddlRangeFromRow_RTH" />
<asp:Label ID="Label13" runat="server" Text="To cell" />
<asp:Label ID="Label14" runat="server" Text="To column:" />
<ex:bDropDownList ID="ddlRangeToColumn_RTH" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRangeToColumn_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorddlRangeToColumn_RTH" runat="server" ControlToValidate="ddlRangeToColumn_RTH" ValidateEmptyText="true" ClientValidationFunction="exp_validateChosen" Display="Dynamic" ErrorMessage="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderddlRangeToColumn_RTH" runat="server" TargetControlID="CustomValidatorddlRangeToColumn_RTH" />
<asp:Label ID="Label15" runat="server" Text="To row:" />
<ex:bDropDownList ID="ddlRangeToRow_RTH" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRangeToRow_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorddlRangeToRow_RTH" runat="server" ControlToValidate="ddlRangeToRow_RTH" ValidateEmptyText="true" ClientValidationFunction="exp_validateChosen" Display="Dynamic" ErrorMessage="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderddlRangeToRow_RTH" runat="server" TargetControlID="CustomValidatorddlRangeToRow_RTH" />
</asp:Panel>
<asp:Panel ID="PanelSheetToPdf" runat="server">
<asp:Label ID="Label16" runat="server" Text="Excel file:" />
<ex:eTextBox ID="TextBoxSrc_STH" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxSrc_STH" runat="server" ControlToValidate="TextBoxSrc_STH" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxSrc_STH" runat="server" TargetControlID="RequiredFieldValidatorTextBoxSrc_STH" />
<asp:Button ID="ButtonBrowse_STH" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:Label ID="Label17" runat="server" Text="Sheet:" />
<ex:eDropDownList ID="ddlSheets_STH" runat="server" EmptyItemText="(select)" EmptyItemValue="" AutoPostBack="true" OnSelectedIndexChanged="ddlSheet_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorddlSheets_STH" runat="server" ControlToValidate="ddlSheets_STH" ValidateEmptyText="true" ClientValidationFunction="exp_validateChosen" Display="Dynamic" ErrorMessage="Choose a value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderddlSheets_STH" runat="server" TargetControlID="CustomValidatorddlSheets_STH" />
<asp:Label ID="Label18" runat="server" Text="Destination folder:" />
<ex:eTextBox ID="TextBoxDest_STH" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxDest_STH" runat="server" ControlToValidate="TextBoxDest_STH" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxDest_STH" runat="server" TargetControlID="RequiredFieldValidatorTextBoxDest_STH" />
<asp:Button ID="ButtonBrowseDestFolder_STH" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowseDestFolder_Click" />
<asp:Label ID="Label22" runat="server" Text="File name:" />
<ex:eTextBox ID="TextBoxFilename_STH" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxFilename_STH" runat="server" ControlToValidate="TextBoxFilename_STH" Display="Dynamic" ErrorMessage="Required." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxFilename_STH" runat="server" TargetControlID="RequiredFieldValidatorTextBoxFilename_STH" />
<asp:Button ID="ButtonBrowseDestFile_STH" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowseDestFile_Click" />
</asp:Panel>
<asp:Panel ID="PanelPreview" runat="server" Visible="false">
<asp:Label ID="lblTitle" runat="server" Text="Preview" />
<asp:Literal ID="LiteralPreview" runat="server" />
<asp:Label ID="LabelPreviewNooLarge" runat="server" Text="The range is too large to preview." />
</asp:Panel>
</div>
</ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
