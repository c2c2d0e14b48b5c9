<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep1DrilldownSet" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStep1DrilldownSetCtrl.ascx" TagName="Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:Ctrl ID="SecurityStep1DrilldownSet1" runat="server" />
</asp:Content>
