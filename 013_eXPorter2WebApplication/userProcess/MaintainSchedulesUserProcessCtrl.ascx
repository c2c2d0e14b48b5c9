<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.MaintainSchedulesUserProcessCtrl" %>
<%@ Register Src="~/controls/MaintainSchedulesCtrl.ascx" TagName="MaintainSchedulesCtrl" TagPrefix="uc" %>
<uc:MaintainSchedulesCtrl ID="MaintainSchedulesCtrl1" runat="server" />
