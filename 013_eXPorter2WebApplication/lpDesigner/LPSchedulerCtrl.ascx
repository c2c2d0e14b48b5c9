<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPSchedulerCtrl" %>
<%@ Register Src="~/controls/LPSchedulerCtrl.ascx" TagName="LPSchedulerCtrl" TagPrefix="uc" %>
<uc:LPSchedulerCtrl ID="LPSchedulerCtrl1" runat="server" />
