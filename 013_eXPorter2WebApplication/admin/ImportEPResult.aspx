<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportEPResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportEPResultCtrl.ascx" TagName="ImportEPResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportEPResultCtrl ID="ImportEPResult1" runat="server" />
</asp:Content>
