<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.PreviewCtrl" %>
<%@ Register Src="~/controls/PreviewCtrl.ascx" TagName="PreviewCtrl" TagPrefix="uc" %>
<asp:Label ID="lblTitle" runat="server" Text="Preview" />
<asp:UpdatePanel ID="UpdatePanelPreview" runat="server">
  <ContentTemplate>
    <asp:Panel ID="PanelPreviewContents" runat="server"><uc:PreviewCtrl ID="Preview1" runat="server" /></asp:Panel>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:Button ID="ButtonClose" runat="server" Text="Close" OnClick="ButtonClose_Click" />
