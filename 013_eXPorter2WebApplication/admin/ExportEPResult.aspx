<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportEPResult" MasterPageFile="~/eXPorter2Admin.Master" Title="Export EPs: result" %>
<%@ Register Src="~/admin/ExportEPResultCtrl.ascx" TagName="ExportEPResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ExportEPResultCtrl ID="ExportEPResult1" runat="server" />
</asp:Content>
