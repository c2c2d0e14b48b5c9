<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.ReportCriteria_Columns" %>
<asp:HiddenField ID="HiddenFieldSequence" runat="server" />
<asp:Label ID="LabelHeader" runat="server" Text="Output columns" />
<ex:bListBox ID="ListBoxColumns" runat="server" Rows="12" SelectionMode="Multiple" />
<input type="button" id="coltabbtnUp" runat="server" onclick="exp_rcColumns_ColumnManager.Move(-1);" />
<input type="button" id="coltabbtnDown" runat="server" onclick="exp_rcColumns_ColumnManager.Move(1);" />
<input type="button" id="coltabbtnExclude" runat="server" onclick="exp_rcColumns_ColumnManager.ToggleExclude();" />
<input type="button" id="coltabbtnDelete" runat="server" onclick="exp_rcColumns_ColumnManager.Remove();" />
