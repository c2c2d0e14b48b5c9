<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DeleteDrilldownSet" MasterPageFile="~/eXPorter2Drilldown.master" Title="Delete drilldown set" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitle" runat="server" Text="Delete drilldown set" /></h2>
<asp:Panel ID="pnlError" runat="server" Visible="false"><b><asp:Label ID="lblError" runat="server" /></b></asp:Panel>
<p>Name: <asp:Label ID="lblName" runat="server" /><br />Created by: <asp:Label ID="lblCreator" runat="server" /><br />Summary: <asp:Label ID="lblSummary" runat="server" /></p>
<p><asp:Label ID="lbl1" runat="server" Text="Do you want to delete this drilldown set? Its drilldowns are kept." /></p>
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
</asp:Content>
