<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2LPCtrl" %>
<%@ Register Src="~/controls/SecurityStep2Ctrl.ascx" TagName="SecurityStep2Ctrl" TagPrefix="uc" %>
<uc:SecurityStep2Ctrl ID="SecurityStep2Ctrl1" runat="server" />
