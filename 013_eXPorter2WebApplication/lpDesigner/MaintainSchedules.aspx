<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.MaintainSchedules" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/controls/MenuLPMaintainSchedulesCtrl.ascx" TagName="MenuLPMaintainSchedulesCtrl" TagPrefix="uc" %>
<%@ Register Src="~/lpDesigner/MaintainSchedulesCtrl.ascx" TagName="MaintainSchedulesCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuLPMaintainSchedulesCtrl ID="MenuLPMaintainSchedulesCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:MaintainSchedulesCtrl ID="MaintainSchedules1" runat="server" />
</asp:Content>
