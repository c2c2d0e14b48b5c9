<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChooseAnyFileAdminCtrl" %>
<%@ Register Src="~/controls/FileManagerControl.ascx" TagName="FileManagerControl" TagPrefix="uc" %>
<asp:Label ID="LabelFile" runat="server" Text="Choose a file (click it, then OK; double-click a folder to open it)" />
<asp:Label ID="LabelFolder" runat="server" Visible="false" Text="Choose a folder (click it, then OK; double-click to open it)" />
<uc:FileManagerControl ID="FileManagerControl1" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
