<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.FileManagerControl" %>
<asp:Panel ID="divFsTable" runat="server" CssClass="exp_fileManager">
  <div id="<%= ClientID %>_toolbar">
    <input type="button" data-cmd="newFolder" value="New folder" />
    <input type="file" id="<%= ClientID %>_file" />
    <input type="button" data-cmd="upload" value="Upload" />
    <input type="button" data-cmd="download" value="Download" data-readonly="1" />
    <input type="button" data-cmd="rename" value="Rename" />
    <input type="button" data-cmd="delete" value="Delete" />
    <input type="button" data-cmd="copy" value="Copy" />
    <input type="button" data-cmd="cut" value="Cut" />
    <input type="button" data-cmd="paste" value="Paste" />
    <input type="button" data-cmd="zip" value="Zip" />
    <input type="button" data-cmd="unzip" value="Unzip" />
  </div>
  <div>
    Name: <input type="text" id="<%= ClientID %>_name" />
    Type: <asp:DropDownList ID="ddlFileType" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="" Text="All types" /></asp:DropDownList>
    <input type="button" data-cmd="search" value="Search" data-readonly="1" />
  </div>
  <table><tr>
    <td style="vertical-align:top"><div id="<%= ClientID %>_tree"></div></td>
    <td style="vertical-align:top">
      <div id="<%= ClientID %>_dir"></div>
      <table id="grid" runat="server"></table>
      <div id="pager" runat="server"></div>
    </td>
  </tr></table>
</asp:Panel>
<asp:Panel ID="pnlOldIE" runat="server" Visible="false">This browser is too old for the file manager.</asp:Panel>
<div style="display:none">
  <asp:HyperLink ID="lnkInitDirTreeGridUrl" runat="server" />
  <asp:HyperLink ID="lnkDirTreeGridUrl" runat="server" />
  <asp:HyperLink ID="lnkDirContentsGridUrl" runat="server" />
  <asp:Label ID="lblInitFsEntryId" runat="server" />
  <asp:HyperLink ID="lnkDownloadUrl" runat="server" />
  <asp:HyperLink ID="lnkCmd" runat="server" />
  <asp:HyperLink ID="lnkUpload" runat="server" />
  <asp:Label ID="lblReadOnly" runat="server" />
  <asp:Label ID="lblOpenFilter" runat="server" />
  <asp:Label ID="lblDocTypeFilterValue" runat="server" />
  <asp:Label ID="lblFilterIsDir" runat="server" />
  <asp:Label ID="lblDocTypeFilterValidate" runat="server" />
  <asp:Label ID="lblCustomExtFilterValidate" runat="server" />
</div>
<asp:HiddenField ID="hfSelectedFsEntryId" runat="server" />
<script type="text/javascript" src='<%= ResolveUrl("~/controls/FileManagerControl.js") %>'></script>
<script type="text/javascript">exp_fileManager.Init('<%= ClientID %>');</script>
