<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2Dict" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStep2DictCtrl.ascx" TagName="SecurityStep2DictCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SecurityStep2DictCtrl ID="SecurityStep2Dict1" runat="server" />
</asp:Content>
