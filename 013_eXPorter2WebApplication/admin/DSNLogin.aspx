<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DSNLogin" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DSNLoginCtrl.ascx" TagName="DSNLoginCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DSNLoginCtrl ID="DSNLogin1" runat="server" />
</asp:Content>
