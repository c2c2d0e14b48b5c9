<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.InitKPIDone" MasterPageFile="~/eXPorter2Scorecard.master" Title="KPI initialized" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitle" runat="server" Text="Initialize KPI" /> <asp:Label ID="lblName" runat="server" /></h2>
<p><asp:Label ID="lblMsg" runat="server" /></p>
<asp:Panel ID="pnlError" runat="server"><asp:Label ID="lblError" runat="server" ForeColor="Red" /></asp:Panel>
<asp:HiddenField ID="hfBaseEPReportId" runat="server" />
<asp:Button ID="btnBack" runat="server" Text="Done" OnClick="btnDone_Click" />
</asp:Content>
