<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPSchedulerDetailsUserProcessCtrl" %>
<%@ Register Src="~/controls/LPSchedulerDetailsCtrl.ascx" TagName="LPSchedulerDetailsCtrl" TagPrefix="uc" %>
<uc:LPSchedulerDetailsCtrl ID="LPSchedulerDetailsCtrl1" runat="server" />
