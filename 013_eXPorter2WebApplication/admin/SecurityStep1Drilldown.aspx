<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep1Drilldown" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStep1DrilldownCtrl.ascx" TagName="Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:Ctrl ID="SecurityStep1Drilldown1" runat="server" />
</asp:Content>
