<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SelectTables" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SelectTablesCtrl.ascx" TagName="SelectTablesCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SelectTablesCtrl ID="SelectTables1" runat="server" />
</asp:Content>
