<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPSchedulerUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/controls/MenuLPSchedulerUserProcessCtrl.ascx" TagName="MenuLPSchedulerUserProcessCtrl" TagPrefix="uc" %>
<%@ Register Src="~/userProcess/LPInformationUserProcessCtrl.ascx" TagName="LPSchedulerUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuLPSchedulerUserProcessCtrl ID="MenuLPSchedulerUserProcessCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPSchedulerUserProcessCtrl ID="LPSchedulerUserProcess1" runat="server" />
</asp:Content>
