<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.TableEnquiryCtrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<asp:Label ID="lblMaintableEnquiry" runat="server" Text="Which reports (EPs), variables and views use a table of a dictionary" />
<table>
<tr><td><asp:Label ID="lblDict" runat="server" Text="Dictionary" /></td><td><ex:bDropDownList ID="ddlDictionary" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDictionary_SelectedIndexChanged" /></td></tr>
<tr><td><asp:Label ID="lblSchema" runat="server" Text="Schema" /></td><td><ex:bDropDownList ID="ddlSchema" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSchema_SelectedIndexChanged" /></td></tr>
<tr><td><asp:Label ID="lblTable" runat="server" Text="Table" /></td><td><ex:bDropDownList ID="ddlTable" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTable_SelectedIndexChanged" /></td></tr>
<tr id="TR_EPs1" runat="server"><td colspan="2"></td></tr>
<tr id="TR_EPs2" runat="server"><td colspan="2"><asp:Label ID="lblReports" runat="server" Text="EPs" /></td></tr>
<tr id="TR_EPs3" runat="server"><td colspan="2"></td></tr>
<tr id="TR_EPs4" runat="server"><td id="Td1" runat="server" colspan="2">
<asp:UpdatePanel ID="UpdatePanelEPs" runat="server"><ContentTemplate><div id="Div_ajax_EPs" runat="server">
<ex:ArrowGridView ID="GridViewEPs" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10">
<Columns><asp:BoundField DataField="Name" HeaderText="Name" SortExpression="Name" /><asp:BoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:ArrowGridView></div></ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressEPs" runat="server" AssociatedUpdatePanelID="UpdatePanelEPs"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgressEPs" ControlToOverlayID="Div_ajax_EPs" />
</td></tr>
<tr id="TR_Vars1" runat="server"><td colspan="2"></td></tr>
<tr id="TR_Vars2" runat="server"><td colspan="2"><asp:Label ID="lblVariables" runat="server" Text="Variables" /></td></tr>
<tr id="TR_Vars3" runat="server"><td colspan="2"></td></tr>
<tr id="TR_Vars4" runat="server"><td id="Td2" runat="server" colspan="2">
<asp:UpdatePanel ID="UpdatePanelVars" runat="server"><ContentTemplate><div id="Div_ajax_Vars" runat="server">
<ex:ArrowGridView ID="GridViewVars" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10">
<Columns><asp:BoundField DataField="Name" HeaderText="Name" SortExpression="Name" /><asp:BoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:ArrowGridView></div></ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressVars" runat="server" AssociatedUpdatePanelID="UpdatePanelVars"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender2" runat="server" TargetControlID="UpdateProgressVars" ControlToOverlayID="Div_ajax_Vars" />
</td></tr>
<tr id="TR_Views1" runat="server"><td colspan="2"></td></tr>
<tr id="TR_Views2" runat="server"><td colspan="2"><asp:Label ID="lblViews" runat="server" Text="Views" /></td></tr>
<tr id="TR_Views3" runat="server"><td colspan="2"></td></tr>
<tr id="TR_Views4" runat="server"><td id="Td3" runat="server" colspan="2">
<asp:UpdatePanel ID="UpdatePanelViews" runat="server"><ContentTemplate><div id="Div_ajax_Views" runat="server">
<ex:ArrowGridView ID="GridViewViews" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10">
<Columns><asp:BoundField DataField="Name" HeaderText="Name" SortExpression="Name" /><asp:BoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" /></Columns>
</ex:ArrowGridView></div></ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressViews" runat="server" AssociatedUpdatePanelID="UpdatePanelViews"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender3" runat="server" TargetControlID="UpdateProgressViews" ControlToOverlayID="Div_ajax_Views" />
</td></tr>
<tr id="TR_Nothing1" runat="server"><td colspan="2"></td></tr>
<tr id="TR_Nothing2" runat="server"><td colspan="2"><asp:Label ID="Label1" runat="server" Text="No EP, variable or view uses this table." /></td></tr>
</table>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
