<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2LP" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStep2LPCtrl.ascx" TagName="Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:Ctrl ID="SecurityStep2LP1" runat="server" />
</asp:Content>
