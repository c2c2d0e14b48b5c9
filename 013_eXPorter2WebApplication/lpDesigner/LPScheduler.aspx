<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPScheduler" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/controls/MenuLPSchedulerCtrl.ascx" TagName="MenuLPSchedulerCtrl" TagPrefix="uc" %>
<%@ Register Src="~/lpDesigner/LPSchedulerCtrl.ascx" TagName="LPSchedulerCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuLPSchedulerCtrl ID="MenuLPSchedulerCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPSchedulerCtrl ID="LPScheduler1" runat="server" />
</asp:Content>
