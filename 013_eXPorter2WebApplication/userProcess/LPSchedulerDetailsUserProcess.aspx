<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPSchedulerDetailsUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/controls/MenuLPSchedulerDetailsUserProcess.ascx" TagName="MenuLPSchedulerDetailsUserProcessCtrl" TagPrefix="uc" %>
<%@ Register Src="~/userProcess/LPSchedulerDetailsUserProcessCtrl.ascx" TagName="LPSchedulerDetailsUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuLPSchedulerDetailsUserProcessCtrl ID="MenuLPSchedulerDetailsUserProcessCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPSchedulerDetailsUserProcessCtrl ID="LPSchedulerDetailsUserProcess1" runat="server" />
</asp:Content>
