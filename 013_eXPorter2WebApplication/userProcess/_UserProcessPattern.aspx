<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication._UserProcessPattern" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
</asp:Content>
