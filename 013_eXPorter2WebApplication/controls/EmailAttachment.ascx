<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.EmailAttachment" %>
<asp:Label ID="lblAttachments" runat="server" Text="Attachments:" />
<asp:TextBox ID="TextBoxFilePath" runat="server" />
<asp:Button ID="ButtonBrowse" runat="server" OnClick="ButtonBrowse_Click" CausesValidation="false" Text="Browse..." />
<asp:Button ID="ButtonRemove" runat="server" OnClick="ButtonRemove_Click" CausesValidation="false" Text="Remove" />
