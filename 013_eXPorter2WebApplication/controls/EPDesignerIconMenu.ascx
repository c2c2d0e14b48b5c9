<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.EPDesignerIconMenu" %>
<table id="TopToolBar" runat="server">
  <tr>
    <td><asp:LinkButton ID="lnkIconNew" runat="server" OnClick="lnkIconNew_Click" ToolTip="New"><asp:Image ID="imgIconNew" runat="server" ImageUrl="~/images/blank.gif" AlternateText="New" /></asp:LinkButton></td>
    <td><asp:LinkButton ID="lnkIconOpen" runat="server" OnClick="lnkIconOpen_Click" ToolTip="Open"><asp:Image ID="imgIconOpen" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Open" /></asp:LinkButton></td>
    <td><asp:LinkButton ID="lnkIconSave" runat="server" OnClick="lnkIconSave_Click" ToolTip="Save"><asp:Image ID="imgIconSave" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Save" /></asp:LinkButton></td>
    <td><asp:LinkButton ID="lnkIconProperties" runat="server" OnClick="lnkIconProperties_Click" ToolTip="Properties"><asp:Image ID="imgIconProperties" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Properties" /></asp:LinkButton></td>
    <td><asp:LinkButton ID="lnkIconPreview" runat="server" OnClick="lnkIconPreview_Click" ToolTip="Preview"><asp:Image ID="imgIconPreview" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Preview" /></asp:LinkButton></td>
    <td><asp:LinkButton ID="lnkIconRun" runat="server" OnClick="lnkIconRun_Click" ToolTip="Run"><asp:Image ID="imgIconRun" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Run" /></asp:LinkButton></td>
    <td><asp:LinkButton ID="lnkIconAddTable" runat="server" OnClick="lnkIconAddTable_Click" ToolTip="Add Table"><asp:Image ID="imgIconAddTable" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Add Table" /></asp:LinkButton></td>
    <td><asp:LinkButton ID="lnkIconDesignLP" runat="server" OnClick="lnkIconDesignLP_Click" ToolTip="Design LP"><asp:Image ID="imgIconDesignLP" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Design LP" /></asp:LinkButton></td>
  </tr>
</table>
