<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportLPResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ExportLPResultCtrl.ascx" TagName="ExportLPResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ExportLPResultCtrl ID="ExportLPResult1" runat="server" />
</asp:Content>
