<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.NoteVarsOfOtherUser" %>
<div id="divVarsOfOtherUser" runat="server">
<asp:Label ID="lblVarsOfOtherUser" runat="server" Text="These variables belong to {0}, the owner of the {1} &quot;{2}&quot;." />
</div>
