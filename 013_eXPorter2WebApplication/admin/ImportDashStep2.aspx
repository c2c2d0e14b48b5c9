<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDashStep2" MasterPageFile="~/eXPorter2Admin.Master" EnableEventValidation="false" %>
<%@ Register Src="~/admin/import_dash_step2.ascx" TagName="ImportDashStep2Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportDashStep2Ctrl ID="ImportDashStep2_1" runat="server" />
</asp:Content>
