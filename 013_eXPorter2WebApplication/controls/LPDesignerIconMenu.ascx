<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPDesignerIconMenu" %>
<table id="TopToolBar" runat="server">
  <tr>
    <td><asp:ImageButton ID="ButtonLinkNew" runat="server" ImageUrl="~/images/blank.gif" AlternateText="New" ToolTip="New" OnClick="ButtonLinkNew_Click" /></td>
    <td><asp:ImageButton ID="ButtonLinkOpen" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Open" ToolTip="Open" OnClick="ButtonLinkOpen_Click" /></td>
    <td><asp:ImageButton ID="ButtonLinkSave" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Save" ToolTip="Save" OnClick="ButtonLinkSave_Click" /></td>
    <td><asp:ImageButton ID="ButtonLinkProperties" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Properties" ToolTip="Properties" OnClick="ButtonLinkProperties_Click" /></td>
    <td><asp:ImageButton ID="ButtonLinkRun" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Run" ToolTip="Run" OnClick="ButtonLinkRun_Click" /></td>
    <td><asp:ImageButton ID="ButtonLinkScheduler" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Scheduler" ToolTip="Scheduler" OnClick="ButtonLinkScheduler_Click" /></td>
    <td><asp:ImageButton ID="ButtonLinkDesigner" runat="server" ImageUrl="~/images/blank.gif" AlternateText="EP Designer" ToolTip="EP Designer" OnClick="ButtonLinkDesigner_Click" /></td>
  </tr>
</table>
