<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LoggedInUsers" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/LoggedInUsersCtrl.ascx" TagName="LoggedInUsersCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LoggedInUsersCtrl ID="LoggedInUsers1" runat="server" />
</asp:Content>
