<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.FileManagerControl" %>
<asp:Panel ID="divFsTable" runat="server" CssClass="exp_fileManager">
  <asp:DropDownList ID="ddlFileType" runat="server" />
  <table id="grid" runat="server"></table>
  <div id="pager" runat="server"></div>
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
