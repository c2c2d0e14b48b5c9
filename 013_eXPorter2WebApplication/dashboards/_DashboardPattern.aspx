<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication._DashboardPattern" MasterPageFile="~/eXPorter2Dashboard.master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
</asp:Content>
