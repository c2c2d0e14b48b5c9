<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeRelationsSumGrid" %>
<asp:HiddenField ID="hfRowSelectionInfo" runat="server" />
<asp:HiddenField ID="hfAllSelected" runat="server" />
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
