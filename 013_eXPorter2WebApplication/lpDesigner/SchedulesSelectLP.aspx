<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SchedulesSelectLP" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/SchedulesSelectLPCtrl.ascx" TagName="SchedulesSelectLPCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SchedulesSelectLPCtrl ID="SchedulesSelectLP1" runat="server" />
</asp:Content>
