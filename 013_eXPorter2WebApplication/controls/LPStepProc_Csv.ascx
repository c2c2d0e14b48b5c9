<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPStepProc_Csv" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<div id="div_Ajax" runat="server">
<asp:Panel ID="PanelSheetToCsv" runat="server">
<asp:Label ID="Label16" runat="server" Text="Excel file:" />
<ex:eTextBox ID="TextBoxSrc" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxSrc" runat="server" ControlToValidate="TextBoxSrc" Display="Dynamic" ErrorMessage="Choose the Excel file." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxSrc" runat="server" TargetControlID="RequiredFieldValidatorTextBoxSrc" />
<asp:Button ID="ButtonBrowse" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:Label ID="Label17" runat="server" Text="Sheet:" />
<ex:eDropDownList ID="ddlSheets" runat="server" EmptyItemText="(select)" EmptyItemValue="" AutoPostBack="true" OnSelectedIndexChanged="ddlSheet_SelectedIndexChanged" />
<asp:CustomValidator ID="CustomValidatorddlSheets" runat="server" ControlToValidate="ddlSheets" ValidateEmptyText="true" ClientValidationFunction="exp_validateChosen" Display="Dynamic" ErrorMessage="Choose the sheet." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderddlSheets" runat="server" TargetControlID="CustomValidatorddlSheets" />
<asp:Label ID="Label18" runat="server" Text="Destination folder:" />
<ex:eTextBox ID="TextBoxDest" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxDest" runat="server" ControlToValidate="TextBoxDest" Display="Dynamic" ErrorMessage="Choose the destination folder." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxDest" runat="server" TargetControlID="RequiredFieldValidatorTextBoxDest" />
<asp:Button ID="ButtonBrowseDestFolder" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowseDestFolder_Click" />
<asp:Label ID="Label22" runat="server" Text="File name:" />
<ex:eTextBox ID="TextBoxFilename" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTextBoxFilename" runat="server" ControlToValidate="TextBoxFilename" Display="Dynamic" ErrorMessage="Enter the file name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextBoxFilename" runat="server" TargetControlID="RequiredFieldValidatorTextBoxFilename" />
<asp:Button ID="ButtonBrowseDestFile" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowseDestFile_Click" />
<asp:Label ID="Label1" runat="server" Text="Column delimiter:" />
<ex:eTextBox ID="TextBoxColDelimiter" runat="server" />
<asp:Image ID="Image4" runat="server" ImageUrl="~/images/blank.gif" AlternateText="For a tab, enter \t." ToolTip="For a tab, enter \t." />
<asp:Label ID="Label2" runat="server" Text="Quote values:" />
<asp:RadioButton ID="rbEscapeOn" runat="server" GroupName="Escape" Text="all" />
<asp:RadioButton ID="rbEscapeNonEmptyOnly" runat="server" GroupName="Escape" Text="non-empty only" />
<asp:RadioButton ID="rbEscapeOff" runat="server" GroupName="Escape" Text="none" />
</asp:Panel>
</div>
</ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
