<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.EPExportResultsCtrl" %>
<%@ Register Src="~/controls/WaitPanelCtrl.ascx" TagName="WaitPanelCtrl" TagPrefix="uc" %>
<asp:Label ID="lblTitle" runat="server" Text="Export" />
<asp:Panel ID="PanelWait" runat="server"><uc:WaitPanelCtrl ID="WaitPanelCtrl1" runat="server" /></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <input type="button" id="RefreshTrigger" runat="server" style="display:none" onserverclick="RefreshTrigger_Click" />
    <input type="button" id="RefreshTriggerUserProcess" runat="server" style="display:none" onserverclick="RefreshTriggerUserProcess_Click" />
    <input type="button" id="RefreshTriggerSc" runat="server" style="display:none" onserverclick="RefreshTriggerSc_Click" />
    <input type="button" id="CancelTrigger" runat="server" style="display:none" onserverclick="CancelTrigger_Click" />
    <div id="Div_ajax" runat="server">
      <asp:Panel ID="PanelExportEP" runat="server" Visible="false">
        <asp:Label ID="LabelExportResult" runat="server" /><br />
        <asp:Label ID="LabelFilesCreatedAtPredefinedLocations" runat="server" Text="The files were created at the locations the EP names." /><br />
        <asp:Label ID="LabelSqlServer" runat="server" Text="The rows were written to the SQL Server table." /><br />
        <asp:Label ID="LabelCanDownload" runat="server" Text="Click a file to download it:" />
        <asp:Repeater ID="RepeaterResults" runat="server" OnItemCreated="RepeaterResults_ItemCreated">
          <HeaderTemplate><table></HeaderTemplate>
          <ItemTemplate>
            <tr>
              <td><asp:HyperLink ID="HyperLinkImg" runat="server"><asp:Image ID="ImageSuccess" runat="server" AlternateText="" /></asp:HyperLink>
                  <asp:Image ID="ImageNoDownload" runat="server" AlternateText="" /></td>
              <td><asp:HyperLink ID="HyperLinkText" runat="server" /> <asp:Label ID="LabelFolder" runat="server" />
                  <asp:Label ID="LabelNoDownload" runat="server" /></td>
            </tr>
          </ItemTemplate>
          <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
        <asp:Label ID="LabelStats" runat="server" /><br />
        <asp:Button ID="ButtonClose" runat="server" Text="Close" OnClick="ButtonClose_Click" />
        <asp:Label ID="LabelFileUploadNote" runat="server" Text="The files are kept in your folder; the file manager shows them." />
        <table id="TableFileManager" runat="server">
          <tr><td><asp:HyperLink ID="HyperLinkImageFileManager" runat="server"><asp:Image ID="ImageFileManager" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /></asp:HyperLink></td>
              <td><asp:HyperLink ID="HyperLinkFileManager" runat="server" /></td></tr>
        </table>
      </asp:Panel>
      <asp:Panel ID="PanelCancelled" runat="server" Visible="false">
        <asp:Label ID="Label3" runat="server" Text="The export was cancelled." />
        <asp:Button ID="ButtonClose2" runat="server" Text="Close" OnClick="ButtonClose_Click" />
      </asp:Panel>
      <asp:Panel ID="PanelFatalError" runat="server" Visible="false">
        <asp:Label ID="LabelFatalError" runat="server" />
        <asp:Button ID="ButtonClose3" runat="server" Text="Close" OnClick="ButtonClose_Click" />
      </asp:Panel>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
