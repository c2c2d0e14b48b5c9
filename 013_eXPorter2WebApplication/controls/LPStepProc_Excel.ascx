<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPStepProc_Excel" %>
<asp:Label ID="LabelFile" runat="server" Text="Excel file:" />
<ex:eTextBox ID="TextBoxFilePath" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorFilePath" runat="server" ControlToValidate="TextBoxFilePath" Display="Dynamic" ErrorMessage="Choose the Excel file." />
<asp:Button ID="ButtonBrowse" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:Label ID="LabelSheet" runat="server" Text="Sheet:" />
<ex:eDropDownList ID="ddlSheet" runat="server" EmptyItemText="(select)" EmptyItemValue="" />
