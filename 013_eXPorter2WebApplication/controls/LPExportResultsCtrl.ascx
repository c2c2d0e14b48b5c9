<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPExportResultsCtrl" %>
<table id="TableMain" runat="server">
  <tr><td><asp:Label ID="lblTitle" runat="server" Text="Results of the LP's steps" /></td></tr>
  <tr><td><asp:Label ID="lblExport" runat="server" /></td></tr>
  <tr><td><asp:Label ID="LabelLink" runat="server" Text="Files:" /></td></tr>
  <tr><td>
    <asp:Repeater ID="RepeaterResults" runat="server" OnItemCreated="RepeaterResults_ItemCreated">
      <ItemTemplate>
        <div>
          <asp:HyperLink ID="HyperLinkImg" runat="server"><asp:Image ID="ImageSuccess" runat="server" /></asp:HyperLink>
          <asp:HyperLink ID="HyperLinkText" runat="server" />
          <asp:Label ID="LabelFolder" runat="server" />
          <asp:Image ID="ImageNoDownload" runat="server" />
          <asp:Label ID="LabelNoDownload" runat="server" />
        </div>
      </ItemTemplate>
    </asp:Repeater>
  </td></tr>
</table>
<asp:Button ID="ButtonClose" runat="server" Text="Close" OnClick="ButtonClose_Click" />
