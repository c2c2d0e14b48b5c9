<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.EditKPIDone" MasterPageFile="~/eXPorter2Scorecard.master" Title="KPI saved" %>
<%@ Register Src="~/scorecards/EditKPIDoneCtrl.ascx" TagName="EditKPIDoneCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitle" runat="server" Text="KPI saved" /></h2>
<uc:EditKPIDoneCtrl ID="EditKPIDoneCtrl1" runat="server" />
<asp:Button ID="btnDone" runat="server" Text="Done" OnClick="btnDone_Click" />
</asp:Content>
