<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.AutoUpdateDownload" MasterPageFile="~/eXPorter2Admin.Master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="A new version is available. Download it, sign out and run its setup on the server." />
<a id="lnkDownload" runat="server">Download the new version</a>
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" Text="Back" />
<asp:Button ID="btnFinish" runat="server" Text="Finish and sign out" />
</asp:Content>
