<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DeleteDrilldown" MasterPageFile="~/eXPorter2Drilldown.master" Title="Delete drilldown" %>
<%@ Register Src="~/drilldown/DeleteDrilldownCtrl.ascx" TagName="DeleteDrilldownCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2>Delete drilldown</h2>
<asp:Panel ID="pnlError" runat="server" Visible="false"><b><asp:Label ID="lblError" runat="server" /></b></asp:Panel>
<p>Name: <asp:Label ID="lblName" runat="server" /><br />Created by: <asp:Label ID="lblCreator" runat="server" /><br />Summary: <asp:Label ID="lblSummary" runat="server" /></p>
<asp:Panel ID="pnlDrilldownSets" runat="server" Visible="false">
<p><b>This drilldown is used by the following drilldown sets:</b></p>
<ul><asp:Repeater ID="repeaterDrilldownSets" runat="server"><ItemTemplate><uc:DeleteDrilldownCtrl ID="set" runat="server" /></ItemTemplate></asp:Repeater></ul>
</asp:Panel>
<p>Do you want to delete this drilldown?</p>
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
</asp:Content>
