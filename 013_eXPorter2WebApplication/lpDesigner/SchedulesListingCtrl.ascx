<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SchedulesListingCtrl" %>
<%@ Register Src="~/controls/SchedulesListingCtrl.ascx" TagName="SchedulesListingCtrl" TagPrefix="uc" %>
<uc:SchedulesListingCtrl ID="SchedulesListingCtrl1" runat="server" />
