<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.UsersTable" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/UsersTableCtrl.ascx" TagName="UsersTableCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:UsersTableCtrl ID="UsersTable1" runat="server" />
</asp:Content>
