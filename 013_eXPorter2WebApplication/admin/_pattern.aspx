<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication._pattern" MasterPageFile="~/eXPorter2Admin.Master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
</asp:Content>
