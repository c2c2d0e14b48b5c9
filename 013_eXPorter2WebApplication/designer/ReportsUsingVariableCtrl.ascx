<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ReportsUsingVariableCtrl" %>
<table>
<tr><td><asp:Label ID="Label11" runat="server" Text="Variable:" /></td>
<td><asp:Label ID="lblRuntime" runat="server" Text="(runtime)" /><asp:Label ID="lblPredefined" runat="server" Text="(predefined)" /> <asp:Label ID="lblVarName" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label2" runat="server" Text="Description:" /></td><td><asp:Label ID="lblVarDesc" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="Owner:" /></td><td><asp:Label ID="lblVarOwner" runat="server" /></td></tr>
</table>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:ArrowGridView ID="GridViewReports" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="20" EmptyDataText="No report uses this variable.">
<Columns>
<asp:BoundField DataField="ReportType" HeaderText="Kind" SortExpression="ReportType" />
<asp:BoundField DataField="ReportName" HeaderText="Name" SortExpression="ReportName" />
<asp:BoundField DataField="EPType" HeaderText="EP type" SortExpression="EPType" />
<asp:BoundField DataField="Dict" HeaderText="Dictionary" SortExpression="Dict" />
<asp:BoundField DataField="EPOwner" HeaderText="Owner" SortExpression="EPOwner" />
<asp:BoundField DataField="Creator" HeaderText="Created by" SortExpression="Creator" />
<asp:BoundField DataField="DateCreated" HeaderText="Created" SortExpression="DateCreated" />
<asp:BoundField DataField="Modificator" HeaderText="Modified by" SortExpression="Modificator" />
<asp:BoundField DataField="DateModified" HeaderText="Modified" SortExpression="DateModified" />
<asp:BoundField DataField="Direct" HeaderText="Direct use" SortExpression="Direct" />
</Columns>
</ex:ArrowGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="div_Ajax" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
