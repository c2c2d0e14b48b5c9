<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportUser" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ExportUserCtrl.ascx" TagName="ExportUserCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ExportUserCtrl ID="ExportUser1" runat="server" />
</asp:Content>
