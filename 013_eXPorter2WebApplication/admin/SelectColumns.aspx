<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SelectColumns" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SelectColumnsCtrl.ascx" TagName="SelectColumnsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SelectColumnsCtrl ID="SelectColumns1" runat="server" />
</asp:Content>
