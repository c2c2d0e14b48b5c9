<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportUserResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ExportUserResultCtrl.ascx" TagName="ExportUserResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ExportUserResultCtrl ID="ExportUserResult1" runat="server" />
</asp:Content>
