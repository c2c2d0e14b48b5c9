<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DefaultDict" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/DefaultDictCtrl.ascx" TagName="DefaultDictCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DefaultDictCtrl ID="DefaultDict1" runat="server" />
</asp:Content>
