<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VarSequenceCtrl" %>
<asp:HiddenField ID="HiddenFieldSequence" runat="server" />
<asp:Label ID="lblSelectColumn" runat="server" Text="The order in which the report asks for its runtime variables" />
<table id="TableVariables" runat="server">
<tr><td><asp:Label ID="LabelHeader" runat="server" Text="Runtime variables" /></td><td></td></tr>
<tr><td><ex:bListBox ID="ListBoxVariables" runat="server" Rows="10" /></td>
<td><input id="coltabbtnUp" runat="server" type="button" onclick="exp_varSequenceManager.Move(-1);" /><br />
<input id="coltabbtnDown" runat="server" type="button" onclick="exp_varSequenceManager.Move(1);" /></td></tr>
</table>
<asp:Label ID="LabelNoData" runat="server" Visible="false" Text="The report has no runtime variables." />
<asp:Button ID="ButtonClose" runat="server" Text="Close" OnClick="ButtonClose_Click" />
<asp:Button ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSave_Click" />
