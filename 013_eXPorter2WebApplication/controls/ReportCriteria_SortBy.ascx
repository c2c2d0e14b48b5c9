<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.ReportCriteria_SortBy" %>
<asp:HiddenField ID="HiddenFieldSequence" runat="server" />
<table>
  <tr>
    <td><asp:Label ID="sortablblLeftHeading" runat="server" Text="Columns" />
        <asp:Panel ID="pnlScrollableLeft" runat="server"><ex:bListBox ID="ListBoxColumnsAvailable" runat="server" Rows="12" ondblclick="exp_rcSortBy_ColumnManager.Add();" /></asp:Panel></td>
    <td><input type="button" value="&gt;" onclick="exp_rcSortBy_ColumnManager.Add();" /><br /><input type="button" value="&lt;" onclick="exp_rcSortBy_ColumnManager.Remove();" /></td>
    <td><asp:Label ID="sortablblRightHeading" runat="server" Text="Sort by" />
        <asp:Panel ID="pnlScrollableRight" runat="server"><ex:bListBox ID="ListBoxColumnsSelected" runat="server" Rows="12" ondblclick="exp_rcSortBy_ColumnManager.Remove();" /></asp:Panel></td>
    <td><input type="button" id="sortabbtnUp" runat="server" onclick="exp_rcSortBy_ColumnManager.Move(-1);" /><br />
        <input type="button" id="sortabbtnDown" runat="server" onclick="exp_rcSortBy_ColumnManager.Move(1);" /></td>
  </tr>
</table>
<asp:Label ID="LabelNote1" runat="server" Text="Double-click a column to move it between the lists." />
<asp:Label ID="sortablblSortType" runat="server" Text="Sort direction:" />
<select id="ddlSortDirection" runat="server" onchange="exp_rcSortBy_ColumnManager.SetDirection();">
  <option value="0">Ascending</option>
  <option value="1">Descending</option>
</select>
<asp:Label ID="LabelNote2" runat="server" Text="The direction applies to the column chosen in the sort list." />
