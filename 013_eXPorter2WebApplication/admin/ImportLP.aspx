<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportLP" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportUserStep1LP.ascx" TagName="ImportLPCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportLPCtrl ID="ImportLP1" runat="server" />
</asp:Content>
