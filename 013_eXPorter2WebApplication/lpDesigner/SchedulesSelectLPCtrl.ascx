<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SchedulesSelectLPCtrl" %>
<%@ Register Src="~/controls/SchedulesSelectLPCtrl.ascx" TagName="SchedulesSelectLPCtrl" TagPrefix="uc" %>
<uc:SchedulesSelectLPCtrl ID="SchedulesSelectLPCtrl1" runat="server" />
