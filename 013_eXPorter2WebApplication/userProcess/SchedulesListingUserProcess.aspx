<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SchedulesListingUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/controls/MenuLPMaintainSchedulesUserProcessCtrl.ascx" TagName="MenuLPMaintainSchedulesUserProcessCtrl" TagPrefix="uc" %>
<%@ Register Src="~/userProcess/SchedulesListingUserProcessCtrl.ascx" TagName="SchedulesListingUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuLPMaintainSchedulesUserProcessCtrl ID="MenuLPMaintainSchedulesUserProcessCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SchedulesListingUserProcessCtrl ID="SchedulesListingUserProcess1" runat="server" />
</asp:Content>
