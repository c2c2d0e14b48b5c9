<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportDictResult" MasterPageFile="~/eXPorter2Admin.Master" Title="Export dictionaries: result" %>
<%@ Register Src="~/admin/ExportDictResultCtrl.ascx" TagName="ExportDictResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ExportDictResultCtrl ID="ExportDictResult1" runat="server" />
</asp:Content>
