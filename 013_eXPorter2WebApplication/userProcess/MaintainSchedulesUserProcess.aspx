<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.MaintainSchedulesUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/controls/MenuLPMaintainSchedulesUserProcessCtrl.ascx" TagName="MenuLPMaintainSchedulesUserProcessCtrl" TagPrefix="uc" %>
<%@ Register Src="~/userProcess/MaintainSchedulesUserProcessCtrl.ascx" TagName="MaintainSchedulesUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuLPMaintainSchedulesUserProcessCtrl ID="MenuLPMaintainSchedulesUserProcessCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:MaintainSchedulesUserProcessCtrl ID="MaintainSchedulesUserProcess1" runat="server" />
</asp:Content>
