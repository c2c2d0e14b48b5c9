<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication._DesignerPattern" MasterPageFile="~/eXPorter2Designer.Master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
</asp:Content>
