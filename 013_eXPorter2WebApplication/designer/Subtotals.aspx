<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.Subtotals" MasterPageFile="~/eXPorter2Designer.Master" Title="Subtotals" %>
<%@ Register Src="~/designer/SubtotalsCtrl.ascx" TagName="SubtotalsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SubtotalsCtrl ID="Subtotals1" runat="server" />
</asp:Content>
