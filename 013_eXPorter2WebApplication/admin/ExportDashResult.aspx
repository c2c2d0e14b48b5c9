<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportDashResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ExportDashResult.ascx" TagName="ExportDashResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ExportDashResultCtrl ID="ExportDashResult1" runat="server" />
</asp:Content>
