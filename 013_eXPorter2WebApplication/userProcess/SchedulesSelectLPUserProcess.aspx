<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SchedulesSelectLPUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/SchedulesSelectLPUserProcessCtrl.ascx" TagName="SchedulesSelectLPUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SchedulesSelectLPUserProcessCtrl ID="SchedulesSelectLPUserProcess1" runat="server" />
</asp:Content>
