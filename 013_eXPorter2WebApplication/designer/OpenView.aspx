<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OpenView" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/OpenViewCtrl.ascx" TagName="OpenViewCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:OpenViewCtrl ID="OpenView1" runat="server" />
</asp:Content>
