<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPSchedulerDetails" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/controls/MenuLPSchedulerDetailsCtrl.ascx" TagName="MenuLPSchedulerDetailsCtrl" TagPrefix="uc" %>
<%@ Register Src="~/lpDesigner/LPSchedulerDetailsCtrl.ascx" TagName="LPSchedulerDetailsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuLPSchedulerDetailsCtrl ID="MenuLPSchedulerDetailsCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPSchedulerDetailsCtrl ID="LPSchedulerDetails1" runat="server" />
</asp:Content>
