<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportEPStep2" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportEPStep2Ctrl.ascx" TagName="ImportEPStep2Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportEPStep2Ctrl ID="ImportEPStep2_1" runat="server" />
</asp:Content>
