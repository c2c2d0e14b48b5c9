<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SchedulesListing" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/controls/MenuLPMaintainSchedulesCtrl.ascx" TagName="MenuLPMaintainSchedulesCtrl" TagPrefix="uc" %>
<%@ Register Src="~/lpDesigner/SchedulesListingCtrl.ascx" TagName="SchedulesListingCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuLPMaintainSchedulesCtrl ID="MenuLPMaintainSchedulesCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SchedulesListingCtrl ID="SchedulesListing1" runat="server" />
</asp:Content>
