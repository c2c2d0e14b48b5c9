<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.FileManagementUserProcessCtrl" %>
<%@ Register Src="~/controls/FileManagerControl.ascx" TagName="FileManagerControl" TagPrefix="uc" %>
<asp:Label ID="Label1" runat="server" Text="Your files and folders (click an entry to select it, double-click a folder to open it or a file to download it)" />
<uc:FileManagerControl ID="FileManagerControl1" runat="server" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
