<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.EmailAttachment" %>
<asp:Label ID="lblAttachments" runat="server" Text="Attachments:" />
<asp:TextBox ID="TextBoxFilePath" runat="server" />
<asp:Button ID="ButtonBrowse" runat="server" Text="Browse" CausesValidation="false" OnClick="ButtonBrowse_Click" />
<asp:Button ID="ButtonRemove" runat="server" Text="Remove" CausesValidation="false" OnClick="ButtonRemove_Click" />
