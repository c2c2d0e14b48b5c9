<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.EPExportResultsCtrl" %>
<%@ Register Src="~/controls/WaitPanelCtrl.ascx" TagName="WaitPanelCtrl" TagPrefix="uc" %>
<h2><asp:Label ID="lblTitle" runat="server" Text="Export" /></h2>
<asp:Panel ID="PanelWait" runat="server"><uc:WaitPanelCtrl ID="WaitPanelCtrl1" runat="server" /></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<input type="button" id="RefreshTrigger" runat="server" onserverclick="RefreshTrigger_Click" style="display:none" />
<input type="button" id="RefreshTriggerUserProcess" runat="server" onserverclick="RefreshTriggerUserProcess_Click" style="display:none" />
<input type="button" id="RefreshTriggerSc" runat="server" onserverclick="RefreshTriggerSc_Click" style="display:none" />
<input type="button" id="CancelTrigger" runat="server" onserverclick="CancelTrigger_Click" style="display:none" />
<div id="Div_ajax" runat="server"></div>
<asp:Panel ID="PanelExportEP" runat="server" Visible="false">
  <p><asp:Label ID="LabelExportResult" runat="server" /></p>
  <p><asp:Label ID="LabelFilesCreatedAtPredefinedLocations" runat="server" Text="The files were created at their predefined locations." /></p>
  <p><asp:Label ID="LabelSqlServer" runat="server" Text="The data was written to its database." /></p>
  <p><asp:Label ID="LabelCanDownload" runat="server" Text="You can download the files:" /></p>
  <asp:Repeater ID="RepeaterResults" runat="server" OnItemCreated="RepeaterResults_ItemCreated">
  <ItemTemplate><div>
    <asp:HyperLink ID="HyperLinkImg" runat="server"><asp:Image ID="ImageSuccess" runat="server" /></asp:HyperLink>
    <asp:HyperLink ID="HyperLinkText" runat="server" /> <asp:Label ID="LabelFolder" runat="server" />
    <asp:Image ID="ImageNoDownload" runat="server" /> <asp:Label ID="LabelNoDownload" runat="server" />
  </div></ItemTemplate>
  </asp:Repeater>
  <p><asp:Label ID="LabelStats" runat="server" /></p>
  <p><asp:Label ID="LabelFileUploadNote" runat="server" Text="The files are kept in your folder." /></p>
  <table id="TableFileManager" runat="server"><tr><td>
    <asp:HyperLink ID="HyperLinkImageFileManager" runat="server"><asp:Image ID="ImageFileManager" runat="server" /></asp:HyperLink>
    <asp:HyperLink ID="HyperLinkFileManager" runat="server" /></td></tr></table>
  <asp:Button ID="ButtonClose" runat="server" Text="Close" OnClick="ButtonClose_Click" />
</asp:Panel>
<asp:Panel ID="PanelCancelled" runat="server" Visible="false">
  <p><asp:Label ID="Label3" runat="server" Text="The export was cancelled." /></p>
  <asp:Button ID="ButtonClose2" runat="server" Text="Close" OnClick="ButtonClose_Click" />
</asp:Panel>
<asp:Panel ID="PanelFatalError" runat="server" Visible="false">
  <p><asp:Label ID="LabelFatalError" runat="server" ForeColor="Red" /></p>
  <asp:Button ID="ButtonClose3" runat="server" Text="Close" OnClick="ButtonClose_Click" />
</asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
