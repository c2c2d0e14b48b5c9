<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SchedulesSelectLPUserProcessCtrl" %>
<%@ Register Src="~/controls/SchedulesSelectLPCtrl.ascx" TagName="SchedulesSelectLPCtrl" TagPrefix="uc" %>
<uc:SchedulesSelectLPCtrl ID="SchedulesSelectLPCtrl1" runat="server" />
