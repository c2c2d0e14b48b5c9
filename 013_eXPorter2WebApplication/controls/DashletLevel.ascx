<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.DashletLevel" %>
<div>
<asp:Label ID="LabelLevel" runat="server" />
<asp:TextBox ID="TextBoxFilePath" runat="server" />
<asp:Button ID="ButtonBrowseLevel" runat="server" OnClick="ButtonBrowseLevel_Click" CausesValidation="false" Text="Browse" />
<asp:Button ID="ButtonClear" runat="server" OnClick="ButtonClearLevel_Click" CausesValidation="false" Text="Clear" />
<asp:Button ID="ButtonRemoveLevel" runat="server" OnClick="ButtonRemoveLevel_Click" CausesValidation="false" Text="Remove" />
</div>
