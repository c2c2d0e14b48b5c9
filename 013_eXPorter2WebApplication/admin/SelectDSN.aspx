<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SelectDSN" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SelectDSNCtrl.ascx" TagName="SelectDSNCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SelectDSNCtrl ID="SelectDSN1" runat="server" />
</asp:Content>
