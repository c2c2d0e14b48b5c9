<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDashResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportDashResult.ascx" TagName="ImportDashResult" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportDashResult ID="ImportDashResult1" runat="server" />
</asp:Content>
