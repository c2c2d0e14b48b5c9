<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPStepProc_PrintExcel" %>
<asp:Label ID="Label1" runat="server" Text="Excel file:" />
<ex:eTextBox ID="TextBoxFilePath" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxFilePath" Display="Dynamic" ErrorMessage="Choose the Excel file." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" />
<asp:Button ID="ButtonBrowse" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:Label ID="Label2" runat="server" Text="Sheet:" />
<ex:eDropDownList ID="ddlSheet" runat="server" EmptyItemText="(select)" EmptyItemValue="" />
<asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="ddlSheet" ValidateEmptyText="true" ClientValidationFunction="exp_validateChosen" Display="Dynamic" ErrorMessage="Choose the sheet." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="CustomValidator1" />
<asp:Label ID="Label3" runat="server" Text="Printer:" />
<ex:eDropDownList ID="ddlPrinter" runat="server" EmptyItemText="(select)" EmptyItemValue="" />
<asp:CustomValidator ID="CustomValidator2" runat="server" ControlToValidate="ddlPrinter" Display="Dynamic" ErrorMessage="Choose the printer." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="CustomValidator2" />
