<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication._LPDesignerPattern" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
</asp:Content>
