<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.DelKPI" MasterPageFile="~/eXPorter2Scorecard.master" Title="Delete KPI" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2>Delete KPI</h2>
<p>Delete KPI <asp:Label ID="lblName" runat="server" />?</p>
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" ForeColor="Red" /></asp:Panel>
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
</asp:Content>
