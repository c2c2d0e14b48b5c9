<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChooseFileCtrl" %>
<%@ Register Src="~/controls/FileManagerControl.ascx" TagName="FileManagerControl" TagPrefix="uc" %>
<asp:Label ID="Label1" runat="server" Text="Choose a file (click it, then OK; double-click a folder to open it)" />
<uc:FileManagerControl ID="FileManagerControl1" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
