<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportLPResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportLPResultCtrl.ascx" TagName="ImportLPResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportLPResultCtrl ID="ImportLPResult1" runat="server" />
</asp:Content>
