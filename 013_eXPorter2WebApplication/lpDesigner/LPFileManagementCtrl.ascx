<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPFileManagementCtrl" %>
<%@ Register Src="~/controls/FileManagerControl.ascx" TagName="FileManagerControl" TagPrefix="uc" %>
<asp:Label ID="Label1" runat="server" Text="Your files, the ones LP steps read and write (click an entry, then a tool; double-click a folder to open it)" />
<uc:FileManagerControl ID="FileManagerControl1" runat="server" includeExportFileFormats="true" />
<asp:Button ID="ButtonBack" runat="server" Text="Back to the LP" OnClick="ButtonBack_Click" CausesValidation="false" />
