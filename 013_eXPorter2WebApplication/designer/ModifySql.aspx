<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ModifySql" MasterPageFile="~/eXPorter2Designer.Master" Title="Modify SQL" %>
<%@ Register Src="~/designer/ModifySqlCtrl.ascx" TagName="ModifySqlCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<script type="text/javascript" src="ModifySql.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ModifySqlCtrl ID="ModifySql1" runat="server" />
</asp:Content>
