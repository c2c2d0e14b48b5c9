<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.NoteCannotImportVars" %>
<div id="divCannotImportVars" runat="server">
<asp:Label ID="lblCurrentUserNotAdvanced" runat="server" Text="You are not an advanced user, so variables cannot be imported into this report." />
<asp:Label ID="lblReportOwnerNotAdvanced" runat="server" Text="The owner of this {0} is not an advanced user, so variables cannot be imported into it." />
</div>
